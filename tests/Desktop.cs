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

        /// <summary>Runs <paramref name="action"/>, closing each modal message box it opens; returns its result.</summary>
        public static T Answering<T>(Func<T> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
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
    }
}
