/*
 * Word Replacement interface, reached through Find.Replacement, that holds the text a replace
 * operation writes over each match.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("000209B1-0000-0000-C000-000000000046"), ComImport]
    public interface Replacement
    {
        [DispId(15)]
        string Text { [return: MarshalAs(UnmanagedType.BStr)] [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] set; }

        /// <summary>
        /// Clears formatting set on the replacement, so a replace inserts plain text only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void ClearFormatting();
    }
}
