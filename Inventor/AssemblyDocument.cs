/*
 * Declares the automation interface of an assembly document as far as callers use it. It covers
 * the document's type and names, the backing File and property sets, the component definition that
 * leads to occurrences and the bill of materials, and Close, Save and Save2. Every member is
 * reached through IDispatch by its DispId, so each number must match what the host object answers,
 * while declaration order does not matter.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Reflection;
using Inventor;

namespace Inventor
{
		/// <summary>
		/// DefaultMember("Type") together with DispId 0 on Type makes the object type the value a
		/// late-bound caller gets when it uses the document itself as a value.
		/// </summary>
		[System.Runtime.InteropServices.GuidAttribute("29F0D465-C114-11D2-B77F-0060B0F159EF")]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		[System.Runtime.InteropServices.ComImport()]
		[System.Reflection.DefaultMemberAttribute("Type")]
		public interface AssemblyDocument
		{
            
/// <summary>
/// DispId 0 is the automation default member.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(0)]
			Inventor.ObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(0)] get; }
        
/// <summary>
/// Read-write; the getter returns a BSTR and the setter takes one, with [In] marking the new value
/// as passed one way only.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332161)]
		string DisplayName { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332161)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332161)] [param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
/// <summary>
/// The returned COM object is wrapped as the File interface, whose FullFileName and
/// AvailableDocuments describe the file behind the document.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332236)]
		Inventor.File File { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332236)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
/// <summary>
/// Read-write like DisplayName, with the same BSTR marshaling in both directions.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332162)]
		string FullFileName { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332162)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332162)] [param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
/// <summary>
/// SkipSave is optional with a default of false, so a call written Close() passes false.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332167)]
[System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
			void Close([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool SkipSave);
        
/// <summary>
/// Takes no arguments, unlike Save2, which has switches for dependents and a document list.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332169)]
[System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
			void Save();
        
    /// <summary>
    /// SaveDependents defaults to true when left out; DocumentsToSave is sent as a VARIANT because
    /// of UnmanagedType.Struct, so it can hold any automation value, arrays included.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
    [System.Runtime.InteropServices.DispIdAttribute(50332262)]
    void Save2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool SaveDependents, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DocumentsToSave);
        
/// <summary>
/// Read-only; a plain int with no marshaling attributes.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332182)]
			int FileSaveCounter { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332182)] get; }
        
/// <summary>
/// Read-only; the sets object is wrapped as the PropertySets interface.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50332191)]
		Inventor.PropertySets PropertySets { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332191)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
/// <summary>
/// Typed as AssemblyComponentDefinition, so Occurrences, BOM and RepresentationsManager can be
/// reached without a cast.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100663554)]
		Inventor.AssemblyComponentDefinition ComponentDefinition { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100663554)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        }
		
}
