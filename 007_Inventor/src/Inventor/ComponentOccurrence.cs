using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		public partial interface ComponentOccurrence
		{
        
[System.Runtime.InteropServices.DispIdAttribute(67113801)]
			Inventor.DocumentTypeEnum DefinitionDocumentType { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(67113801)] get; }
        }
		
}
