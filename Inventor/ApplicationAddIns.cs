namespace Inventor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An enumerable collection of add-ins that can also be looked up by client id.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("A0481EEA-2031-11D3-B78D-0060B0F159EF")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationAddIns : IEnumerable {
      
      /// <summary>
      /// IndexerName publishes this indexer to other languages as ItemById; C# callers still write
      /// addIns[clientId], and the id crosses as a BSTR.
      /// </summary>
      [DispIdAttribute(50335746)]
      [System.Runtime.CompilerServices.IndexerNameAttribute("ItemById")]
      Inventor.ApplicationAddIn this[[InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ClientId] {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispIdAttribute(50335746)]
        get;
      }
    }
}
