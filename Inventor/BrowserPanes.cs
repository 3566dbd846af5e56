/*
 * Lets callers loop over a COM collection of browser panes with foreach, receiving each item as an
 * untyped object.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Inventor;

namespace Inventor
{
		/// <summary>
		/// The GUID has to match the interface ID of the collection object the server returns, or
		/// casting to this type fails.
		/// </summary>
		[System.Runtime.InteropServices.GuidAttribute("1EBEC999-3A4D-4A4C-A35A-3F2E773DD56D")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		[System.Reflection.DefaultMemberAttribute("Item")]
		public interface BrowserPanes : System.Collections.IEnumerable
		{
            
/// <summary>
/// Uses the standard -4 new-enumerator ID, with the custom marshaler adapting the server's
/// IEnumVARIANT to IEnumerator.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(-4)]
[System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
			[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] System.Collections.IEnumerator GetEnumerator();
        }
		
}
