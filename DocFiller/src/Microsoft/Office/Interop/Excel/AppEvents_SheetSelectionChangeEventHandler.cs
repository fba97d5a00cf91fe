/*
 * Delegate type for Excel's application-level sheet selection change event.
 */
using System;
using Microsoft.Office.Core;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Sh arrives as a bare IDispatch object, so a handler must cast it itself; Target is the newly
    /// selected Range.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_SheetSelectionChangeEventHandler")]
    public delegate void AppEvents_SheetSelectionChangeEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)] object Sh, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] Range Target);
}
