// Stand-in for Excel's automation library (Microsoft.Office.Interop.Excel): enums the add-in uses.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPictureAppearance
    {
        xlScreen = 1,
        xlPrinter = 2,
    }

    public enum XlCopyPictureFormat
    {
        xlBitmap = 2,
        xlPicture = -4147,
    }

    public enum XlBuiltInDialog
    {
        xlDialogOpen = 1,
        xlDialogSaveAs = 5,
        xlDialogInsertPicture = 342,
    }
}
