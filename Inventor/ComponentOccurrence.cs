/*
 * Declares one placed component of an assembly: its definition, the descriptor of the document it
 * references, whether it is suppressed or grounded, and the type of its defining document.
 * Grounded is the only member with a setter; all the others are read-only.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5DF86020-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ComponentOccurrence
    {
        ///<summary>
        ///Returns the ComponentDefinition referenced by this ComponentOccurrence.
        ///</summary>
        [DispId(0x4001333)]
        ComponentDefinition Definition { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4001333)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Gives the descriptor of the referenced document, wrapped as a DocumentDescriptor, rather
        /// than the document itself.
        /// </summary>
        [DispId(0x400135A)]
        DocumentDescriptor ReferencedDocumentDescriptor { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x400135A)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x4001364)]
        bool Suppressed { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4001364)] get; }

        /// <summary>
        /// The getter and the setter carry the same DispId; through IDispatch they become a
        /// property get and a property put on one member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67113789)]
        bool Grounded {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(67113789)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(67113789)]
            set;
        }

        /// <summary>
        /// Gives the document type of the definition as a DocumentTypeEnum without first reading
        /// Definition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67113801)]
        Inventor.DocumentTypeEnum DefinitionDocumentType { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(67113801)] get; }
    }
}
