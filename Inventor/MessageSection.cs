/*
 * Collects message text for ErrorManager; the text must be adopted before ErrorManager.Show is
 * called for it to appear.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C7CECA91-B8BD-4C0E-A998-FBFD9BE85416")]
    public interface MessageSection
    {
        /// <summary>
        /// Reserved is optional and sent as a VARIANT; the export passes Type.Missing, with Error
        /// set to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3015D01)]
        void AdoptMessages([In, MarshalAs(UnmanagedType.BStr)] string Message, [In] bool Error, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
    }
}
