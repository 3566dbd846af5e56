/*
 * Declares the assembly-side COM objects that SavePdf navigates: an assembly document, its
 * component definition and that definition's occurrence collection. ComImport with TypeIdentifier
 * makes each interface type-equivalent to the application's own type by GUID, and
 * InterfaceIsIDispatch sends every member call through IDispatch by its DispId.
 */
namespace Inventor {
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System;
  using System.Reflection;
  
  
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("AA044AA1-D685-11D3-B7A0-0060B0F159EF")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  public interface AssemblyComponentDefinition {
    
    /// <summary>
    /// SavePdf recurses into this collection for each subassembly.
    /// </summary>
    [DispIdAttribute(67113268)]
    Inventor.ComponentOccurrences Occurrences {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(67113268)]
      get;
    }
  }
  
  /// <summary>
  /// SavePdf casts a definition's Document to this interface; the cast yields null when the object
  /// is not an assembly.
  /// </summary>
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  [GuidAttribute("29F0D465-C114-11D2-B77F-0060B0F159EF")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [DefaultMemberAttribute("Type")]
  public interface AssemblyDocument {
    
    /// <summary>
    /// DispId 0 is the dispatch default value, which DefaultMember names as Type.
    /// </summary>
    [DispIdAttribute(0)]
    Inventor.ObjectTypeEnum Type {
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(0)]
      get;
    }
    
    [DispIdAttribute(50332236)]
    Inventor.File File {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(50332236)]
      get;
    }
    
    [DispIdAttribute(100663554)]
    Inventor.AssemblyComponentDefinition ComponentDefinition {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispIdAttribute(100663554)]
      get;
    }
  }
  
  /// <summary>
  /// TypeIdentifier with a scope and a name matches this enum to the application's enum of that
  /// name, so its values must equal the application's own.
  /// </summary>
  [TypeIdentifierAttribute("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ButtonTypeEnum")]
  [GuidAttribute("E7578752-9922-40C6-956E-CEEA41C1127C")]
  public enum ButtonTypeEnum {
    
    kCancelButtonType = 1,
    
    kAcceptButtonType = 2,
    
    kEditButtonType = 4,
  }

}
