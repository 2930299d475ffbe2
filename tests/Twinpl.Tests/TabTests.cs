/*
 * Drives MainForm in-process through AppDriver.Run to check tab handling. Tab 0 is the list tab
 * and folder tabs follow it, so Browsers[i] belongs to TabPages[i + 1]. At any time only the
 * selected folder tab's browser is visible. The first test adds, switches and closes tabs down to
 * the last one. The second moves, closes and opens tabs from rows of the list view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Twinpl.Tests
{
    public class TabTests
    {
        [Fact]
        public void Tabs_are_added_switched_and_closed_but_the_last_folder_tab_stays()
        {
            using (var temp = new TempFolder())
            {
                string a = temp.Folder("a");
                string b = temp.Folder("b");
                AppDriver.Run(app =>
                {
                    // Go(2, …) sets the folder of the selected tab; here that is the first folder
                    // tab.
                    app.Go(2, a);
                    app.Click("btnTabAdd");
                    app.Click("btnTabAdd");
                    // Two adds give the list tab plus three folder tabs, the newest is selected,
                    // and it opens on the desktop.
                    Assert.Equal(4, app.TabControl.TabCount);
                    Assert.Equal(3, app.TabControl.SelectedIndex);
                    Assert.Equal(AppDriver.DesktopPath, AppDriver.PathOf(app.Browsers[2]));
                    app.Go(2, b);

                    // Switching back to the first folder tab shows its path in tbPath2 and only
                    // its browser.
                    app.TabControl.SelectedIndex = 1;
                    Assert.Equal(a, app.Get<TextBox>("tbPath2").Text);
                    Assert.Equal(new[] { true, false, false }, app.Browsers.Select(exp => exp.Visible));

                    // Closing tab 1 removes folder a, and the selection stays at index 1, which is
                    // now the Desktop tab.
                    app.Click("btnTabClose");
                    Assert.Equal(new[] { "一覧", "Desktop", "b" }, app.TabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
                    Assert.Equal(1, app.TabControl.SelectedIndex);
                    Assert.Equal(new[] { true, false }, app.Browsers.Select(exp => exp.Visible));
                    app.TabControl.SelectedIndex = 2;
                    app.Click("btnTabClose");
                    Assert.Equal(AppDriver.DesktopPath, AppDriver.PathOf(app.Browsers.Single()));
                    Assert.True(app.Browsers[0].Visible);
                    // Closing the only folder tab left does nothing: the list tab and that one tab
                    // remain.
                    app.Click("btnTabClose");
                    Assert.Equal(2, app.TabControl.TabCount);
                });
            }
        }

        [Fact]
        public void List_tab_rows_move_close_and_open_their_tabs()
        {
            using (var temp = new TempFolder())
            {
                string[] folders = { temp.Folder("one"), temp.Folder("two"), temp.Folder("three") };
                AppDriver.Run(app =>
                {
                    app.Go(2, folders[0]);
                    foreach (string folder in folders.Skip(1))
                    {
                        app.Click("btnTabAdd");
                        app.Go(2, folder);
                    }
                    // Showing the folder list selects tab 0; each row holds the tab name in column
                    // 0 and the path in column 1.
                    app.Click("tsbFolderList");
                    Assert.Equal(0, app.TabControl.SelectedIndex);
                    Assert.True(app.FolderList.Visible);
                    Func<string[]> rows = () => app.FolderList.Items.Cast<ListViewItem>()
                        .Select(row => row.SubItems[0].Text + "|" + row.SubItems[1].Text).ToArray();
                    Func<string[]> tabs = () => app.Browsers
                        .Select((b, i) => app.TabControl.TabPages[i + 1].Text + "|" + AppDriver.PathOf(b)).ToArray();
                    Assert.Equal(new[] { "one|" + folders[0], "two|" + folders[1], "three|" + folders[2] }, rows());

                    AppDriver.SelectRow(app.FolderList, 0);
                    app.Click("btnItemDown");
                    Assert.Equal(new[] { "two|" + folders[1], "one|" + folders[0], "three|" + folders[2] }, rows());
                    // Moving a row also reorders the tabs and their browsers, so the rows and the
                    // tabs must list the same pairs.
                    Assert.Equal(rows(), tabs());
                    // Row 2 is now three, so moving it up gives two, three, one.
                    AppDriver.SelectRow(app.FolderList, 2);
                    app.Click("btnItemUp");
                    Assert.Equal(new[] { "two|" + folders[1], "three|" + folders[2], "one|" + folders[0] }, rows());
                    Assert.Equal(rows(), tabs());

                    AppDriver.SelectRow(app.FolderList, 0);
                    app.Click("btnItemClose");
                    Assert.Equal(new[] { "three|" + folders[2], "one|" + folders[0] }, rows());
                    Assert.Equal(rows(), tabs());

                    // Row 1 is folder one, the second remaining folder tab, so opening it selects
                    // tab index 2 and shows only the second browser.
                    AppDriver.SelectRow(app.FolderList, 1);
                    app.Call("lvFolderList_DoubleClick", app.FolderList, EventArgs.Empty);
                    Assert.Equal(2, app.TabControl.SelectedIndex);
                    Assert.Equal(folders[0], app.Get<TextBox>("tbPath2").Text);
                    Assert.Equal(new[] { false, true }, app.Browsers.Select(b => b.Visible));
                });
            }
        }
    }
}
