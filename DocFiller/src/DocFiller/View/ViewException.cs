/*
 * Defines a view-level exception and an IWin32Window that exposes the host application's active
 * window handle.
 */
using System;
using System.Windows.Forms;

namespace DocFiller.View
{
    class ViewException : Exception
    {
        public ViewException(string message) : base(message)
        {}
    }

    class WinHwnd : IWin32Window
    {
        public IntPtr Handle
        {
            get
            {
                // With no active window there is no handle to return, so this throws ViewException
                // instead.
                if (Globals.ThisAddIn.Application.ActiveWindow == null)
                {
                    throw new ViewException("Необходимо открыть хотябы один документ Excel");
                }
                return new IntPtr(Globals.ThisAddIn.Application.ActiveWindow.Hwnd);
            }
        }
    }

}
