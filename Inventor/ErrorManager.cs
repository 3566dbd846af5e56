/*
 * Reports errors to the user in two steps: a message section is started and text adopted into it,
 * then Show displays the collected messages.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("7B550B22-4519-43D2-9A9E-5EC0D9FFCCD6")]
    public interface ErrorManager
    {
        /// <summary>
        /// The export passes true for AllowAccept and false for AllowEdit; the result names which
        /// ButtonTypeEnum button was pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3015C05)]
        ButtonTypeEnum Show([In, MarshalAs(UnmanagedType.BStr)] string Title, [In] bool AllowAccept, [In] bool AllowEdit);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3015C06)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageSection StartMessageSection();
    }
}
