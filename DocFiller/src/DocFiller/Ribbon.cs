/*
 * Builds the add-in's ribbon tab in code: one group of four large buttons. Every click creates and
 * shows a new modeless instance of that button's dialog, so repeated clicks open several windows.
 */
using DocFiller.Forms;
using DocFiller.View.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;

namespace DocFiller
{
    /// <summary>
    /// Вкладка надстройки: кнопки открывают диалоги
    /// </summary>
    public class Ribbon : RibbonBase
    {
        public Ribbon()
        {
            var group = new RibbonGroup { Label = "Документы" };
            group.Items.Add(Button("Сумма прописью", (s, e) => new FormMoneyInWords().Show()));
            group.Items.Add(Button("Вещи прописью", (s, e) => new FormThingInWords().Show()));
            group.Items.Add(Button("Генератор текстов", (s, e) => new FormAnswerFromAI().Show()));
            group.Items.Add(Button("Массовое заполнение", (s, e) => new FormBulkFill().Show()));
            var tab = new RibbonTab { Label = "DocFiller" };
            tab.Groups.Add(group);
            Tabs.Add(tab);
        }

        /// <summary>
        /// Gives every button the large size and attaches its click handler before the button is
        /// returned and added to the group.
        /// </summary>
        private static RibbonButton Button(string label, System.EventHandler<RibbonControlEventArgs> click)
        {
            var button = new RibbonButton { Label = label, ControlSize = RibbonControlSize.RibbonControlSizeLarge };
            button.Click += click;
            return button;
        }
    }
}
