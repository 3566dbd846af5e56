/*
 * Declares the assembly-specific part of a component definition: the occurrences collection, the
 * object type, the active occurrence, the bill of materials and the representations manager. All
 * five members are read-only properties reached through IDispatch by DispId.
 */
namespace Inventor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is InterfaceIsIDispatch, calls go through IDispatch::Invoke with the
    /// DispId on each member, so those numbers, not the declaration order, decide which host
    /// property is read.
    /// </summary>
    [ComImport, Guid("AA044AA1-D685-11D3-B7A0-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssemblyComponentDefinition
    {
        /// <summary>
        /// The getter repeats the property's DispId and the two must agree; the returned object is
        /// wrapped as ComponentOccurrences.
        /// </summary>
        [DispId(0x4001134)]
        ComponentOccurrences Occurrences { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4001134)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)] get; }

        /// <summary>
        /// Wrapped as the ComponentOccurrence interface declared in this namespace, so its Grounded
        /// and Definition members are available on the result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100663821)]
        Inventor.ComponentOccurrence ActiveOccurrence { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(100663821)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Wrapped as the BOM interface; read-only like every member here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100663825)]
        Inventor.BOM BOM { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(100663825)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispIdAttribute(100663829)]
        Inventor.RepresentationsManager RepresentationsManager { [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions)(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(100663829)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
    }
}
