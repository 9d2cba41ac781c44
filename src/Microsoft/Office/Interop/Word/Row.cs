/*
 * Word table Row interface exposing the row's Range, its Height and its Cells collection; Range is
 * the default member.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Range"), Guid("00020950-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Row
    {
        [DispId(0)]
        Range Range { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Height in points; Word may treat the value as a minimum or an exact height, depending on
        /// the row's height rule.
        /// </summary>
        [DispId(7)]
        float Height { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Gives the row's cells, which can be enumerated with foreach.
        /// </summary>
        [DispId(100)]
        Cells Cells { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; }
    }
}
