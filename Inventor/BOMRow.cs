/*
 * Describes one bill-of-materials row: the component definitions it stands for, the rows nested
 * under it and the descriptor of the file it references. ChildRows returns the same enumerator
 * type that lists a view's rows. A full tree is therefore walked by recursing into ChildRows for
 * each row.
 */
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;

namespace Inventor
{
		[System.Runtime.InteropServices.GuidAttribute("148682B7-6B44-4FF0-8C10-AB21D276602E")]
		[System.Runtime.InteropServices.ComImport()]
		[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
		public interface BOMRow
		{
            
/// <summary>
/// The enumerator returned here is indexed by an int, unlike the VARIANT index of AssetsEnumerator.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100674819)]
		Inventor.ComponentDefinitionsEnumerator ComponentDefinitions { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100674819)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
/// <summary>
/// Each child is another BOMRow, so the same code can process every level. Recursion ends where the
/// enumerator yields no items.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(100674826)]
		Inventor.BOMRowsEnumerator ChildRows { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100674826)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(100674828)]
		Inventor.FileDescriptor ReferencedFileDescriptor { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(100674828)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        }
		
}
