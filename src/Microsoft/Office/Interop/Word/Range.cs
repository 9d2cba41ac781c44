/*
 * Word Range interface matched to Word's type by GUID, giving a span of document text with its
 * contents, end position, font, shading and a Find object for search and replace.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Text"), Guid("0002095E-0000-0000-C000-000000000046"), ComImport, TypeIdentifier]
    public interface Range
    {
        /// <summary>
        /// The default member, so a Range reads as its text; setting it replaces everything the
        /// range covers.
        /// </summary>
        [DispId(0)]
        string Text { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Character position just past the range's last character; setting it grows or shrinks the
        /// range.
        /// </summary>
        [DispId(4)]
        int End { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(5)]
        Font Font { [return: MarshalAs(UnmanagedType.Interface)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x3d)]
        Shading Shading { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x106)]
        Find Find { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x106)] get; }

        /// <summary>
        /// Direction is optional: Word collapses to the start by default, or to the end when
        /// wdCollapseEnd is passed, leaving an empty range at that point.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Collapse([Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Direction);
    }
}
