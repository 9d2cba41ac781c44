/*
 * Word Find interface matched to Word's type by GUID, used for search and replace inside a Range.
 * Callers set Text and Replacement.Text, or pass them to Execute, and clear leftover formatting
 * criteria first, so that matches depend on text alone.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("000209B0-0000-0000-C000-000000000046"), ComImport]
    public interface Find
    {
        /// <summary>
        /// Search text that Execute uses when no FindText argument is passed.
        /// </summary>
        [DispId(0x16)]
        string Text { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Holds the text that Execute writes in place of each match when a Replace mode is given.
        /// </summary>
        [DispId(0x19)]
        Replacement Replacement { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; }

        /// <summary>
        /// Clears formatting criteria left from earlier searches; Replacement.ClearFormatting
        /// clears them for the replacement side.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearFormatting();
        /// <summary>
        /// Returns true when a match is found, and then Word moves the owning Range onto the match.
        /// Omitted arguments keep the settings already on this Find.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1bc)]
        bool Execute([Optional, In, MarshalAs(UnmanagedType.Struct)] ref object FindText, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchCase, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchWholeWord, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchWildcards, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchSoundsLike, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchAllWordForms, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Forward, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Wrap, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Format, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object ReplaceWith, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Replace, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchKashida, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchDiacritics, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchAlefHamza, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object MatchControl);
    }
}
