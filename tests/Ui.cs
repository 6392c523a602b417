using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelteNix.Tests
{
    /// <summary>
    /// Helpers for driving the program's forms under Xvfb from the test thread.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Waits up to 20 seconds for an open form of type T.
        /// </summary>
        public static T WaitFor<T>(string typeName = null, Form other = null) where T : Form
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < until)
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is T && f != other && f.Visible && (typeName == null || f.GetType().Name == typeName))
                        return (T)f;
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("no " + (typeName ?? typeof(T).Name) + " opened");
        }

        /// <summary>
        /// Waits for a message box (Mono shows it as a form of its own) and closes it.
        /// </summary>
        public static void CloseMessageBox()
        {
            Form box = WaitFor<Form>("MessageBoxForm");
            box.Invoke(new MethodInvoker(box.Close));
        }

        /// <summary>
        /// Runs the search as the results window does and waits for its "Finished Searching!" box.
        /// </summary>
        public static List<IResultInfo> Search(DirectoryList dl)
        {
            dl.StartGrep();
            CloseMessageBox();
            return dl.Results;
        }

        /// <summary>
        /// Runs show on this thread while drive works the form it opens from another thread; a
        /// failure in drive closes that form and fails the test.
        /// </summary>
        public static void Drive<T>(Action show, Action<T> drive) where T : Form
        {
            Exception failure = null;
            Thread driver = new Thread(() => {
                T form = null;
                try
                {
                    form = WaitFor<T>();
                    drive(form);
                }
                catch (Exception e)
                {
                    failure = e;
                    if (form != null) form.BeginInvoke(new MethodInvoker(form.Close));
                }
            });
            driver.Start();
            show();
            driver.Join();
            if (failure != null) throw new Exception("driving " + typeof(T).Name + " failed", failure);
        }

        public static void On(Control c, Action a)
        {
            c.Invoke(a);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A new folder holding a.txt (hits on lines 1 and 3), c.log and sub/b.txt.
        /// </summary>
        public static string MakeFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "veltenix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.txt"), "hello world\nnothing here\nHELLO again\n");
            File.WriteAllText(Path.Combine(dir, "c.log"), "hello log\n");
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "say hello\n");
            return dir;
        }
    }
}
