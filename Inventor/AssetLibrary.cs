/*
 * Exposes an asset library through IDispatch, reporting its object type and handing out its
 * material assets as an AssetsEnumerator that yields Asset objects.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Reflection;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("BE5F1900-C9E6-49B4-BA3A-1BC7FF49DCD0")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		[System.Reflection.DefaultMemberAttribute("Type")]
		public interface AssetLibrary
		{
            
/// <summary>
/// Dispatch ID 0 is the COM default value, which matches the DefaultMemberAttribute naming Type.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(0)]
			Inventor.ObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(0)] get; }
        
/// <summary>
/// Each read is a call into the server, so keep the result in a local while iterating rather than
/// reading the property again for every item.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(50447879)]
		Inventor.AssetsEnumerator MaterialAssets { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50447879)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        }
		
}
