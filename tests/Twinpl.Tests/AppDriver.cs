/*
 * Runs each test on a UI thread of its own and drives MainForm through its fields and methods by
 * reflection. Run starts an STA thread, shows the form and pumps messages until Shown has fired,
 * then runs the test. A one-second timer on that thread closes and records any dialog the test is
 * not answering, and Run then fails the test. WithDialog and MessageBoxText answer the dialogs an
 * action opens from a faster timer; both timers tick inside the modal loop a dialog runs.
 * TempFolder gives each test a uniquely named folder under the temp path and deletes it with
 * everything in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Controls.WindowsForms;
using Xunit;

namespace Twinpl.Tests
{
    /// <summary>
    /// Starts MainForm as Program does, on a UI thread of its own, and reaches its controls and
    /// handlers by reflection. Under the test host the first command-line argument is no work file,
    /// so the form starts at the Desktop folder.
    /// </summary>
    internal sealed class AppDriver
    {
        /// <summary>
        /// Lets one lookup find a member whatever its access and whether or not it is static.
        /// </summary>
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public readonly MainForm Form;

        /// <summary>
        /// True while WithDialog runs, so the guard leaves the dialogs it expects to its answers.
        /// </summary>
        private bool answering;
        /// <summary>
        /// Texts of the dialogs the guard closed; Run asserts this is empty after the test.
        /// </summary>
        private readonly List<string> unexpectedDialogs = new List<string>();

        /// <summary>
        /// Runs a test against a newly started form. A dialog that the test does not answer is
        /// closed and fails the test, so that a test never hangs on one.
        /// </summary>
        public static void Run(Action<AppDriver> test)
        {
            Exception error = null;
            // Windows Forms needs a single-threaded apartment; Join below blocks the test's own
            // thread until the form is closed and disposed.
            var thread = new Thread(() =>
            {
                var form = new MainForm();
                AppDriver app = null;
                // A Windows Forms timer ticks on this thread whenever messages are pumped, also
                // inside a modal dialog's own loop, so it can close a dialog that blocks the test.
                using (var guard = new System.Windows.Forms.Timer { Interval = 1000 })
                {
                    try
                    {
                        app = new AppDriver(form);
                        guard.Tick += (s, e) => app.CloseUnexpectedDialog();
                        guard.Start();
                        test(app);
                        Assert.Empty(app.unexpectedDialogs);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        // Stopping the guard first keeps it from ticking while the form closes;
                        // the form is closed and disposed whether the test passed or not.
                        guard.Stop();
                        form.Close();
                        form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                // Rethrows on the calling thread with the original stack trace, so xUnit reports
                // the assertion that failed.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private AppDriver(MainForm form)
        {
            Form = form;
            // Shown fires only once the form is displayed and messages are processed, so pumping
            // until then lets the form's own Shown work run before the test acts.
            bool shown = false;
            form.Shown += (s, e) => shown = true;
            form.Show();
            PumpUntil(() => shown);
        }

        private Form OpenDialog()
        {
            // Any visible form other than the main one counts as the dialog; with several open,
            // the first in Application.OpenForms is taken.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible);
        }

        private void CloseUnexpectedDialog()
        {
            var dialog = OpenDialog();
            if (dialog != null && !answering)
            {
                // A message box is recorded by its msgbox_text field when its type has one; any
                // other dialog by its title.
                var text = dialog.GetType().GetField("msgbox_text", Members);
                unexpectedDialogs.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
                // Setting DialogResult closes a modal form and returns control to the code that
                // showed it.
                dialog.DialogResult = DialogResult.Cancel;
            }
        }

        public static string DesktopPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); }
        }

        public static object Field(object owner, string name)
        {
            var type = owner.GetType();
            // GetField does not return private fields declared on a base type, so the lookup
            // climbs the hierarchy; a name no type declares ends with a null type and a
            // NullReferenceException.
            while (type.GetField(name, Members) == null)
            {
                type = type.BaseType;
            }
            return type.GetField(name, Members).GetValue(owner);
        }

        public T Get<T>(string name)
        {
            return (T)Field(Form, name);
        }

        public object Call(string name, params object[] args)
        {
            try
            {
                return typeof(MainForm).GetMethod(name, Members).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so the test sees the method's own exception and
                // stack trace.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public void Click(string name)
        {
            var control = Field(Form, name);
            // The field must be a Button or a ToolStripItem; any other type fails the cast.
            var button = control as Button;
            if (button != null)
            {
                button.PerformClick();
            }
            else
            {
                ((ToolStripItem)control).PerformClick();
            }
            // Lets messages queued by the click, such as work posted with BeginInvoke, run before
            // the test checks.
            Application.DoEvents();
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        /// <summary>
        /// Types a path into the left (1) or the tab's (2) path box and presses its Go button.
        /// </summary>
        public void Go(int side, string path)
        {
            // Side 2 builds the names tbPath2 and btnFolderGo2.
            Type("tbPath" + side, path);
            Click("btnFolderGo" + side);
        }

        public static void SelectRow(ListView list, int index)
        {
            foreach (ListViewItem row in list.Items)
            {
                // Selects only the row at the index; -1 or an index past the end leaves no row
                // selected.
                row.Selected = row.Index == index;
            }
        }

        public ExplorerBrowser Left
        {
            get { return Get<ExplorerBrowser>("explorerBrowser1"); }
        }

        public List<ExplorerBrowser> Browsers
        {
            get { return Get<List<ExplorerBrowser>>("ExplorerList"); }
        }

        public TabControl TabControl
        {
            get { return Get<TabControl>("tcTargetFolders"); }
        }

        public ListView FolderList
        {
            get { return Get<ListView>("lvFolderList"); }
        }

        public string Status
        {
            get { return Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text; }
        }

        public static string PathOf(ExplorerBrowser exp)
        {
            // A browser that has never navigated has a null CurrentLocation, and this then throws.
            return exp.NavigationLog.CurrentLocation.ParsingName;
        }

        /// <summary>
        /// The rows that a browser lists, as the user sees them.
        /// </summary>
        public static ListView ItemsOf(ExplorerBrowser exp)
        {
            return exp.Controls.OfType<ListView>().Single();
        }

        public static void Select(ExplorerBrowser exp, params string[] names)
        {
            foreach (ListViewItem row in ItemsOf(exp).Items)
            {
                // Matches on the first column, the item name; calling it with no names clears the
                // selection.
                row.Selected = names.Contains(row.Text);
            }
        }

        public static bool Lists(ExplorerBrowser exp, string name)
        {
            return ItemsOf(exp).Items.Cast<ListViewItem>().Any(row => row.Text == name);
        }

        public static void PumpUntil(Func<bool> done, int milliseconds = 10000)
        {
            // Polls every 10 ms while pumping messages, so watcher changes posted with BeginInvoke
            // get to run; past the limit, 10 s by default, it throws instead of hanging.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The form did not reach the awaited state.");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action that opens modal dialogs one after another and answers each in turn once
        /// it shows; tells whether all were shown.
        /// </summary>
        public bool WithDialog(Action action, params Action<Form>[] answers)
        {
            // With two answers, the first tick that finds a dialog calls answers[0]; that form is
            // skipped while still closing because it equals last, and the next new one gets
            // answers[1], so answered is 2 and the result true.
            int answered = 0;
            Form last = null;
            answering = true;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = OpenDialog();
                    if (dialog != null && dialog != last && answered < answers.Length)
                    {
                        last = dialog;
                        answers[answered++](dialog);
                    }
                };
                timer.Start();
                // The action blocks inside each modal loop, and the timer ticks there; an action
                // that shows no dialog leaves answered at 0.
                action();
            }
            answering = false;
            return answered == answers.Length;
        }

        /// <summary>
        /// Runs an action and answers the message box it shows; returns the box's text, or null
        /// when none was shown.
        /// </summary>
        public string MessageBoxText(Action action, DialogResult answer = DialogResult.OK)
        {
            string text = null;
            WithDialog(action, box =>
            {
                // Reads the body through the box's msgbox_text field and closes it with the given
                // answer; text stays null when no box showed.
                text = (string)Field(box, "msgbox_text");
                box.DialogResult = answer;
            });
            return text;
        }
    }

    /// <summary>
    /// A temporary folder that the test makes and removes.
    /// </summary>
    internal sealed class TempFolder : IDisposable
    {
        /// <summary>
        /// The GUID in N format, 32 hex digits with no dashes, makes the name unique per instance.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "twinpl-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string Folder(string name)
        {
            // Creates missing parents too and returns the full path, also when the folder exists
            // already.
            return Directory.CreateDirectory(System.IO.Path.Combine(Path, name)).FullName;
        }

        public string File(string relativePath, string text = "data")
        {
            // The parent folder must already exist, and an existing file is overwritten.
            string path = System.IO.Path.Combine(Path, relativePath);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            // Deletes recursively, so everything a test made inside goes with it.
            Directory.Delete(Path, true);
        }
    }
}
