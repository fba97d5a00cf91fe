/*
 * Declares the Office collection of paths picked in a FileDialog: each item comes back as a plain
 * string, and the collection is enumerable.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
  /// <summary>
  /// The GUID ties this declaration to the Office collection type.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeIdentifier]
  [global::System.Runtime.InteropServices.Guid("000C0363-0000-0000-C000-000000000046")]
  [global::System.Reflection.DefaultMember("Item")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface FileDialogSelectedItems : _IMsoDispObj, global::System.Collections.IEnumerable
  {
    /// <summary>
    /// DispId 0 makes Item the default member; the result is a BSTR marshalled into a .NET string.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(0)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string Item([global::System.Runtime.InteropServices.In] int Index);
  }
}
