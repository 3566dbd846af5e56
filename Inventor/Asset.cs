/*
 * Declares a late-bound COM view of an asset object. Calls go through IDispatch and are matched by
 * dispatch ID, not by member order. Instances come from AssetsEnumerator. They can be copied with
 * CopyTo or renamed through DisplayName, while the object itself stays in the COM server and the
 * interface only forwards calls.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Inventor;

namespace Inventor
{
		/// <summary>
		/// The GUID must equal the interface ID the server reports, or the runtime cannot cast a
		/// returned COM object to this type.
		/// </summary>
		[System.Runtime.InteropServices.GuidAttribute("766A9447-A604-43C8-9393-2D2709837D1E")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		[System.Reflection.DefaultMemberAttribute("Item")]
		public interface Asset : System.Collections.IEnumerable
		{
            
/// <summary>
/// Both arguments travel as VARIANTs. ReplaceExisting is marked optional, so COM-aware callers may
/// leave it out. The copy comes back as an Asset interface pointer.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50448643)]
[System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] Inventor.Asset CopyTo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Target, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object ReplaceExisting);
        
/// <summary>
/// Read and write share one dispatch ID, and the string crosses the boundary as a BSTR in both
/// directions.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50448645)]
		string DisplayName { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50448645)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50448645)] [param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        }
		
}
