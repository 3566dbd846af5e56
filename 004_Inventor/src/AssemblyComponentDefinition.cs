namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AA044AA1-D685-11D3-B7A0-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public partial interface AssemblyComponentDefinition
    {
        [DispId(0x4001134)]
        ComponentOccurrences Occurrences { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4001134)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
