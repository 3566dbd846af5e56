/*
 * Declares the host application's automation interface as a dispatch-only COM import, so each
 * property read is a late-bound IDispatch call bound by the DispId on its attribute rather than by
 * its position in the interface. The DXF export reaches everything else through it. It reads
 * DesignProjectManager to choose the output root and ActiveDocument to find the assembly to walk.
 * It uses ErrorManager to report a failure to create the output folder, and CommandManager to run
 * a command by its internal name.
 */
namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identifier used when a runtime object is cast to this type; Type
    /// has DispId 0, the member a dispatch caller gets when it names none, and DefaultMember points
    /// at the same member.
    /// </summary>
    [ComImport, Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Type")]
    public interface Application
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        /// <summary>
        /// Used only when creating the DXF folder throws: a message section is started, the
        /// exception text is adopted into it, and the manager is then shown.
        /// </summary>
        [DispId(0x3000183)]
        ErrorManager ErrorManager { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3000183)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The directory of the active project's FullFileName becomes the export root; when
        /// Path.GetDirectoryName yields null, the caller falls back to the temp folder.
        /// </summary>
        [DispId(0x3000162)]
        DesignProjectManager DesignProjectManager { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3000162)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Typed as the underscored _Document rather than Document; the caller tests DocumentType
        /// through ?. and then casts with as, so anything other than an assembly ends the export.
        /// </summary>
        [DispId(0x3000101)]
        _Document ActiveDocument { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3000101)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The route to named UI commands: the caller indexes ControlDefinitions with an internal
        /// name and calls Execute on the result.
        /// </summary>
        [DispId(0x300012D)]
        CommandManager CommandManager { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x300012D)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Written with full attribute names and a decimal DispId, unlike the hex form above, but
        /// bound the same way, through the DispId alone.
        /// </summary>
        [DispIdAttribute(50331941)]
        Inventor.ApplicationAddIns ApplicationAddIns {
          [return: MarshalAs(UnmanagedType.Interface)]
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50331941)]
          get;
        }

        [DispIdAttribute(50331961)]
        Inventor.TransientObjects TransientObjects {
          [return: MarshalAs(UnmanagedType.Interface)]
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50331961)]
          get;
        }

        /// <summary>
        /// Same long attribute style as the members around it; only the DispId ties it to the
        /// running application.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331907)]
        Inventor.Documents Documents { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(50331907)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The only member here with both a getter and a setter; the setter passes the library in
        /// as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50332052)]
        Inventor.AssetLibrary ActiveMaterialLibrary { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(50332052)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(50332052)] [param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] [param: System.Runtime.InteropServices.InAttribute()] set; }

        [System.Runtime.InteropServices.DispIdAttribute(50331906)]
        Inventor.DocumentTypeEnum ActiveDocumentType { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(50331906)] get; }

        /// <summary>
        /// Read-only like every member in this interface except ActiveMaterialLibrary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331990)]
        Inventor.UserInterfaceManager UserInterfaceManager { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(50331990)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
    }
}
