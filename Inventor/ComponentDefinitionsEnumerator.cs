/*
 * Gives access by int index to the component definitions returned from
 * BOMRow.ComponentDefinitions.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("C5AC2A12-6439-4CB5-BA1E-45765296285E")]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		[System.Runtime.InteropServices.ComImport()]
		public interface ComponentDefinitionsEnumerator : System.Collections.IEnumerable
		{
            
/// <summary>
/// The int index goes straight to the server under dispatch ID 0, the default member. The server
/// sets the valid range and whether counting starts at 0 or 1.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(0)]
		Inventor.ComponentDefinition this[[System.Runtime.InteropServices.InAttribute()] int Index] { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(0)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        }
		
}
