using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Reflection;
using Inventor;

namespace Inventor
{
		public partial interface Application
		{
        
[System.Runtime.InteropServices.DispIdAttribute(50331907)]
			Inventor.Documents Documents { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50331907)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(50332052)]
		Inventor.AssetLibrary ActiveMaterialLibrary { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332052)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50332052)] [param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
[System.Runtime.InteropServices.DispIdAttribute(50331906)]
			Inventor.DocumentTypeEnum ActiveDocumentType { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50331906)] get; }
        
[System.Runtime.InteropServices.DispIdAttribute(50331990)]
			Inventor.UserInterfaceManager UserInterfaceManager { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
[System.Runtime.InteropServices.DispIdAttribute(50331990)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        }
		
}
