/*
 * Checks copying and moving between the left pane and the target folders, from the toolbar and by
 * drag and drop. Each test builds folders and files in a TempFolder, points the panes at them with
 * Go, selects rows by name and then checks the file system, the status text and, with PumpUntil,
 * that the browsers relist the change through their watchers. Drops are simulated by building the
 * DragEventArgs with Drop and calling the form's drag handlers directly, since no real drag runs.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Twinpl.Tests
{
    public class CopyMoveTests
    {
        [Fact]
        public void Toolbar_copies_the_left_selection_into_the_tab_folder_which_then_lists_it()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string tab = temp.Folder("tab");
                // A non-ASCII name checks that names pass through unchanged.
                temp.File("left/写真.txt", "写");
                temp.Folder("left/sub");
                temp.File("left/sub/inner.txt", "inner");
                temp.File("left/other.txt");
                AppDriver.Run(app =>
                {
                    app.Go(1, left);
                    app.Go(2, tab);
                    // A file and a folder are selected; the folder must be copied with its
                    // contents, and other.txt, not selected, must not be.
                    AppDriver.Select(app.Left, "写真.txt", "sub");
                    app.Click("tsbCopy");
                    Assert.Equal("写", File.ReadAllText(Path.Combine(tab, "写真.txt")));
                    Assert.Equal("inner", File.ReadAllText(Path.Combine(tab, "sub", "inner.txt")));
                    Assert.False(File.Exists(Path.Combine(tab, "other.txt")));
                    Assert.True(File.Exists(Path.Combine(left, "写真.txt")));
                    // The status carries the count 2, one for the file and one for the folder.
                    Assert.Contains("コピー完了 2項目", app.Status);
                    // The tab browser learns of the new items only through its watcher, so the
                    // test pumps until they are listed.
                    AppDriver.PumpUntil(() => AppDriver.Lists(app.Browsers[0], "写真.txt") && AppDriver.Lists(app.Browsers[0], "sub"));
                });
            }
        }

        [Fact]
        public void Toolbar_moves_the_tab_selection_to_the_left_folder()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string tab = temp.Folder("tab");
                temp.File("tab/moved.txt");
                temp.File("tab/kept.txt");
                AppDriver.Run(app =>
                {
                    app.Go(1, left);
                    app.Go(2, tab);
                    // Only the selected file must leave the tab folder; kept.txt stays.
                    AppDriver.Select(app.Browsers[0], "moved.txt");
                    app.Click("tsbMoveToLeft");
                    Assert.True(File.Exists(Path.Combine(left, "moved.txt")));
                    Assert.False(File.Exists(Path.Combine(tab, "moved.txt")));
                    Assert.True(File.Exists(Path.Combine(tab, "kept.txt")));
                    Assert.Contains("移動完了 1項目", app.Status);
                    AppDriver.PumpUntil(() => AppDriver.Lists(app.Left, "moved.txt") && !AppDriver.Lists(app.Browsers[0], "moved.txt"));
                });
            }
        }

        [Fact]
        public void On_the_list_tab_the_highlighted_row_is_the_target()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string one = temp.Folder("one");
                string two = temp.Folder("two");
                temp.File("left/a.txt");
                AppDriver.Run(app =>
                {
                    app.Go(1, left);
                    app.Go(2, one);
                    // Once the added tab points at two, list row 0 stands for one and row 1 for
                    // two, as the asserts below expect.
                    app.Click("btnTabAdd");
                    app.Go(2, two);
                    app.Click("tsbFolderList");
                    // Row 0 is highlighted, so the copy must go to one even though the tab last
                    // shown holds two.
                    AppDriver.SelectRow(app.FolderList, 0);
                    AppDriver.Select(app.Left, "a.txt");
                    app.Click("tsbCopy");
                    Assert.True(File.Exists(Path.Combine(one, "a.txt")));
                    Assert.False(File.Exists(Path.Combine(two, "a.txt")));
                });
            }
        }

        [Fact]
        public void Same_folder_empty_selection_and_no_highlighted_row_are_refused()
        {
            using (var temp = new TempFolder())
            {
                string same = temp.Folder("same");
                string other = temp.Folder("other");
                temp.File("same/x.txt");
                AppDriver.Run(app =>
                {
                    app.Go(1, same);
                    app.Go(2, same);
                    AppDriver.Select(app.Left, "x.txt");
                    // Both panes show the same folder, so the copy is refused, and the same text
                    // must reach the status line.
                    Assert.Equal("コピー元フォルダとコピー先フォルダが同じです", app.MessageBoxText(() => app.Click("tsbCopy")));
                    Assert.Equal("コピー元フォルダとコピー先フォルダが同じです", app.Status);

                    app.Go(2, other);
                    // Select with no names clears the left selection before the move.
                    AppDriver.Select(app.Left);
                    Assert.Equal("移動するファイルが選択されていません", app.MessageBoxText(() => app.Click("tsbMove")));
                    Assert.Equal("移動するファイルが選択されていません", app.Status);

                    app.Click("tsbFolderList");
                    // With no row highlighted on the list tab there is no target, and other must
                    // stay empty.
                    AppDriver.SelectRow(app.FolderList, -1);
                    AppDriver.Select(app.Left, "x.txt");
                    Assert.Equal("コピー先のフォルダが選択されていません。", app.MessageBoxText(() => app.Click("tsbCopy")));
                    Assert.Empty(Directory.GetFiles(other));
                });
            }
        }

        [Fact]
        public void Left_selection_dropped_on_a_tab_header_or_a_list_row_is_moved_there()
        {
            using (var temp = new TempFolder())
            {
                string left = temp.Folder("left");
                string one = temp.Folder("one");
                string two = temp.Folder("two");
                string a = temp.File("left/a.txt");
                string b = temp.File("left/b.txt");
                string c = temp.File("left/c.txt");
                string elsewhere = temp.File("elsewhere.txt");
                AppDriver.Run(app =>
                {
                    app.Go(1, left);
                    app.Go(2, one);
                    app.Click("btnTabAdd");
                    app.Go(2, two);

                    AppDriver.Select(app.Left, "a.txt");
                    // The test expects the header at index 1 to be the tab of folder one.
                    Rectangle header = app.TabControl.GetTabRect(1);
                    var drop = Drop(app.TabControl, header, a);
                    app.Call("tcTargetFolders_DragOver", app.TabControl, drop);
                    // DragOver must offer Move for a drop of the left selection.
                    Assert.Equal(DragDropEffects.Move, drop.Effect);
                    app.Call("tcTargetFolders_DragDrop", app.TabControl, drop);
                    Assert.True(File.Exists(Path.Combine(one, "a.txt")));
                    Assert.False(File.Exists(a));

                    app.Click("tsbFolderList");
                    AppDriver.Select(app.Left, "b.txt");
                    drop = Drop(app.FolderList, app.FolderList.Items[1].Bounds, b);
                    app.Call("lvFolderList_DragOver", app.FolderList, drop);
                    app.Call("lvFolderList_DragDrop", app.FolderList, drop);
                    Assert.True(File.Exists(Path.Combine(two, "b.txt")));
                    Assert.False(File.Exists(b));

                    // Files from another window are not the left selection, which stays where it is.
                    AppDriver.Select(app.Left, "c.txt");
                    // The dropped path is not among the left pane's selected rows, so the drop is
                    // refused and neither file moves.
                    drop = Drop(app.FolderList, app.FolderList.Items[1].Bounds, elsewhere);
                    Assert.Equal("選択されたファイルが取得できませんでした。",
                        app.MessageBoxText(() => app.Call("lvFolderList_DragDrop", app.FolderList, drop)));
                    Assert.True(File.Exists(c));
                    Assert.True(File.Exists(elsewhere));

                    // A drop naming the selected file goes through even without a DragOver before
                    // it.
                    app.Call("tcTargetFolders_DragDrop", app.TabControl, Drop(app.TabControl, header, c));
                    Assert.True(File.Exists(Path.Combine(one, "c.txt")));
                });
            }
        }

        /// <summary>
        /// What a pane's drag brings to the middle of an area of a control: the dragged paths as a
        /// file drop.
        /// </summary>
        private static DragEventArgs Drop(Control target, Rectangle area, params string[] paths)
        {
            // The middle of the area in screen coordinates: for an area at (10, 0) of 80 by 20 the
            // client point is (50, 10), and PointToScreen then adds the control's screen offset.
            Point point = target.PointToScreen(new Point(area.X + area.Width / 2, area.Y + area.Height / 2));
            var data = new DataObject(DataFormats.FileDrop, paths);
            // Key state 0, Copy and Move allowed and Effect None, so the handlers set the effect
            // themselves.
            return new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
        }
    }
}
