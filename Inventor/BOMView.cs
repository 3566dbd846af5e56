/*
 * Exposes one view of a bill of materials: its rows and which kind of view it is.
 */
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("5538440B-E168-4C38-B817-56F50B538C96")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		public interface BOMView
		{
            
/// <summary>
/// Rows come back as a BOMRowsEnumerator, and rows beneath them are reached through
/// BOMRow.ChildRows.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100674313)]
		Inventor.BOMRowsEnumerator BOMRows { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100674313)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
/// <summary>
/// Read-only. Compare it with BOMViewTypeEnum to pick, for example, the structured view out of
/// those BOMViews yields.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100674314)]
			Inventor.BOMViewTypeEnum ViewType { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100674314)] get; }
        }
		
}
