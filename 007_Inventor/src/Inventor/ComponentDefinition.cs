using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("5DF8601E-6B16-11D3-B794-0060B0F159EF")]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		[System.Runtime.InteropServices.ComImport()]
		public interface ComponentDefinition
		{
            
[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			Inventor.ObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(2130706435)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(67113270)]
		object Document { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(67113270)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)] get; }
        }
		
}
