/*
 * Declares the Office CustomXMLNodes COM collection so managed code can walk its nodes with
 * foreach, with calls dispatched to Office rather than run in .NET.
 */
namespace Microsoft.Office.Core
{
    /// <summary>
    /// TypeIdentifier makes the runtime treat this interface as the same type as any other
    /// declaration with this GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("000CDB03-0000-0000-C000-000000000046")]
    [global::System.Reflection.DefaultMember("Item")]
    [global::System.Runtime.InteropServices.ComImport]
    public interface CustomXMLNodes : _IMsoDispObj, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator member; the custom marshaler wraps the COM
        /// IEnumVARIANT it returns as a .NET IEnumerator.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();
    }
}
