using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("5DF86020-6B16-11D3-B794-0060B0F159EF")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		public interface ComponentOccurrence
		{
            
			///<summary>
			///Returns the ComponentDefinition referenced by this ComponentOccurrence.
			///</summary>
[System.Runtime.InteropServices.DispIdAttribute(67113779)]
		Inventor.ComponentDefinition Definition { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(67113779)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(67113801)]
			Inventor.DocumentTypeEnum DefinitionDocumentType { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(67113801)] get; }
        }
		
}
