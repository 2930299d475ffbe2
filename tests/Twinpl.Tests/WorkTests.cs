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
                    Assert.Equal(new[] { left, one, two }, File.ReadAllLines(work));

                    Assert.Equal("現在の画面を初期化します。よろしいですか？",
                        app.MessageBoxText(() => app.Click("btnNewFile"), DialogResult.Cancel));
                    Assert.Equal(2, app.Browsers.Count);
                    app.MessageBoxText(() => app.Click("btnNewFile"), DialogResult.OK);
                    Assert.Equal(AppDriver.DesktopPath, AppDriver.PathOf(app.Left));
                    Assert.Equal(AppDriver.DesktopPath, AppDriver.PathOf(app.Browsers.Single()));

                    Assert.True(app.WithDialog(() => app.Click("btnFileOpen"), dialog => ChooseFile(dialog, work)));
                    Assert.Equal(left, AppDriver.PathOf(app.Left));
                    Assert.Equal(new[] { one, two }, app.Browsers.Select(AppDriver.PathOf));
                    Assert.Equal(new[] { "一覧", "one", "two" }, app.TabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
                });
            }
        }
    }
}
