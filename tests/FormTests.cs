/*
 * Drives the Input dialog and the results window from a second thread through Ui.Drive, while the
 * test thread runs the form's message loop. The tests check the arguments the dialog builds,
 * refused expressions, Main's handling of a bad expression, a cancelled folder browser, and the
 * results window's progress, opening and stopping. Raise calls protected event methods by
 * reflection, and WaitUntil polls without failing, so the asserts that follow report any timeout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VelteNix.Tests
{
    /// <summary>
    /// The Input dialog and the results window, shown and driven as a user would.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Shows the dialog as Program does for "/we folder" while drive runs on another thread.
        /// </summary>
        static DialogResult ShowInput(Input input, Action<Input> drive)
        {
            input.StartPath = "/we/folder";
            DialogResult result = DialogResult.None;
            // ShowDialog blocks this thread until the driver closes the dialog, so the result is
            // captured inside the lambda.
            Ui.Drive<Input>(() => result = input.ShowDialog(), drive);
            return result;
        }

        [Fact]
        public void DialogGivesArgumentsForItsFieldsAndFolder()
        {
            using (Input input = new Input())
            {
                DialogResult result = ShowInput(input, i => {
                    Ui.On(i, () => {
                        // The surrounding spaces are trimmed, so the expression argument comes out
                        // as hel+o.
                        Ui.Find<TextBox>(i, "txtRegex").Text = " hel+o ";
                        Ui.Find<CheckBox>(i, "cbr").Checked = true;
                        Ui.Find<CheckBox>(i, "cbv").Checked = true;
                        Ui.Find<CheckBox>(i, "cbp").Checked = true;
                        Ui.Find<Button>(i, "btnOK").PerformClick();
                    });
                });

                Assert.Equal(DialogResult.OK, result);
                // The flags come before the expression and folder, in this order. The last
                // argument is a file pattern the dialog adds itself, because the test never sets
                // one.
                Assert.Equal(new[] { "-r", "-v", "-p", "hel+o", "/we/folder", "*\\..*" }, input.Args);
            }
        }

        [Fact]
        public void BlankOrInvalidExpressionIsRefusedWithAMessage()
        {
            // One expression is blank once trimmed, and the other cannot be parsed as a regular
            // expression.
            foreach (string expression in new[] { "  ", "(" })
            {
                using (Input input = new Input())
                {
                    DialogResult result = ShowInput(input, i => {
                        Ui.On(i, () => Ui.Find<TextBox>(i, "txtRegex").Text = expression);
                        // BeginInvoke is used instead of Ui.On because clicking OK opens a modal
                        // message box. Invoke would block this thread until that box closed, and
                        // the box could then never be closed.
                        i.BeginInvoke(new MethodInvoker(() => Ui.Find<Button>(i, "btnOK").PerformClick()));
                        Ui.CloseMessageBox();
                    });

                    // A refused expression leaves the dialog with Retry and no arguments.
                    Assert.Equal(DialogResult.Retry, result);
                    Assert.Null(input.Args);
                }
            }
        }

        [Fact]
        public void InvalidExpressionOnTheCommandLineIsReportedAndNothingIsSearched()
        {
            string file = Path.Combine(Ui.MakeFolder(), "a.txt");
            Exception failure = null;
            // Two boxes echo the arguments, the third reports the expression.
            Thread closer = new Thread(() => {
                try
                {
                    Form box = null;
                    // Passing the previous box as other keeps WaitFor from returning a box that is
                    // still closing.
                    for (int x = 0; x < 3; x++)
                    {
                        box = Ui.WaitFor<Form>("MessageBoxForm", box);
                        box.Invoke(new MethodInvoker(box.Close));
                    }
                }
                catch (Exception e) { failure = e; }
            });
            // As a background thread, a closer stuck waiting cannot keep the test process alive.
            closer.IsBackground = true;
            closer.Start();
            // Main is private and static, so it is reached by reflection. It runs on this thread
            // and returns only after all three boxes have been closed.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new[] { "(", file } });
            // An exception on the closer thread would not fail the test by itself, so it is stored
            // and checked here.
            closer.Join();

            Assert.Null(failure);
            // No OutPutForm means no search window was opened for the bad expression.
            Assert.Empty(Application.OpenForms.OfType<OutPutForm>());
        }

        [Fact]
        public void CancelledFolderBrowserKeepsThePath()
        {
            using (Input input = new Input())
            {
                ShowInput(input, i => {
                    // btnDir opens a modal folder browser, so the click is queued instead of
                    // invoked.
                    i.BeginInvoke(new MethodInvoker(() => Ui.Find<Button>(i, "btnDir").PerformClick()));
                    // Any visible form other than the dialog itself is taken to be the browser.
                    Form browser = Ui.WaitFor<Form>(null, i);
                    Ui.On(browser, browser.Close);
                    Ui.On(i, i.Close);
                });

                Assert.Equal("/we/folder", input.StartPath);
            }
        }

        /// <summary>
        /// Runs the results window as Program does while drive runs on another thread.
        /// </summary>
        static void RunResults(DirectoryList dl, Action<OutPutForm> drive)
        {
            Ui.Drive<OutPutForm>(() => Application.Run(new OutPutForm(dl)), drive);
        }

        static void Raise(Control c, string onEvent, EventArgs e)
        {
            // OnDoubleClick and OnKeyUp are protected members of Control, so reflection calls them
            // to stand in for real mouse and keyboard input.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static void WaitUntil(Func<bool> done)
        {
            // Polls at most 1000 times at 20 ms each, about 20 seconds, and returns quietly when
            // time runs out.
            for (int x = 0; x < 1000 && !done(); x++)
                Thread.Sleep(20);
        }

        [Fact]
        public void ResultsWindowShowsProgressAndOpensAResultOnDoubleClickOrEnter()
        {
            string dir = Ui.MakeFolder();
            foreach (string name in new[] { "one.sh", "two.sh" })
            {
                // Each script touches a file named after itself plus .opened, so opening a result
                // leaves a marker that can be checked.
                File.WriteAllText(Path.Combine(dir, name), "#!/bin/sh\ntouch \"$0.opened\"\n");
                // The scripts are made executable so that opening them runs them.
                Process.Start("chmod", "+x " + Path.Combine(dir, name)).WaitForExit();
            }
            DirectoryList dl = new DirectoryList(new Regex("touch"), dir, "*.sh", false, false, false, false);
            string[] paths = new string[2];
            int count = 0, progress = 0, maximum = -1;
            string searched = null;

            RunResults(dl, form => {
                // Closes the finished-search message box.
                Ui.CloseMessageBox();
                ListBox results = Ui.Find<ListBox>(form, "lbResults");
                Button stop = Ui.Find<Button>(form, "btnStop");
                // The Stop button being disabled is taken as the end of the search.
                WaitUntil(() => (bool)form.Invoke(new Func<bool>(() => !stop.Enabled)));
                Ui.On(form, () => {
                    count = results.Items.Count;
                    searched = Ui.Find<Label>(form, "lblFS").Text;
                    progress = Ui.Find<ProgressBar>(form, "pbGrep").Value;
                    maximum = Ui.Find<ProgressBar>(form, "pbGrep").Maximum;
                    for (int x = 0; x < count; x++)
                    {
                        // The paths are recorded so the marker files can be checked after the form
                        // closes.
                        paths[x] = ((IResultInfo)results.Items[x]).Path;
                        results.ClearSelected();
                        results.SelectedIndex = x;
                        // The first result is opened by double-click and the second by Enter, so
                        // each way of opening is tested.
                        if (x == 0) Raise(results, "OnDoubleClick", EventArgs.Empty);
                        else Raise(results, "OnKeyUp", new KeyEventArgs(Keys.Return));
                    }
                });
                WaitUntil(() => File.Exists(paths[0] + ".opened") && File.Exists(paths[1] + ".opened"));
                Ui.On(form, form.Close);
            });

            Assert.Equal(2, count);
            Assert.Equal("Files Searched: 2", searched);
            // A full progress bar has its value equal to its maximum.
            Assert.Equal(maximum, progress);
            Assert.True(File.Exists(paths[0] + ".opened"), "double-click opens the result");
            Assert.True(File.Exists(paths[1] + ".opened"), "Enter opens the result");
        }

        [Fact]
        public void StopOrClosingEndsTheSearch()
        {
            string dir = Ui.MakeFolder();
            // Forty folders, each holding one matching file, make the search long enough to
            // interrupt.
            for (int x = 0; x < 40; x++)
            {
                Directory.CreateDirectory(Path.Combine(dir, "d" + x));
                File.WriteAllText(Path.Combine(dir, "d" + x, "f.txt"), "hello\n");
            }
            // The first pass stops with the button and then closes the window, and the second pass
            // closes the window directly.
            foreach (bool close in new[] { false, true })
            {
                DirectoryList dl = new DirectoryList(new Regex("hello"), dir, "*.txt", true, false, false, false);
                RunResults(dl, form => {
                    // Waits until FinishedSearching reads false before interrupting.
                    WaitUntil(() => !dl.FinishedSearching);
                    if (close) Ui.On(form, form.Close);
                    else Ui.On(form, Ui.Find<Button>(form, "btnStop").PerformClick);
                    // Either way of ending the search shows a message box, which must be closed
                    // before the window can finish.
                    Ui.CloseMessageBox();
                    if (!close) Ui.On(form, form.Close);
                });

                Assert.True(dl.FinishedSearching);
                // Fewer than half of the 40 files being searched shows the search ended early.
                Assert.True(dl.FilesSearched < 20, dl.FilesSearched + " files searched after the stop");
            }
        }
    }
}
