/*
 * Shows a small modeless window with a bar and a task label. Callers create it with the number of
 * tasks, call TaskStart once per task, then call Finish to close it. The window has no control
 * box, so only Finish closes it.
 */
using System.Windows.Forms;

namespace MS.ProgressBar
{
    /// <summary>
    /// Окно хода работы: заголовок, полоса до count и текущая задача
    /// </summary>
    public class Progress
    {
        private readonly Form form;
        private readonly System.Windows.Forms.ProgressBar bar;
        private readonly Label task;

        public Progress(string title, int count)
        {
            bar = new System.Windows.Forms.ProgressBar { Dock = DockStyle.Top, Maximum = count };
            task = new Label { Dock = DockStyle.Top };
            form = new Form
            {
                Text = title,
                ClientSize = new System.Drawing.Size(360, 60),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                ControlBox = false
            };
            form.Controls.Add(task);
            form.Controls.Add(bar);
            form.Show();
        }

        /// <summary>
        /// Начало следующей задачи
        /// </summary>
        public void TaskStart(string text)
        {
            // Keeps Value within Maximum when TaskStart is called more times than count; setting a
            // value past Maximum would throw.
            if (bar.Value < bar.Maximum)
            {
                bar.Value++;
            }
            task.Text = text;
            // Lets the window repaint while the caller's loop keeps the UI thread busy.
            Application.DoEvents();
        }

        public void Finish()
        {
            form.Close();
        }
    }
}
