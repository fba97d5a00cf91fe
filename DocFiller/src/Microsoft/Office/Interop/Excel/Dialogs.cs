/*
 * Declares Excel's collection of built-in dialogs, fetched one at a time by an XlBuiltInDialog
 * value. It is dispatch-only, so the lookup is late-bound by DispId.
 */
using System;
using Microsoft.Office.Core;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier with this GUID makes the runtime treat other declarations of this collection
    /// as the same type.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("00020879-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(2)]
    [global::System.Runtime.InteropServices.ComImport]
    public interface Dialogs : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// IndexerName gives the indexer the CLR name _Default, and DispId 0 makes it the
        /// collection's default value member. Passing an XlBuiltInDialog returns that dialog.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("_Default")]
        [global::System.Runtime.InteropServices.DispId(0)]
        global::Microsoft.Office.Interop.Excel.Dialog this[[global::System.Runtime.InteropServices.In] XlBuiltInDialog Index]
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispId(0)]
            get;
        }
    }
}
