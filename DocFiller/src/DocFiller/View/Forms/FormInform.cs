/*
 * Shows a fixed window describing the bracketed placeholders a file-name mask may contain and how
 * a slash makes a subfolder. It uses the parameterless base constructor, so it has no "?" button
 * and F1 opens nothing.
 */
using System.Windows.Forms;

namespace DocFiller.View.Forms
{
    /// <summary>
    /// Подсказка к маске имени файла: что заменяет FillMask
    /// </summary>
    public class FormInform : FormBase
    {
        public FormInform()
        {
            Text = "Маска имени файла";
            ClientSize = new System.Drawing.Size(420, 260);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = "[Имя поля] — значение столбца с этим заголовком\r\n" +
                    "[Дата] — дата (дд.ММ.гггг)\r\n[День], [Месяц], [Год] — части даты\r\n" +
                    "[Время] — время (ЧЧ-мм)\r\n[Часы], [Минуты], [Секунды] — части времени\r\n" +
                    "/ или \\ — папка внутри папки сохранения\r\n\r\n" +
                    "Пример: [Имя]_[Год] даёт Иванов_2024"
            });
        }
    }
}
