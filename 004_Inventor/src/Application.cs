namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Type")]
    public partial interface Application
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        [DispId(0x3000183)]
        ErrorManager ErrorManager { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3000183)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x3000162)]
        DesignProjectManager DesignProjectManager { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3000162)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x3000101)]
        _Document ActiveDocument { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3000101)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x300012D)]
        CommandManager CommandManager { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x300012D)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispIdAttribute(50331941)]
        Inventor.ApplicationAddIns ApplicationAddIns {
          [return: MarshalAs(UnmanagedType.Interface)]
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50331941)]
          get;
        }

        [DispIdAttribute(50331961)]
        Inventor.TransientObjects TransientObjects {
          [return: MarshalAs(UnmanagedType.Interface)]
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50331961)]
          get;
        }
    }
}
