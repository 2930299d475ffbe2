/*
 * Starts the program as a separate mono process through StartProbe and checks what its window
 * showed, read back as "key=value" lines. The cases cover a start with no saved work, a work file
 * given as an argument versus the work saved beside the exe, and saving on close. Every test reads
 * or writes the same default.twnpl beside the exe, so each one deletes or rewrites it before
 * starting.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Twinpl.Tests
{
    public class StartTests
    {
        private static readonly string ExeFolder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
        private static readonly string DefaultWork = Path.Combine(ExeFolder, "default.twnpl");

        /// <summary>
        /// Starts the program in a process of its own (StartProbe) and returns what its window
        /// showed, one "key=value" line each.
        /// </summary>
        private static string[] Start(string arguments = "")
        {
            // The text after the quoted probe path becomes StartProbe's arguments: first an
            // optional work file, then an optional "W,H" client size that the probe applies just
            // before closing.
            var info = new ProcessStartInfo("mono", "\"" + typeof(StartProbe).Assembly.Location + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(info))
            {
                // Output is read asynchronously before waiting, so a child that fills the pipe
                // cannot block the wait.
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    Assert.Fail("the program did not close");
                }
                // Splitting on '\n' and trimming '\r' accepts either line ending, and lines
                // without '=' are dropped as stray output.
                return output.Result.Split('\n').Select(line => line.TrimEnd('\r')).Where(line => line.Contains("=")).ToArray();
            }
        }

        [Fact]
        public void Without_saved_work_left_and_one_tab_show_the_desktop()
        {
            // With no default.twnpl, startup falls back to the desktop.
            File.Delete(DefaultWork);
            string desktop = AppDriver.DesktopPath;
            // Take(3) keeps the status, left and single tab lines and drops the size line.
            Assert.Equal(new[] { "status=Ver 1.0", "left=" + desktop, "tab=" + Path.GetFileName(desktop) + "|" + desktop },
                Start().Take(3).ToArray());
        }

        [Fact]
        public void Work_file_argument_is_loaded_else_the_work_saved_beside_the_exe()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string one = temp.Folder("one");
                string two = temp.Folder("two");
                string work = temp.File("work.twnpl", left + "\n" + one + "\n" + two + "\n");
                // The saved default names two as the left folder and left as its only tab, so an
                // argument-free start must show left=two and one tab named "left".
                File.WriteAllLines(DefaultWork, new[] { two, left });

                Assert.Equal(new[] { "left=" + two, "tab=left|" + left }, Start().Skip(1).Take(2).ToArray());
                Assert.Equal(new[] { "left=" + left, "tab=one|" + one, "tab=two|" + two },
                    Start("\"" + work + "\"").Skip(1).Take(3).ToArray());
            }
        }

        [Fact]
        public void Closing_saves_the_work_and_the_window_size_for_the_next_start()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string tab = temp.Folder("tab");
                string work = temp.File("work.twnpl", left + "\n" + tab + "\n");

                // The probe applies 640,400 and then closes the window, which writes the loaded
                // work into default.twnpl.
                Start("\"" + work + "\" 640,400");
                Assert.Equal(new[] { left, tab }, File.ReadAllLines(DefaultWork));
                // No Take here: the next start must print exactly these three lines after status,
                // so the saved size is restored too.
                Assert.Equal(new[] { "left=" + left, "tab=tab|" + tab, "size=640,400" }, Start().Skip(1).ToArray());
            }
        }
    }
}
