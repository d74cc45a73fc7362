using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>The desktop around a program: what stubs/xdg-open is given, and answering its message boxes.</summary>
    internal static class Desktop
    {
        /// <summary>Returns a fresh log of what stubs/xdg-open (first on PATH, see test.sh) is given.</summary>
        public static string Record()
        {
            string log = Path.GetTempFileName();
            File.Delete(log);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            return log;
        }

        public static string[] Wait(string log, int lines)
        {
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < lines); i++)
                Thread.Sleep(50);
            return File.ReadAllLines(log);
        }

        /// <summary>Runs <paramref name="action"/>, closing each modal form it opens that <paramref name="answer"/> does not answer; returns its result.</summary>
        public static T Answering<T>(Func<T> action, Func<Form, bool> answer = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    if (answer == null || !answer(form))
                        form.Close();
            };
            timer.Start();
            try
            {
                return action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Another start of <paramref name="program"/> while <paramref name="form"/> runs out of
        /// sight with its <paramref name="filter"/>, as the start joins them; true once the second
        /// start has ended and the message loop has brought the window back to normal.
        /// </summary>
        public static bool AnotherStart(string program, Form form, IMessageFilter filter)
        {
            Application.AddMessageFilter(filter);
            try
            {
                Module1.ListenForNextInstance(program, form);
                // Plain Xvfb has no window manager to minimize a window: hidden stands in for it.
                form.Hide();
                if (!Module1.NotifyRunningInstance(program))
                    return false;
                for (int i = 0; i < 100 && !form.Visible; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                return form.Visible && form.WindowState == FormWindowState.Normal;
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
                Module1.g_bDoShowNormal = false;
            }
        }

        /// <summary>
        /// Runs <paramref name="action"/>, typing one answer into each input dialog it opens (OK),
        /// in order, and closing each message box; returns its result.
        /// </summary>
        public static T Typing<T>(Func<T> action, params string[] answers)
        {
            var queue = new System.Collections.Generic.Queue<string>(answers);
            return Answering(() => action(), form =>
            {
                var input = form.Controls.OfType<TextBox>().FirstOrDefault();
                if (input == null || queue.Count == 0)
                    return false;
                input.Text = queue.Dequeue();
                ((Button)form.AcceptButton).PerformClick();
                return true;
            });
        }
    }
}
