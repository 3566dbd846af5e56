/*
 * Exposes only whether an occurrence's referenced file can't be found; the export skips such
 * occurrences before touching their document.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D755CFCA-9E02-4A08-AFE8-7178E818C763")]
    public interface DocumentDescriptor
    {
        [DispId(0x3012A07)]
        bool ReferenceMissing { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3012A07)] get; }
    }
}
