/*
 * Word Cell interface exposing just the cell's Range, which is also the default member, so cell
 * text is reached through Range.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Range"), Guid("0002094E-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Cell
    {
        [DispId(0)]
        Range Range { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }
    }
}
