/*
 * Declares the dispatch form of the OLE picture with only its Handle property.
 */
namespace stdole
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Handle")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface IPictureDisp
    {
        
        /// <summary>
        /// DispId 0 is the default member, matching DefaultMember; TypeIdentifier lets this local
        /// copy count as equivalent to other declarations with the same GUID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        int Handle
        {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
