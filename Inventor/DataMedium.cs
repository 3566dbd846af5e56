namespace Inventor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares only a file name; this is the type of the add-in's m_oDataMedium field.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("6BA435DB-BBD6-11D4-8DE6-0010B541CAA8")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DataMedium {
      
      /// <summary>
      /// A read-write string, marshaled as a BSTR in both directions.
      /// </summary>
      [DispIdAttribute(50350849)]
      string FileName {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispIdAttribute(50350849)]
        get;
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispIdAttribute(50350849)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
      }
    }
}
