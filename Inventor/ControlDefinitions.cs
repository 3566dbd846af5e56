/*
 * Looks up command definitions by index or internal name, and can register new button commands.
 */
namespace Inventor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B9D982C4-3FFF-4796-AD6D-C6D1F16D7BA9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ControlDefinitions : IEnumerable
    {
        /// <summary>
        /// The index is an object marshalled as a VARIANT, so either a number or a string, such as
        /// an internal command name, can be passed; DispId 0 makes this the default member.
        /// </summary>
        [DispId(0)]
        ControlDefinition this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The client id and both icons are untyped objects, so any value that can travel as a
        /// VARIANT can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId, string DescriptionText, string ToolTipText, object StandardIcon, object LargeIcon);
    }
}
