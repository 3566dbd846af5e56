using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		public partial interface AssemblyComponentDefinition
		{
            
[System.Runtime.InteropServices.DispIdAttribute(2130706435)]
			Inventor.ObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(2130706435)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(100663821)]
		Inventor.ComponentOccurrence ActiveOccurrence { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100663821)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(100663825)]
		Inventor.BOM BOM { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100663825)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(100663829)]
		Inventor.RepresentationsManager RepresentationsManager { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100663829)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        }
		
}
