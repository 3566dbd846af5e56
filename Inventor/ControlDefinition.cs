/*
 * Stands for one command definition; its only declared member, Execute, runs the command it
 * represents.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1ABBBF4A-8946-4A44-BFAE-F3200B41AA40"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ControlDefinition
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3009A11)]
        void Execute();
    }
}
