using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System.IO;

namespace DocFiller.Modules.Functions
{
    /// <summary>
    /// Функции над ячейками листа
    /// </summary>
    public static class RangeFunctions
    {
        /// <summary>
        /// Вставка фото/печати/подписи в левый верхний угол ячейки
        /// </summary>
        /// <returns>true - Успешная вставка | false - Файл не найден</returns>
        public static bool InsertImage(string sourse, Range range)
        {
            if (!File.Exists(sourse))
            {
                return false;
            }
            range.Worksheet.Shapes.AddPicture2(sourse, MsoTriState.msoFalse, MsoTriState.msoTrue,
                (float)range.Left, (float)range.Top, -1, -1, MsoPictureCompress.msoPictureCompressDocDefault);
            return true;
        }
    }
}
