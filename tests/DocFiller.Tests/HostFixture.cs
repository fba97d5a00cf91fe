using ExcelHost;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DocFiller.Tests
{
    /// <summary>
    /// The example host with the add-in started in it, and what a user does in its dialogs.
    /// </summary>
    internal static class Host
    {
        /// <summary>Starts the host on this thread, with the message loop's synchronization context.</summary>
        public static HostWindow Start()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            return new HostWindow();
        }

        public static T Get<T>(object form, string field)
            => (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        public static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

        /// <summary>Pumps the window messages until the condition holds or five seconds pass.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
        }

        /// <summary>Runs the action, closes the message box it shows, and gives that box's caption.</summary>
        public static string CloseMessageBox(Action action)
        {
            string caption = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            timer.Start();
            action();
            WaitFor(() => caption != null);
            timer.Stop();
            return caption;
        }
    }
}
