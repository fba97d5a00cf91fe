using DocFiller.Utils;
using Microsoft.Office.Interop.Excel;
using System.IO;
using Xunit;

namespace DocFiller.Tests
{
    public class StartTests
    {
        [Fact]
        public void Startup_CreatesTheProgramAndTheSettingsFile()
        {
            var host = Host.Start();
            Assert.Same(host.AddIn, Globals.ThisAddIn);
            Assert.True(File.Exists(Path.Combine(Globals.ThisAddIn.Program.UserFolder, "settings.xml")));
            Assert.NotNull(Globals.ThisAddIn.Program.FlexAPI);
            Assert.Equal(4, host.AddIn.Ribbons[0].Tabs[0].Groups[0].Items.Count);
        }

        [Fact]
        public void LicenceRefusal_KeepsTheGateClosed()
        {
            var host = Host.Start();
            Assert.Equal(0, Globals.ThisAddIn.Program.GetHashCode());
            host.Excel.ActiveCell.Formula = "=CheckINN(\"7707083893\")";
            Assert.Equal("требуется активация", host.Excel.ActiveCell.Value);
        }

        [Fact]
        public void Formula_TakesACellReferenceAndTheDefaultArgument()
        {
            var host = Host.Start();
            var sheet = host.Excel.ActiveWorkbook.ActiveSheet;
            ExcelHost.HostWindow.Type(sheet, 1, 1, "772812345609");
            ExcelHost.HostWindow.Type(sheet, 1, 2, "=OGRNByINN(A1)");
            Assert.Equal("318770000123457", sheet.Range["B1"].Text);
            ExcelHost.HostWindow.Type(sheet, 1, 3, "=OGRNByINN(A1, \"x\")");
            Assert.Equal("#VALUE!", sheet.Range["C1"].Text);
        }

        [Fact]
        public void SettingsFile_KeepsASettingInTheWorkbook()
        {
            Host.Start();
            new SettingsFile().Save("SaveFolder", "/tmp/a");
            new SettingsFile().Save("SaveFolder", "/tmp/b");
            var again = new SettingsFile();
            Assert.Equal("/tmp/b", again.Get("SaveFolder"));
            Assert.Equal(string.Empty, again.Get("Нет такой"));

            again.Settings["TemplateFile"] = "/tmp/t.pptx";
            again.Settings["/tmp/t.pptx"] = "[Имя]";
            again.Save();
            Assert.Equal("[Имя]", new SettingsFile().Get("/tmp/t.pptx"));
        }
    }
}
