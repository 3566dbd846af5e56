/*
 * Declares the common face of a component definition: its object type and its owning document.
 * Document comes back as a bare IDispatch object, so a caller must cast it to the document
 * interface it expects.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5DF8601E-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ComponentDefinition
    {
        [DispId(0x7F000003)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7F000003)] get; }

        [DispId(0x4001136)]
        object Document { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4001136)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
