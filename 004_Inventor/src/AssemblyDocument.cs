namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Type"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("29F0D465-C114-11D2-B77F-0060B0F159EF"), TypeIdentifier]
    public interface AssemblyDocument
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        [DispId(0x6000102)]
        AssemblyComponentDefinition ComponentDefinition { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6000102)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
