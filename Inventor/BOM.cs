/*
 * Reaches a bill of materials through IDispatch. BOMViews leads to the individual views, and two
 * flags turn the structured view on and limit it to the first level. Each view then exposes its
 * rows as a BOMRowsEnumerator, and rows nest through ChildRows.
 */
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("8AF6DB71-B75D-4D21-A837-4A6699E972BC")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		public interface BOM
		{
            
/// <summary>
/// Returns the view collection as an interface pointer. Its enumerator yields untyped items that
/// must be cast to BOMView.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100673794)]
		Inventor.BOMViews BOMViews { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100673794)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
/// <summary>
/// Getter and setter share one dispatch ID, and a set is forwarded to the server, which holds the
/// actual state of the structured view.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100673797)]
			bool StructuredViewEnabled { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100673797)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100673797)] set; }
        
/// <summary>
/// The first-level limit is stored apart from StructuredViewEnabled under its own dispatch ID, so
/// setting one does not write the other through this interface.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100673800)]
			bool StructuredViewFirstLevelOnly { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100673800)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100673800)] set; }
        }
		
}
