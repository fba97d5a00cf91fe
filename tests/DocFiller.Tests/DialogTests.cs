using DocFiller.Forms;
using DocFiller.Modules.Functions;
using DocFiller.View;
using DocFiller.View.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace DocFiller.Tests
{
    public class DialogTests
    {
        [Fact]
        public void MoneyInWords_InsertsItsFormula_AndThePreviewShowsTheGate()
        {
            var host = Host.Start();
            var form = new FormMoneyInWords();
            form.Show();
            Host.Get<TextBox>(form, "txtNumber").Text = "1234.56";
            Assert.Equal("требуется активация", Host.Get<TextBox>(form, "txtPreview").Text);
            Host.Click(form, "btnInsertFormula");
            Assert.Equal("=MoneyInWords(\"1234.56\",\"RUR\",1,FALSE,FALSE,FALSE,FALSE,FALSE)", host.Excel.ActiveCell.Formula);
            Assert.Equal("требуется активация", host.Excel.ActiveCell.Value);
        }

        [Fact]
        public void ThingInWords_InsertsItsFormula()
        {
            var host = Host.Start();
            var form = new FormThingInWords();
            form.Show();
            Host.Get<TextBox>(form, "txtNumber").Text = "5";
            Host.Get<ComboBox>(form, "cbType").SelectedIndex = 1;
            Host.Get<ComboBox>(form, "cbCase").SelectedIndex = 1;
            Host.Click(form, "btnInsertFormula");
            Assert.Equal("=ThingInWords(\"5\",\"рабочие дни\",2,FALSE,FALSE,FALSE)", host.Excel.ActiveCell.Formula);
        }

        [Fact]
        public void AnswerFromAI_InsertsTheAnswerAndTheFormula()
        {
            var host = Host.Start();
            var form = new FormAnswerFromAI();
            form.Show();
            Host.Get<TextBox>(form, "txtContent").Text = "Напиши приветствие";
            Host.Click(form, "btnInsertText");
            Host.WaitFor(() => form.IsDisposed);
            Assert.Equal("Ответ на запрос «Напиши приветствие»", host.Excel.ActiveCell.Value);

            form = new FormAnswerFromAI();
            form.Show();
            Host.Get<TextBox>(form, "txtContent").Text = "Напиши \"привет\"";
            Host.Click(form, "btnInsertFormula");
            Assert.Equal("=GetAnswerFromAI(\"Напиши \"\"привет\"\"\",\"\")", host.Excel.ActiveCell.Formula);
            Assert.Equal("Ответ на запрос «Напиши \"привет\"»", host.Excel.ActiveCell.Value);
        }

        [Fact]
        public void AnswerFromAI_ShowsTheMessagesAndStaysUsableAfterAnApiError()
        {
            Host.Start();
            var form = new FormAnswerFromAI();
            form.Show();
            Assert.Equal("Заполните форму", Host.CloseMessageBox(() => Host.Click(form, "btnInsertText")));
            Host.Get<TextBox>(form, "txtContent").Text = " ";
            Assert.Equal("Ошибка", Host.CloseMessageBox(() => Host.Click(form, "btnInsertText")));
            Button button = Host.Get<Button>(form, "btnInsertText");
            Assert.True(button.Enabled);
            Assert.Equal("Вставить текстом", button.Text);

            // A service that refuses the licence and answers with no completions at all
            using (var service = new HttpListener())
            {
                service.Prefixes.Add("http://127.0.0.1:5057/");
                service.Start();
                System.Threading.Tasks.Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext request = service.GetContext();
                        request.Response.StatusCode = request.Request.Url.AbsolutePath == "/api/ai/completions" ? 200 : 403;
                        request.Response.Close(new byte[] { (byte)'[', (byte)']' }, false);
                    }
                });
                Globals.ThisAddIn.Program.Connect("http://127.0.0.1:5057");
                Host.Get<TextBox>(form, "txtContent").Text = "Напиши приветствие";
                Assert.Equal("Ошибка", Host.CloseMessageBox(() => Host.Click(form, "btnInsertText")));
            }
            Assert.True(button.Enabled);
        }

        [Fact]
        public void Help_OpensOnePaneBesideTheSheetAndReusesIt()
        {
            var host = Host.Start();
            host.Show();
            PanelsShower.HelpPanels.Clear();
            var form = new FormMoneyInWords();
            form.Show();
            SendHelp(form);
            SendHelp(form);
            Assert.Single(PanelsShower.HelpPanels);
            var panel = Assert.Single(host.Controls.Find("PanelHelp", true));
            Assert.True(panel.Parent.Visible);
            Assert.Equal("Справка", panel.Parent.Text);
            host.Close();
        }

        /// <summary>The F1 key as the form receives it.</summary>
        private static void SendHelp(Form form)
            => typeof(Form).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { new Message(), Keys.F1 });

        [Fact]
        public void InsertImage_PutsThePictureAtTheCellOrAnswersFalse()
        {
            var host = Host.Start();
            var sheet = host.Excel.ActiveWorkbook.ActiveSheet;
            string path = Path.Combine(Path.GetTempPath(), "docfiller-picture.png");
            using (var bitmap = new Bitmap(40, 20)) bitmap.Save(path);

            Assert.True(RangeFunctions.InsertImage(path, sheet.Range["B2"]));
            Assert.False(RangeFunctions.InsertImage(path + ".missing", sheet.Range["C3"]));
            var shape = sheet.Shapes.Item(1);
            Assert.Equal(1, sheet.Shapes.Count);
            Assert.Equal((48f, 15f, 30f), (shape.Left, shape.Top, shape.Width));
        }
    }
}
