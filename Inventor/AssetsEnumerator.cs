/*
 * Lets managed code walk a COM collection of Asset objects, either by index through the default
 * indexer or with foreach through GetEnumerator.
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
		[System.Runtime.InteropServices.GuidAttribute("505BB0CA-670E-4D54-AB26-F66A64DBB72C")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		public interface AssetsEnumerator : System.Collections.IEnumerable
		{
            
/// <summary>
/// The index is marshalled as a VARIANT, so any value boxed into object is passed through, and the
/// server decides which kinds of index it accepts. Dispatch ID 0 makes this the default member.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(0)]
			Inventor.Asset this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Index] { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(0)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
/// <summary>
/// Dispatch ID -4 is the standard COM ID for a new enumerator. The custom marshaler wraps the
/// returned IEnumVARIANT so it behaves as an IEnumerator, whose items arrive as object and must be
/// cast to Asset.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(-4)]
[System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
			[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] System.Collections.IEnumerator GetEnumerator();
        }
		
}
