/*
 * Wraps the host's command manager as a dispatch interface exposing only its type and the
 * ControlDefinitions collection, which is the path from the application to an executable command.
 */
namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9C88D3A9-C3EB-11D3-B79E-0060B0F159EF"), DefaultMember("Type"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CommandManager
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        /// <summary>
        /// Indexing this collection by an internal command name yields a definition whose Execute
        /// runs that command.
        /// </summary>
        [DispId(0x300331D)]
        ControlDefinitions ControlDefinitions { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x300331D)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
