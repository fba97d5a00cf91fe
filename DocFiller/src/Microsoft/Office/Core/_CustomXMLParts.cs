/*
 * Declares the Office collection of custom XML parts held in a workbook. Parts are created through
 * Add and can be walked with foreach; each call goes through COM to Office.
 */
namespace Microsoft.Office.Core
{
    /// <summary>
    /// TypeIdentifier with this GUID makes the runtime treat any other declaration of the interface
    /// as the same type.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("000CDB09-0000-0000-C000-000000000046")]
    [global::System.Reflection.DefaultMember("Item")]
    [global::System.Runtime.InteropServices.ComImport]
    public interface _CustomXMLParts : _IMsoDispObj, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Both arguments are optional: XML falls back to an empty string, and SchemaCollection
        /// travels as a VARIANT, so it can be left out. The new part comes back as a COM interface
        /// pointer wrapped as CustomXMLPart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CustomXMLPart Add([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue("")][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string XML, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SchemaCollection);

        /// <summary>
        /// DispId -4 is the standard enumerator member; the marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();
    }
}
