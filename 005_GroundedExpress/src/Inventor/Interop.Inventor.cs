namespace Inventor
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Reflection;
  
  
  [System.Runtime.InteropServices.GuidAttribute("D755CFCA-9E02-4A08-AFE8-7178E818C763")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface DocumentDescriptor {
    
    [System.Runtime.InteropServices.DispIdAttribute(50407943)]
    bool ReferenceMissing {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(50407943)]
      get;
    }
  }
  
  [System.Runtime.InteropServices.GuidAttribute("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Reflection.DefaultMemberAttribute("Type")]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface Application {
    
    [System.Runtime.InteropServices.DispIdAttribute(0)]
    ObjectTypeEnum Type {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(0)]
      get;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(50331905)]
    _Document ActiveDocument {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(50331905)]
      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }
  }
  
  [System.Runtime.InteropServices.GuidAttribute("70109AA1-63C1-11D2-B78B-0060B0EC020B")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Reflection.DefaultMemberAttribute("Type")]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface Document {
    
    [System.Runtime.InteropServices.DispIdAttribute(0)]
    ObjectTypeEnum Type {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(0)]
      get;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(50332172)]
    DocumentTypeEnum DocumentType {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(50332172)]
      get;
    }
  }
  
  [System.Runtime.InteropServices.GuidAttribute("AA044AA1-D685-11D3-B7A0-0060B0F159EF")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface AssemblyComponentDefinition {
    
    [System.Runtime.InteropServices.DispIdAttribute(67113268)]
    ComponentOccurrences Occurrences {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(67113268)]
      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }
  }
  
  [System.Runtime.InteropServices.GuidAttribute("29F0D465-C114-11D2-B77F-0060B0F159EF")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Reflection.DefaultMemberAttribute("Type")]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface AssemblyDocument {
    
    [System.Runtime.InteropServices.DispIdAttribute(0)]
    ObjectTypeEnum Type {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(0)]
      get;
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
    [System.Runtime.InteropServices.DispIdAttribute(50332262)]
    void Save2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool SaveDependents, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DocumentsToSave);
    
    [System.Runtime.InteropServices.DispIdAttribute(100663554)]
    AssemblyComponentDefinition ComponentDefinition {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(100663554)]
      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }
  }
  
  [System.Runtime.InteropServices.GuidAttribute("5DF8601E-6B16-11D3-B794-0060B0F159EF")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface ComponentDefinition {
    
    [System.Runtime.InteropServices.DispIdAttribute(67113270)]
    object Document {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(67113270)]
      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
      get;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
    ObjectTypeEnum Type {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
      get;
    }
  }
  
  [System.Runtime.InteropServices.GuidAttribute("5DF86020-6B16-11D3-B794-0060B0F159EF")]
  [System.Runtime.InteropServices.TypeIdentifierAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface ComponentOccurrence {
    
    [System.Runtime.InteropServices.DispIdAttribute(67113789)]
    bool Grounded {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(67113789)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(67113789)]
      set;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(67113779)]
    ComponentDefinition Definition {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(67113779)]
      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(67113818)]
    DocumentDescriptor ReferencedDocumentDescriptor {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
      [System.Runtime.InteropServices.DispIdAttribute(67113818)]
      [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }
  }
}
