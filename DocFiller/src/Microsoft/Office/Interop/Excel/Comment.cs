/*
 * Declares the Excel cell comment interface, limited to its Text member. Being dispatch-only
 * (InterfaceType 2), the call is resolved by DispId at run time, so it reaches Excel however the
 * interface is declared here.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The GUID ties this declaration to Excel's comment type for type equivalence.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("00024427-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(2)]
    [global::System.Runtime.InteropServices.ComImport]
    public interface Comment
    {
        /// <summary>
        /// Returns the comment's text as a string. All three arguments are optional VARIANTs, so it
        /// can be called with none of them, or with Text and optionally Start and Overwrite to
        /// change the text in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispId(138)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Text([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Text, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Overwrite);
    }
}
