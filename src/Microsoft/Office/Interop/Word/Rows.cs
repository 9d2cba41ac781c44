/*
 * Word Rows collection interface exposing just its indexer, which Word numbers from 1, so rows[1]
 * is the first row.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0002094C-0000-0000-C000-000000000046"), ComImport, TypeIdentifier]
    public interface Rows : IEnumerable
    {
        [DispId(0)]
        Row this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }
    }
}
