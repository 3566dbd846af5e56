/*
 * Declares, as IDispatch interop interfaces, the application objects the add-in touches: the
 * Application and its open Documents, occurrences and their definitions, data media, design
 * projects and documents. Each interface carries the GUID and DispIds that bind it to the running
 * application's type library. Every member is marked InternalCall with Runtime code type, so it
 * has no managed body and the runtime forwards each call over COM. SavePdf goes from Occurrence to
 * Definition to Document, GetDocument searches Application.Documents, and Close ends what the walk
 * opened.
 */
namespace Inventor {
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System;
  using System.Collections;
  using System.Reflection;
  
  
  /// <summary>
  /// SavePdf and GetDocument receive this as invApplication; GetDocument uses only Documents, both
  /// to search open files and to open new ones.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [DefaultMemberAttribute("Type")]
  public interface Application {
    
    /// <summary>
    /// Type at DispId 0 is the dispatch default value, matching DefaultMember("Type"); the same
    /// pattern repeats on the other interfaces with that attribute.
    /// </summary>
    [DispIdAttribute(0)]
    Inventor.ObjectTypeEnum Type {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(0)]
      get;
    }
    
    [DispIdAttribute(50331907)]
    Inventor.Documents Documents {
      // Interface marshaling hands back the COM object typed as the declared interface rather than
      // as a late-bound object.
      [return: MarshalAsAttribute(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50331907)]
      get;
    }
    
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
    
    [DispIdAttribute(50332035)]
    Inventor.ErrorManager ErrorManager {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332035)]
      get;
    }
    
    [DispIdAttribute(50332002)]
    Inventor.DesignProjectManager DesignProjectManager {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332002)]
      get;
    }
    
    /// <summary>
    /// Returns the _Document interface, not the Document interface declared below.
    /// </summary>
    [DispIdAttribute(50331905)]
    Inventor._Document ActiveDocument {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50331905)]
      get;
    }
  }
  
  /// <summary>
  /// An enumerable collection of add-ins that can also be looked up by client id.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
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
  
  /// <summary>
  /// SavePdf reads Type to skip virtual components and to spot subassemblies, and reads Document to
  /// reach the model file.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("5DF8601E-6B16-11D3-B794-0060B0F159EF")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ComponentDefinition {
    
    /// <summary>
    /// Here Type is not at DispId 0, and the interface has no DefaultMember, so it is not the
    /// default value.
    /// </summary>
    [DispIdAttribute(2130706435)]
    Inventor.ObjectTypeEnum Type {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(2130706435)]
      get;
    }
    
    /// <summary>
    /// Declared as an object marshaled as IDispatch, so callers must cast it; SavePdf uses as,
    /// which queries the COM object and gives null when the interface is unsupported.
    /// </summary>
    [DispIdAttribute(67113270)]
    object Document {
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(67113270)]
      get;
    }
  }
  
  /// <summary>
  /// SavePdf skips an occurrence that is suppressed, has no Definition, or whose
  /// ReferencedDocumentDescriptor reports a missing reference.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("5DF86020-6B16-11D3-B794-0060B0F159EF")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ComponentOccurrence {
    
    [DispIdAttribute(67113779)]
    Inventor.ComponentDefinition Definition {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(67113779)]
      get;
    }
    
    [DispIdAttribute(67113818)]
    Inventor.DocumentDescriptor ReferencedDocumentDescriptor {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(67113818)]
      get;
    }
    
    /// <summary>
    /// Read-only; SavePdf checks it first, so suppressed occurrences are never opened or published.
    /// </summary>
    [DispIdAttribute(67113828)]
    bool Suppressed {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(67113828)]
      get;
    }
  }
  
  /// <summary>
  /// The collection that SavePdf enumerates with foreach.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("5DF86024-6B16-11D3-B794-0060B0F159EF")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [DefaultMemberAttribute("Item")]
  public interface ComponentOccurrences : IEnumerable {
    /// <summary>
    /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned COM
    /// enumerator as an IEnumerator so foreach works, and new hides IEnumerable.GetEnumerator
    /// behind this COM-backed one.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispIdAttribute(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
        "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
        "a3a")]
    new IEnumerator GetEnumerator();
  }
  
  /// <summary>
  /// Declares only a file name; this is the type of the add-in's m_oDataMedium field.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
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
  
  /// <summary>
  /// Reached through DesignProjectManager.ActiveDesignProject and exposing a read-only
  /// FullFileName.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("9A14B139-7101-40B1-BD92-B3F9870DC7F0")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [DefaultMemberAttribute("Type")]
  public interface DesignProject {
    
    [DispIdAttribute(0)]
    Inventor.ObjectTypeEnum Type {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(0)]
      get;
    }
    
    [DispIdAttribute(50379009)]
    string FullFileName {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50379009)]
      get;
    }
  }
  
  /// <summary>
  /// Exposes only the active design project besides Type.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("4A60CB5E-1EE8-4180-A801-194704F3021E")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [DefaultMemberAttribute("Type")]
  public interface DesignProjectManager {
    
    [DispIdAttribute(0)]
    Inventor.ObjectTypeEnum Type {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(0)]
      get;
    }
    
    [DispIdAttribute(50401026)]
    Inventor.DesignProject ActiveDesignProject {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50401026)]
      get;
    }
  }
  
  /// <summary>
  /// GetDocument compares File.FullFileName with the drawing path, and SavePdf reads it for the
  /// model path; the separate FullFileName property below is read-write.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("70109AA1-63C1-11D2-B78B-0060B0EC020B")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [DefaultMemberAttribute("Type")]
  public interface Document {
    
    [DispIdAttribute(0)]
    Inventor.ObjectTypeEnum Type {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(0)]
      get;
    }
    
    /// <summary>
    /// Kept separate from Type, which sits at DispId 0 as the default value.
    /// </summary>
    [DispIdAttribute(50332172)]
    Inventor.DocumentTypeEnum DocumentType {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332172)]
      get;
    }
    
    /// <summary>
    /// Uses the same DispId as AssemblyDocument.File, so both reach the same dispatch member.
    /// </summary>
    [DispIdAttribute(50332236)]
    Inventor.File File {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332236)]
      get;
    }
    
    [DispIdAttribute(50332162)]
    string FullFileName {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332162)]
      get;
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332162)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// SavePdf passes true for drawings that GetDocument opened, which skips the save; the default
    /// of false applies only when the argument is omitted.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispIdAttribute(50332167)]
    void Close([In()] bool SkipSave = false);
  }
}
