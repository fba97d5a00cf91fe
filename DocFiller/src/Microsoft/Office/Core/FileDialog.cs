/*
 * Declares the Office FileDialog COM interface, so the add-in can show an Office file or folder
 * picker and read what was chosen. Text properties set the dialog's caption, button label and
 * starting path, Show displays it, and the chosen paths come back through SelectedItems. Every
 * member is implemented by Office; the DispId on each accessor is the number Office uses to find
 * that member.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
  /// <summary>
  /// With TypeIdentifier and this GUID, the runtime treats this declaration as equivalent to any
  /// other declaration of the same interface.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeIdentifier]
  [global::System.Runtime.InteropServices.Guid("000C0362-0000-0000-C000-000000000046")]
  [global::System.Reflection.DefaultMember("Item")]
  [global::System.Runtime.InteropServices.ComImport]
  public interface FileDialog : _IMsoDispObj
  {
    /// <summary>
    /// Strings cross to Office as BSTRs in both directions; the setter's value is In-only, so
    /// Office never writes back into it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1610809348)]
    string Title
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [global::System.Runtime.InteropServices.DispId(1610809348)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [global::System.Runtime.InteropServices.DispId(1610809348)]
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      set;
    }

    /// <summary>
    /// Set before calling Show so the dialog's action button shows this label on that display.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1610809350)]
    string ButtonName
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [global::System.Runtime.InteropServices.DispId(1610809350)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [global::System.Runtime.InteropServices.DispId(1610809350)]
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      set;
    }

    /// <summary>
    /// A starting path or file name; like the other text properties it has to be assigned before
    /// Show to affect that display.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1610809356)]
    string InitialFileName
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [global::System.Runtime.InteropServices.DispId(1610809356)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [global::System.Runtime.InteropServices.DispId(1610809356)]
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      set;
    }

    /// <summary>
    /// Read-only: Office fills this collection, and the add-in only reads it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1610809358)]
    FileDialogSelectedItems SelectedItems
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [global::System.Runtime.InteropServices.DispId(1610809358)]
      get;
    }

    /// <summary>
    /// DispId 0 marks this as the default member, matching the DefaultMember("Item") attribute on
    /// the interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0)]
    string Item
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [global::System.Runtime.InteropServices.DispId(0)]
      get;
    }

    /// <summary>
    /// Shows the dialog and returns an int. Title, ButtonName and InitialFileName must be set
    /// first, because values assigned afterwards cannot change a display that has already happened.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(1610809361)]
    int Show();
  }
}
