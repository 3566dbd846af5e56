/*
 * Lets a foreach walk the components of an assembly; the enumerator is the only member declared,
 * so this type supports no count or indexed access.
 */
namespace Inventor
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5DF86024-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item")]
    public interface ComponentOccurrences : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so foreach receives objects and casts each to
        /// ComponentOccurrence.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
