/*
 * Drives the bulk-fill dialog end to end. Each test starts the host, types a header row and three
 * records into the active sheet, and builds a .pptx template with {field} placeholders. It then
 * sets the dialog's range, template, output folder and name mask, and presses its run button. The
 * checks read the written presentations with Open XML, then inspect the host's sheets and a fresh
 * dialog.
 */
using DocFiller.Forms;
using DocFiller.Model;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocFiller.Tests
{
    public class BulkFillTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own temporary folder,
        /// and the dialog writes into its out subfolder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "docfiller-" + Guid.NewGuid().ToString("N"));

        private ExcelHost.HostWindow StartWithRows(out string template)
        {
            var host = Host.Start();
            Worksheet sheet = host.Excel.ActiveWorkbook.ActiveSheet;
            string[,] rows = { { "Имя", "Сумма" }, { "Анна", "1500" }, { "Борис", "200" }, { "Вера", "30" } };
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 2; c++)
                    ExcelHost.HostWindow.Type(sheet, r + 1, c + 1, rows[r, c]);
            Directory.CreateDirectory(folder);
            template = Path.Combine(folder, "шаблон.pptx");
            // The body text is passed as two pieces that cut {Имя} in half, so the replacement has
            // to match across them. As the expected text below shows, the first argument ends up
            // in a layout and the last one on the slide.
            PptxFactory.Create(template, "Макет {Имя}", new[] { "Привет, {И", "мя}! Сумма {Сумма}" }, "Итого {Сумма}");
            return host;
        }

        private FormBulkFill Fill(string template, string mask)
        {
            var form = new FormBulkFill();
            form.Show();
            Host.Get<TextBox>(form, "refEdit1").Text = "A1:B4";
            Host.Get<TextBox>(form, "tboxTemplateFile").Text = template;
            Host.Get<TextBox>(form, "tboxSavePath").Text = Path.Combine(folder, "out");
            Host.Get<TextBox>(form, "tboxMask").Text = mask;
            Host.Click(form, "button1");
            return form;
        }

        private static string AllText(string path)
        {
            using (var document = PresentationDocument.Open(path, false))
            {
                var parts = document.PresentationPart.SlideParts.Select(s => s.Slide.InnerText)
                    .Concat(document.PresentationPart.SlideMasterParts.SelectMany(m => m.SlideLayoutParts).Select(l => l.SlideLayout.InnerText));
                return string.Join("|", parts);
            }
        }

        [Fact]
        public void BulkFill_WritesAFilePerRowAndRemembersTheDialog()
        {
            StartWithRows(out string template);
            Fill(template, "[Имя]_[Год]");

            string year = DateTime.Today.ToString("yyyy");
            string[] files = Directory.GetFiles(Path.Combine(folder, "out")).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { $"Анна_{year}.pptx", $"Борис_{year}.pptx", $"Вера_{year}.pptx" }, files);
            string text = AllText(Path.Combine(folder, "out", $"Борис_{year}.pptx"));
            // AllText concatenates a slide's text with no separator and joins the parts with "|".
            // The slide gives "Привет, Борис! Сумма 200" and "Итого 200", and the layout then
            // gives "Макет Борис".
            Assert.Equal("Привет, Борис! Сумма 200Итого 200|Макет Борис", text);

            // A new dialog, never shown, already carries the last run's template, folder and mask.
            var again = new FormBulkFill();
            Assert.Equal(template, Host.Get<TextBox>(again, "tboxTemplateFile").Text);
            Assert.Equal(Path.Combine(folder, "out"), Host.Get<TextBox>(again, "tboxSavePath").Text);
            Assert.Equal("[Имя]_[Год]", Host.Get<TextBox>(again, "tboxMask").Text);
        }

        [Fact]
        public void BlankMask_PutsTheRowsOnTheErrorSheetInRed()
        {
            var host = StartWithRows(out string template);
            Fill(template, "");

            // With a blank mask no file is written, not even the output folder, and every data row
            // goes to the ошибки sheet.
            Assert.False(Directory.Exists(Path.Combine(folder, "out")));
            var errors = (Worksheet)host.Excel.ActiveWorkbook.Worksheets["ошибки"];
            // The value 1500 was typed as text but comes back as the number 1500.0, and column A
            // holds the source row number 2.
            Assert.Equal(new object[] { 2, "Анна", 1500.0 }, new[] { errors.Range["A2"].Value, errors.Range["B2"].Value, errors.Range["C2"].Value });
            Assert.Equal("Вера", errors.Range["B4"].Value);
            Worksheet sheet = host.Excel.ActiveWorkbook.ActiveSheet;
            // Failed rows are also shaded red on the source sheet; A3 is Борис's row.
            Assert.Equal(ColorTranslator.ToOle(Color.Red), sheet.Range["A3"].Interior.Color);

            // A second failing run keeps the first error sheet and adds one named ошибки (2).
            Fill(template, "");
            Assert.Equal("Вера", ((Worksheet)host.Excel.ActiveWorkbook.Worksheets["ошибки (2)"]).Range["B4"].Value);
        }

        [Fact]
        public void FillMask_ReplacesFieldsDatesAndFolders()
        {
            Host.Start();
            var fields = new List<Field> { new Field("Имя", "Анна"), new Field("Город", "Тула") };
            string name = new FormBulkFill().FillMask("/[Город]\\[Имя]_[День].[Месяц].[Год]_[Дата]", fields);
            char s = Path.DirectorySeparatorChar;
            // The leading / is dropped, both / and \ become the platform's separator, and [Дата]
            // yields the same dd.MM.yyyy text as [День].[Месяц].[Год].
            Assert.Equal($"Тула{s}Анна_{DateTime.Today:dd.MM.yyyy}_{DateTime.Today:dd.MM.yyyy}", name);
        }
    }
}
