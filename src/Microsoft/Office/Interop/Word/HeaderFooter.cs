/*
 * Word HeaderFooter interface exposing just its Range, which is also the default member, so header
 * or footer text is read and written through Range.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("00020985-0000-0000-C000-000000000046"), ComImport, TypeIdentifier, DefaultMember("Range")]
    public interface HeaderFooter
    {
        [DispId(0)]
        Range Range { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
