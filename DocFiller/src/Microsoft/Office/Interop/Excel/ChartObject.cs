/*
 * Declares the Excel chart object interface. It covers copying the chart as a picture and reading
 * or renaming the object. InterfaceType 2 makes it dispatch-only, so each call is late-bound
 * through IDispatch by its DispId instead of through a vtable slot, and member order in the
 * declaration does not matter.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier with this GUID makes the runtime treat other declarations of this interface
    /// as the same type.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("000208CF-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(2)]
    [global::System.Runtime.InteropServices.ComImport]
    public interface ChartObject
    {
        /// <summary>
        /// Both arguments have defaults, so CopyPicture() with no arguments means printer
        /// appearance in picture format. The result is an untyped VARIANT returned as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispId(213)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CopyPicture([global::System.Runtime.InteropServices.In]XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [global::System.Runtime.InteropServices.In]XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        /// <summary>
        /// The object's name, marshalled as a BSTR both ways; assigning it renames the chart object
        /// in Excel.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(110)]
        string Name { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispId(110)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [global::System.Runtime.InteropServices.DispId(110)]
        [param: global::System.Runtime.InteropServices.In]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
    }
}
