/*
 * Fills one document per data row of a chosen sheet range. The range's first row gives the field
 * names, and each later row gives the values. For each row, BtnClick builds Field pairs, turns the
 * save-name mask into a file name with FillMask, and passes both to FillManager with the template
 * path and save folder. A row with a blank mask is instead copied to an error sheet and its first
 * cell is marked red. The constructor loads the template, folder and mask from SettingsFile, and
 * BtnClick writes them back before closing, so the form reopens with the last values used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProXL.View.Controls;
using DocFiller.Utils;
using DocFiller.Model;
using DocFiller.View.Forms;
using System.IO;
using System.Drawing;
using System.Linq;

namespace DocFiller.Forms
{
    public partial class FormBulkFill : FormBase
    {
        /// <summary>
        /// Shared by the constructor, which reads the last template, folder and mask, and by
        /// BtnClick, which saves them.
        /// </summary>
        private readonly SettingsFile SettingsFile;
        public FormBulkFill()
        {
            InitializeComponent();
            SettingsFile = new SettingsFile();
            tboxTemplateFile.Text = SettingsFile.Get("TemplateFile");
            tboxSavePath.Text = SettingsFile.Get("SaveFolder");
            // The mask's key is the template path itself, so each template remembers its own mask.
            tboxMask.Text = SettingsFile.Get(tboxTemplateFile.Text);
        }

        private void BtnClick(object sender, EventArgs e)
        {
            // The address comes from refEdit1, and the range's first row is treated as the header.
            Microsoft.Office.Interop.Excel.Range range = XlApp.Range[refEdit1.Text];
            bool IsCreatedSheetWithLogs = false;
            string logSheetName = "ошибки";
            List<Field> Fields = new List<Field>();
            string mask;
            int documentNumber = 1;
            int logRow = 1;
            // Copies row i to the error sheet. Column 1 gets the source row number, and each value
            // from source column j goes to column j+1, so a range starting at column C leaves
            // columns B and C empty. The row's first cell in the source sheet is then coloured
            // red.
            void AddRowToLogSheet(int i)
            {
                Microsoft.Office.Interop.Excel.Worksheet sheet;
                // The error sheet is created on first use only; later calls look it up by name. A
                // name an earlier run already took gets a number: "ошибки (2)".
                if (!IsCreatedSheetWithLogs)
                {
                    IsCreatedSheetWithLogs = true;
                    sheet = (Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Add() as Microsoft.Office.Interop.Excel.Worksheet);
                    for (int n = 2; Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Cast<Microsoft.Office.Interop.Excel.Worksheet>().Any(s => s.Name == logSheetName); n++)
                        logSheetName = $"ошибки ({n})";
                    sheet.Name = logSheetName;
                    // Moves past row 1 on the new sheet, so logged rows start at row 2.
                    logRow++;
                }
                else
                {
                    sheet = (Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets[logSheetName] as Microsoft.Office.Interop.Excel.Worksheet);
                }
                sheet.Cells[logRow, 1] = i;
                for (int j = range.Column; j < range.Columns.Count + range.Column; j++)
                    sheet.Cells[logRow, (j + 1)] = range.Worksheet.Cells[i, j];
                logRow++;
                ((Microsoft.Office.Interop.Excel.Range)range.Worksheet.Cells[i, range.Column]).Interior.Color = ColorTranslator.ToOle(Color.Red);
            }

            MS.ProgressBar.Progress progress = new MS.ProgressBar.Progress("Заполнение документов", range.Rows.Count);
            try
            {
                // Skips the header row. For A1:C4, Row is 1 and Rows.Count is 4, so i runs from 2
                // to 4 and three documents are made.
                for (int i = range.Row + 1; i < range.Rows.Count + range.Row; i++)
                {
                    progress.TaskStart($"Документ {documentNumber}");
                    documentNumber++;
                    mask = tboxMask.Text;
                    for (int j = range.Column; j < range.Columns.Count + range.Column; j++)
                    {
                        // The name comes from the header cell of column j and the value from row
                        // i. Both use the cell's displayed Text, so formatted values appear as
                        // they do on screen.
                        Fields.Add(new Field((string)((Microsoft.Office.Interop.Excel.Range)range.Worksheet.Cells[range.Row, j]).Text, (string)((Microsoft.Office.Interop.Excel.Range)range.Worksheet.Cells[i, j]).Text));
                    }
                    // The mask is read again for every row. A blank mask gives no file name: the
                    // row is not filled, only logged.
                    if (string.IsNullOrEmpty(mask))
                        AddRowToLogSheet(i);
                    else
                        new FillManager(Fields).FillDocumentFromTemplateAndSave(tboxTemplateFile.Text, tboxSavePath.Text, FillMask(mask, Fields));
                    // The list is reused, so it must be emptied or the next row would also carry
                    // this row's fields.
                    Fields.Clear();
                }
            }
            finally
            {
                // Runs even when filling throws: progress is closed and settings are saved, and
                // the exception continues after the form closes.
                progress.Finish();
                SettingsFile.Save("TemplateFile", tboxTemplateFile.Text);
                SettingsFile.Save("SaveFolder", tboxSavePath.Text);
                SettingsFile.Save(tboxTemplateFile.Text, tboxMask.Text);
                // The Close field, the Отмена button, hides Form.Close, so the method is reached
                // through base.
                base.Close();
            }
        }
        private string SelectTemplate()
        {
            // A separate SettingsFile instance is read here. If the folder is unset or missing,
            // the active workbook's folder is used instead.
            string templatesFolder = new SettingsFile().Get("TemplateFolder");
            if (string.IsNullOrEmpty(templatesFolder) || !Directory.Exists(templatesFolder))
            {
                templatesFolder = Globals.ThisAddIn.Application.ActiveWorkbook.Path;
            }
            // The filter matches any extension starting with doc, xls or ppt, such as .docx or
            // .xlsm.
            var fileContent = new OpenFileDialog()
            {
                InitialDirectory = templatesFolder,
                Filter = "All suported files (*.doc*,*.xls*,*.ppt*)|*.doc*;*.xls*;*.ppt*",
                Title = "Выберите файл, который необходимо заполнить"
            };
            if (fileContent.ShowDialog() == DialogResult.OK)
            {
                return fileContent.FileName;
            }
            // On cancel, BtnTemplatesFileSelect writes this empty string into the box, clearing
            // the earlier choice.
            return string.Empty;
        }
        /// <summary>
        /// Each [name] token is replaced by that field's text, then date and time tokens are
        /// replaced. Tokens are case-sensitive. If two fields share a name, the first one wins,
        /// because the second finds no token left. Example: "[ФИО]_[Год]" with ФИО = Иванов becomes
        /// "Иванов_" followed by the four-digit year.
        /// </summary>
        public string FillMask(string mask, List<Field> fields)
        {
            // Подстановка всех полей
            foreach (Field field in fields)
                if (mask.Contains("[" + field.Name + "]"))
                    mask = mask.Replace("[" + field.Name + "]", field.Text);
            // Подстановка дат
            if (mask.Contains("[Дата]")) mask = mask.Replace("[Дата]", DateTime.Today.ToString("dd.MM.yyyy"));
            if (mask.Contains("[День]")) mask = mask.Replace("[День]", DateTime.Today.ToString("dd"));
            if (mask.Contains("[Месяц]")) mask = mask.Replace("[Месяц]", DateTime.Today.ToString("MM"));
            if (mask.Contains("[Год]")) mask = mask.Replace("[Год]", DateTime.Today.ToString("yyyy"));

            // Подстановка времени
            if (mask.Contains("[Время]")) mask = mask.Replace("[Время]", DateTime.Now.ToString("HH-mm"));
            // [Время] above puts a hyphen between hours and minutes because Windows file names
            // cannot contain a colon.
            if (mask.Contains("[Часы]")) mask = mask.Replace("[Часы]", DateTime.Now.ToString("HH"));
            if (mask.Contains("[Минуты]")) mask = mask.Replace("[Минуты]", DateTime.Now.ToString("mm"));
            if (mask.Contains("[Секунды]")) mask = mask.Replace("[Секунды]", DateTime.Now.ToString("ss"));

            // Формируем имя файла
            mask = mask.Replace('/', Path.DirectorySeparatorChar);
            // Both kinds of slash become the system separator, so "/Отчёты/[ФИО]" names a
            // subfolder. The loop below then removes leading separators, giving "Отчёты\Иванов" on
            // Windows.
            mask = mask.Replace('\\', Path.DirectorySeparatorChar);
            while (mask.StartsWith(Path.DirectorySeparatorChar.ToString()))
                mask = mask.Substring(1);
            return mask;
        }

        private void BtnTemplatesFileSelect_Click(object sender, EventArgs e)
        {
            tboxTemplateFile.Text = SelectTemplate();
        }

        private void BtnSaveFolderSelect_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Core.FileDialog fd = Globals.ThisAddIn.Application.FileDialog[Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker];
            fd.Title = "Выберите папку в которую сохранять документы";
            fd.ButtonName = "Выбрать папку";
            fd.InitialFileName = Globals.ThisAddIn.Application.ActiveWorkbook.Path;
            // Show returns 0 on cancel, which leaves the box unchanged. SelectedItems is 1-based.
            if (fd.Show() != 0)
            {
                tboxSavePath.Text = fd.SelectedItems.Item(1);
            }
        }

        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void BtnMaskInform_Click(object sender, EventArgs e)
        {
            // Shown modeless, so this form stays usable while the mask help is open.
            new FormInform().Show();
        }
    }
}
