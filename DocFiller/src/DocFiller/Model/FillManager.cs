using DocFiller.Modules;
using System;
using System.Collections.Generic;
using System.IO;

namespace DocFiller.Model
{
    /// <summary>
    /// Заполнение копии шаблона полями одной строки
    /// </summary>
    public class FillManager
    {
        /// <summary>
        /// Поля, которыми заполняется шаблон
        /// </summary>
        private readonly List<Field> Fields;

        public FillManager(List<Field> fields)
        {
            Fields = fields;
        }

        /// <summary>
        /// Копирует шаблон в папку под новым именем, заполняет копию полями и сохраняет её
        /// </summary>
        /// <param name="template">Путь к файлу шаблона</param>
        /// <param name="saveFolder">Папка для заполненных файлов</param>
        /// <param name="name">Имя файла без расширения (может содержать вложенные папки)</param>
        public void FillDocumentFromTemplateAndSave(string template, string saveFolder, string name)
        {
            // A blank name gives no file name, so nothing is filled; the dialog logs such a row.
            if (string.IsNullOrWhiteSpace(name))
                return;
            // Only PowerPoint has a template class, so any other kind of template is not filled.
            string extension = Path.GetExtension(template);
            if (!extension.StartsWith(".ppt", StringComparison.OrdinalIgnoreCase))
                return;

            string fileName = Path.Combine(saveFolder, name + extension);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.Copy(template, fileName, true);

            // The copy is opened read-write and saved in place; Dispose quits PowerPoint even when a
            // replacement fails.
            using (var document = new PowerPointDocumentTemplate())
            {
                document.CreateNewApplication();
                document.Open(fileName);
                foreach (Field field in Fields)
                    document.Replace(field);
                document.SaveAndClose();
            }
        }
    }
}
