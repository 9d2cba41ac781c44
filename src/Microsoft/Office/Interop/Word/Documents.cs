/*
 * Word Documents collection interface matched to Word's type by GUID, used to create a new
 * document or open one from a file. Both methods return the resulting Document and take their
 * arguments as ref objects, because COM passes them as VARIANTs; arguments that are left out take
 * Word's defaults.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0002096C-0000-0000-C000-000000000046"), DefaultMember("Item"), ComImport, TypeIdentifier]
    public interface Documents : IEnumerable
    {
        /// <summary>
        /// All four arguments are optional; with none given Word creates a document from its
        /// default template. Visible decides whether the new document gets a shown window.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Template, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object NewTemplate, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object DocumentType, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Visible);
        /// <summary>
        /// FileName is the only required argument. The rest are optional flags, such as ReadOnly,
        /// passwords for protected files and Visible; any that are omitted use Word's defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Open([In, MarshalAs(UnmanagedType.Struct)] ref object FileName, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Revert, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Format, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Visible, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object OpenAndRepair, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object DocumentDirection, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object NoEncodingDialog, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object XMLTransform);
    }
}
