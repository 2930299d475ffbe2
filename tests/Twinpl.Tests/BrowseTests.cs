/*
 * Checks folder navigation for the left pane (side 1) and the tab pane (side 2): going to a typed
 * path, going up, back and forward through the history, refusing a path that is no folder, and
 * picking a folder in the folder dialog. The tab test also checks that the tab title follows the
 * folder's name.
 */
using System.IO;
using Xunit;

namespace Twinpl.Tests
{
    public class BrowseTests
    {
        [Fact]
        public void Left_folder_goes_to_typed_path_up_back_forward_and_a_picked_folder()
        {
            using (var temp = new TempFolder())
            {
                string a = temp.Folder("a");
                // b lies inside a, so going up from b lands on a.
                string b = temp.Folder(Path.Combine("a", "b"));
                AppDriver.Run(app =>
                {
                    app.Go(1, b);
                    Assert.Equal(b, AppDriver.PathOf(app.Left));
                    app.Click("btnFolderUp1");
                    Assert.Equal(a, AppDriver.PathOf(app.Left));
                    Assert.Equal(a, app.Get<System.Windows.Forms.TextBox>("tbPath1").Text);
                    // History is start folder, b, a: back gives b, forward gives a again, and at
                    // the newest entry Next is disabled.
                    app.Click("btnPrev1");
                    Assert.Equal(b, AppDriver.PathOf(app.Left));
                    app.Click("btnNext1");
                    Assert.Equal(a, AppDriver.PathOf(app.Left));
                    Assert.False(app.Get<System.Windows.Forms.Button>("btnNext1").Enabled);

                    app.Type("tbPath1", Path.Combine(temp.Path, "missing"));
                    // A missing path shows this message and leaves the pane where it was.
                    Assert.Equal("指定されたフォルダが存在しません。", app.MessageBoxText(() => app.Click("btnFolderGo1")));
                    Assert.Equal(a, AppDriver.PathOf(app.Left));

                    Assert.True(app.WithDialog(() => app.Click("btnFolderOpen1"), dialog =>
                    {
                        // The dialog form keeps the FolderBrowserDialog in its owner field; the
                        // test sets the path and presses its OK button through reflection.
                        var folderDialog = (System.Windows.Forms.FolderBrowserDialog)AppDriver.Field(dialog, "owner");
                        folderDialog.SelectedPath = temp.Path;
                        ((System.Windows.Forms.Button)AppDriver.Field(folderDialog, "okButton")).PerformClick();
                    }));
                    Assert.Equal(temp.Path, AppDriver.PathOf(app.Left));
                    Assert.Equal(temp.Path, app.Get<System.Windows.Forms.TextBox>("tbPath1").Text);
                });
            }
        }

        [Fact]
        public void Tab_folder_goes_to_typed_path_up_back_forward_and_a_picked_folder_with_its_title()
        {
            using (var temp = new TempFolder())
            {
                string a = temp.Folder("a");
                string b = temp.Folder(Path.Combine("a", "b"));
                AppDriver.Run(app =>
                {
                    // Kept before navigating so every title below is read from the same tab.
                    var tab = app.TabControl.SelectedTab;
                    app.Go(2, b);
                    Assert.Equal(b, AppDriver.PathOf(app.Browsers[0]));
                    Assert.Equal("b", tab.Text);
                    app.Click("btnFolderUp2");
                    Assert.Equal(a, app.Get<System.Windows.Forms.TextBox>("tbPath2").Text);
                    Assert.Equal("a", tab.Text);
                    app.Click("btnPrev2");
                    Assert.Equal("b", tab.Text);
                    app.Click("btnNext2");
                    Assert.Equal(a, AppDriver.PathOf(app.Browsers[0]));
                    Assert.False(app.Get<System.Windows.Forms.Button>("btnNext2").Enabled);

                    app.Type("tbPath2", Path.Combine(temp.Path, "missing"));
                    Assert.Equal("指定されたフォルダが存在しません。", app.MessageBoxText(() => app.Click("btnFolderGo2")));
                    // After the refused path the title still names a.
                    Assert.Equal("a", tab.Text);

                    Assert.True(app.WithDialog(() => app.Click("btnFolderOpen2"), dialog =>
                    {
                        var folderDialog = (System.Windows.Forms.FolderBrowserDialog)AppDriver.Field(dialog, "owner");
                        folderDialog.SelectedPath = b;
                        ((System.Windows.Forms.Button)AppDriver.Field(folderDialog, "okButton")).PerformClick();
                    }));
                    Assert.Equal("b", tab.Text);
                });
            }
        }
    }
}
