/*
 * Word Cells collection interface matched to Word's type by GUID; the shown code supports only
 * enumeration.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Item"), Guid("0002094A-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Cells : IEnumerable
    {
        /// <summary>
        /// DispId -4 is COM's standard enumerator id; the custom marshaler wraps Word's
        /// IEnumVARIANT as an IEnumerator so foreach works over the cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
