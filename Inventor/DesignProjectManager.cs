/*
 * Gives access to the currently active design project, which the export reads once per run to
 * decide where its DXF folder goes.
 */
namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("4A60CB5E-1EE8-4180-A801-194704F3021E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Type")]
    public interface DesignProjectManager
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        /// <summary>
        /// Read through Application.DesignProjectManager; FullFileName is taken from the result in
        /// the same expression.
        /// </summary>
        [DispId(0x3010F02)]
        DesignProject ActiveDesignProject { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3010F02)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
