/*
 * Declares part of Word's Borders COM interface, matched to Word's type by its GUID, so border
 * line style and colour can be read and set for the inside and outside edges of a range or table.
 * Each property is called by its DispId, so these numbers must match Word's own dispatch ids.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0002093C-0000-0000-C000-000000000046"), DefaultMember("Item"), ComImport, TypeIdentifier]
    public interface Borders : IEnumerable
    {
        [DispId(6)]
        WdLineStyle InsideLineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        [DispId(7)]
        WdLineStyle OutsideLineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        /// <summary>
        /// Uses the WdColor enumeration; the getter and setter share DispId 0x20, as a COM property
        /// pair uses one dispatch id.
        /// </summary>
        [DispId(0x20)]
        WdColor InsideColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] [param: In] set; }
        [DispId(0x21)]
        WdColor OutsideColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] [param: In] set; }
    }
}
