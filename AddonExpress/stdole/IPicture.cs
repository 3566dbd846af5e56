/*
 * Declares the OLE picture interface by its IID with no members, so it serves only as a typed
 * reference.
 */
namespace stdole
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("7BF80980-BF32-101A-8BBB-00AA00300CAB")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPicture
    {
    }
}
