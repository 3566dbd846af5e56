/*
 * Describes a design project only as far as the export needs it: its object type and the full path
 * of its project file.
 */
namespace Inventor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9A14B139-7101-40B1-BD92-B3F9870DC7F0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Type")]
    public interface DesignProject
    {
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        /// <summary>
        /// The caller keeps only the directory part of this path and creates a DXF subfolder
        /// beneath it.
        /// </summary>
        [DispId(0x300B901)]
        string FullFileName { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x300B901)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
