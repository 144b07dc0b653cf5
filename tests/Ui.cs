using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvaluationPlatform.Tests
{
    /// <summary>
    /// Drives the program as a user would: one UI thread a test (My.Forms keeps one form set a
    /// thread), the main window started from the sample folder, and modal windows answered.
    /// </summary>
    static class Ui
    {
        public static readonly string Sample = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "sample"));

        static Ui()
        {
            // Mono's file dialog opens in the folder it remembers in ~/.mono/mwf_config and hangs
            // when that folder is gone (an earlier run's clone or temp folder): start without it.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
        }

        /// <summary>
        /// Runs body on a fresh STA thread and rethrows what it threw.
        /// </summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Starts the main window as MyApplication does, in folder (the sample by default): Load
        /// builds the screen from the folder's .cpmu.
        /// </summary>
        public static FRMACT Start(string folder = null)
        {
            Directory.SetCurrentDirectory(folder ?? Sample);
            FRMACT form = WindowsApplication1.My.MyProject.Forms.FRMACT;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The chip stand-in behind the dongle that the started program found.
        /// </summary>
        public static CUSB Chip => Mfunction.USBDEVICE;

        /// <summary>
        /// Answers the next window that opens (a message box or a dialog) with act, then returns;
        /// the caption of each window answered is added to the returned list.
        /// </summary>
        public static List<string> Answer(Action<Form> act)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var captions = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !seen.Contains(x) && x.Visible && x.Modal);
                if (f == null) return;
                timer.Stop();
                timer.Dispose();
                captions.Add(f.Text);
                act(f);
            };
            timer.Start();
            return captions;
        }

        /// <summary>
        /// Clicks the button with that text on a window, as a user answers a message box.
        /// </summary>
        public static void Click(Form f, string text)
        {
            All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }
    }
}
