using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Controls.WindowsForms;

namespace Twinpl.Tests
{
    /// <summary>
    /// The entry point of this assembly, for StartTests: started as a process of its own with the
    /// program's own command line (an optional work file), it runs Program.Main. Once the main window
    /// has been shown, it prints what the window shows, gives it the client size named by a second
    /// argument, if any, and closes it as the user would.
    /// </summary>
    internal static class StartProbe
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                var status = form == null ? null : (ToolStripStatusLabel)AppDriver.Field(form, "toolStripStatusLabel1");
                if (status == null || !status.Text.EndsWith(MainForm.AppVersion))
                {
                    return;
                }
                timer.Stop();
                Console.WriteLine("status=" + status.Text);
                Console.WriteLine("left=" + AppDriver.PathOf((ExplorerBrowser)AppDriver.Field(form, "explorerBrowser1")));
                var tabs = (TabControl)AppDriver.Field(form, "tcTargetFolders");
                var browsers = (System.Collections.Generic.List<ExplorerBrowser>)AppDriver.Field(form, "ExplorerList");
                for (int i = 0; i < browsers.Count; i++)
                {
                    Console.WriteLine("tab=" + tabs.TabPages[i + 1].Text + "|" + AppDriver.PathOf(browsers[i]));
                }
                Console.WriteLine("size=" + form.ClientSize.Width + "," + form.ClientSize.Height);
                if (args.Length >= 2)
                {
                    var size = args[1].Split(',');
                    form.ClientSize = new Size(int.Parse(size[0]), int.Parse(size[1]));
                }
                form.Close();
            };
            timer.Start();
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}
