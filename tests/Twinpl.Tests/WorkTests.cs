/*
 * Saves work to a chosen file, starts anew and opens it again, all through the program's file
 * dialogs and message boxes. A work file is plain lines: the left pane's folder first, then one
 * folder per tab. ChooseFile answers each file dialog as a user would.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Twinpl.Tests
{
    public class WorkTests
    {
        /// <summary>
        /// Types a file name into an open or save dialog and presses its button.
        /// </summary>
        private static void ChooseFile(Form dialog, string path)
        {
            // The shown form keeps the file dialog in its "owner" field; the name goes into its
            // file name box and its open/save button is pressed.
            var fileDialog = AppDriver.Field(dialog, "owner");
            ((ComboBox)AppDriver.Field(fileDialog, "fileNameComboBox")).Text = path;
            ((Button)AppDriver.Field(fileDialog, "openSaveButton")).PerformClick();
        }

        [Fact]
        public void Work_is_saved_to_a_chosen_file_started_anew_and_opened_again()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string one = temp.Folder("one");
                string two = temp.Folder("two");
                string work = Path.Combine(temp.Path, "work.twnpl");
                AppDriver.Run(app =>
                {
                    app.Go(1, left);
                    app.Go(2, one);
                    app.Click("btnTabAdd");
                    app.Go(2, two);
                    Assert.True(app.WithDialog(() => app.Click("btnSave"), dialog => ChooseFile(dialog, work)));
                    // Saving writes the left folder and then each tab's folder in tab order.
                    Assert.Equal(new[] { left, one, two }, File.ReadAllLines(work));

                    // New asks for confirmation first; Cancel leaves both tabs in place.
                    Assert.Equal("現在の画面を初期化します。よろしいですか？",
                        app.MessageBoxText(() => app.Click("btnNewFile"), DialogResult.Cancel));
                    Assert.Equal(2, app.Browsers.Count);
                    // OK resets the left pane and leaves a single desktop tab.
                    app.MessageBoxText(() => app.Click("btnNewFile"), DialogResult.OK);
                    Assert.Equal(AppDriver.DesktopPath, AppDriver.PathOf(app.Left));
                    Assert.Equal(AppDriver.DesktopPath, AppDriver.PathOf(app.Browsers.Single()));

                    Assert.True(app.WithDialog(() => app.Click("btnFileOpen"), dialog => ChooseFile(dialog, work)));
                    Assert.Equal(left, AppDriver.PathOf(app.Left));
                    Assert.Equal(new[] { one, two }, app.Browsers.Select(AppDriver.PathOf));
                    // Tab names come from the folder names.
                    Assert.Equal(new[] { "一覧", "one", "two" }, app.TabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
                });
            }
        }

        [Fact]
        public void A_work_naming_a_removed_folder_opens_up_to_it_and_its_empty_tab_breaks_nothing()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string one = temp.Folder("one");
                temp.File("left/a.txt");
                // The third line names a folder that was never created, and the last line would be
                // a further tab after it.
                string work = temp.File("work.twnpl", left + "\n" + one + "\n" + Path.Combine(temp.Path, "gone") + "\n" + left + "\n");
                AppDriver.Run(app =>
                {
                    string message = null;
                    // The box shown while opening gets its text recorded and is dismissed with OK.
                    Assert.True(app.WithDialog(() => app.Click("btnFileOpen"), dialog => ChooseFile(dialog, work), box =>
                    {
                        message = (string)AppDriver.Field(box, "msgbox_text");
                        box.DialogResult = DialogResult.OK;
                    }));
                    Assert.Equal("指定されたフォルダが存在しません。", message);
                    // Loading ends at the missing folder: one is the first tab and the second tab
                    // has an empty path, so the last left line is never loaded.
                    Assert.Equal(one, AppDriver.PathOf(app.Browsers[0]));
                    Assert.Equal(2, app.Browsers.Count);

                    AppDriver.Select(app.Left, "a.txt");
                    app.Click("tsbCopy");
                    // Copying a.txt with the empty tab present must not put anything into folder
                    // one.
                    Assert.Empty(Directory.GetFiles(one));
                    app.Click("tsbFolderList");
                    // The list view shows the empty tab as a row with an empty path.
                    Assert.Equal(new[] { one, "" }, app.FolderList.Items.Cast<ListViewItem>().Select(row => row.SubItems[1].Text));
                });
            }
        }
    }
}
