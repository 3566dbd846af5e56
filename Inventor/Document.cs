/*
 * Declares the common document interface through which parts and assemblies are reached. An
 * occurrence's definition yields an object that is cast to this type. Its DocumentType then
 * decides whether the document goes on to the sheet-metal checks. Close, with SkipSave set to
 * true, discards a part that the export had to unfold before writing its flat pattern.
 */
namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Type"), Guid("70109AA1-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Document
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        /// <summary>
        /// Typed only as an IDispatch object; a caller casts it with as to Application to reach the
        /// owning application and gets null if the parent is something else.
        /// </summary>
        [DispId(0x7F000002)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7F000002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Compared with kPartDocumentObject before any cast to PartDocument, so assemblies and
        /// other document kinds return early.
        /// </summary>
        [DispId(0x300020C)]
        DocumentTypeEnum DocumentType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x300020C)] get; }

        /// <summary>
        /// Uses the same DispId as AssemblyDocument.File, so both reach the same dispatch member.
        /// </summary>
        [DispIdAttribute(50332236)]
        Inventor.File File {
          // Only a getter is declared, so the file object can be read but not replaced through
          // this interface.
          [return: MarshalAs(UnmanagedType.Interface)]
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50332236)]
          get;
        }

        [DispIdAttribute(50332162)]
        string FullFileName {
          // The path travels as a BSTR in both directions.
          [return: MarshalAs(UnmanagedType.BStr)]
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50332162)]
          get;
          // Assigning a path goes through the same DispId as reading it.
          [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
          [DispIdAttribute(50332162)]
          [param: In()]
          [param: MarshalAs(UnmanagedType.BStr)]
          set;
        }

        /// <summary>
        /// SavePdf passes true for drawings that GetDocument opened, which skips the save; the default
        /// of false applies only when the argument is omitted.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispIdAttribute(50332167)]
        void Close([In()] bool SkipSave = false);

        /// <summary>
        /// Unlike the members above, these four members carry no DispId attribute.
        /// </summary>
        string DisplayName { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        PropertySets PropertySets { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        BrowserPanes BrowserPanes { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        DocumentsEnumerator ReferencedDocuments { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
