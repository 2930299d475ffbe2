/*
 * Runs a two-pane folder window: the left pane is one fixed explorerBrowser1, and the right pane
 * is a tab control whose page 0 is a list of folders while every later page owns one
 * ExplorerBrowser held in ExplorerList. Page k (k ≥ 1) always pairs with ExplorerList[k-1], and
 * each add, close or reorder changes both collections in step. Copy and move buttons and
 * drag-and-drop collect the selected items of one browser and pass their paths, with the other
 * browser's folder, to the nested ShellOperationFunction, which hands them to the shell's file
 * operation in one call. The set of open folders is kept as a plain text file: it is loaded when
 * the form is first shown, from the first command-line argument or default.twnpl next to the
 * executable, and written back to that default file on closing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using Microsoft.WindowsAPICodePack.Controls;
using Microsoft.WindowsAPICodePack.Controls.WindowsForms;
using Microsoft.WindowsAPICodePack.Shell;
using System.Runtime.InteropServices;
using Twinpl.Properties;
using Microsoft.VisualBasic.FileIO;

namespace Twinpl
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One browser per folder tab, in tab order. Item k belongs to
        /// tcTargetFolders.TabPages[k+1], because page 0 is the list page, and row k of
        /// lvFolderList. Handlers read the current browser as ExplorerList[SelectedIndex - 1], so
        /// both collections must always change together.
        /// </summary>
        private List<ExplorerBrowser> ExplorerList = new List<ExplorerBrowser>();

        /// <summary>
        /// default.twnpl in the folder of the executing assembly. It is written on closing and read
        /// at start when no command-line argument is given.
        /// </summary>
        private static string DefaultSaveFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\default.twnpl";
        /// <summary>
        /// Overwritten in MainForm_Shown with either the first command-line argument or
        /// DefaultSaveFilePath.
        /// </summary>
        private static string StartFilePath = DefaultSaveFilePath;
        /// <summary>
        /// The user's desktop folder. New tabs, new work and the fallback at start open here.
        /// </summary>
        private static string DefaultPath = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        
        /// <summary>
        /// Appended to the status label's "Ver " text once the form is shown.
        /// </summary>
        public static string AppVersion = "1.0";
        public static string AppName = "Twinpl";

        /// <summary>
        /// Only builds the designer layout. The folder tabs and their browsers are created later in
        /// MainForm_Shown, because they depend on the work file that is loaded there.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        //##############################################################################
        void OpenFolder(ExplorerBrowser exp)
        {
            // Asks for a folder with a dialog owned by this form. Only OK navigates the given
            // browser, so Cancel leaves it where it was.
            var dialog = new FolderBrowserDialog
            {
                Description = "開くフォルダを選択してください。"
            };
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                ChangePath(exp, dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Turns a path, or a "::" shell parsing name read from a work file, into a ShellObject and
        /// navigates the browser to it. The new location reaches the text boxes through the
        /// NavigationComplete handlers. btnFolderGo1/2 wrap this call in try and report any
        /// exception as a missing folder.
        /// </summary>
        void ChangePath(ExplorerBrowser exp, string path)
        {
            exp.Navigate(ShellObject.FromParsingName(path));
        }

        /// <summary>
        /// Writes the browser's location into a path box. Virtual shell folders have parsing names
        /// that begin with "::", which mean nothing to a reader, so their display Name is shown
        /// instead.
        /// </summary>
        void DisplayCurrentPath(ExplorerBrowser exp, TextBox tbPath)
        {
            // There is no location before the first navigation completes, and the text box keeps
            // its old text.
            if (exp.NavigationLog.CurrentLocation == null)
            {
                return;
            }
            string curPath = exp.NavigationLog.CurrentLocation.ParsingName;
            if (curPath.StartsWith(@"::"))
            {
                curPath = exp.NavigationLog.CurrentLocation.Name;
            }
            tbPath.Text = curPath;
        }

        /// <summary>
        /// Does the same as the two-argument overload and also sets the tab caption to the last
        /// folder name. For example, "C:\Work\Docs" gives the caption "Docs", and "D:\" gives ""
        /// from GetFileName, so the root "D:\" is used instead. For a virtual folder, the caption
        /// and the text box both get its display Name.
        /// </summary>
        void DisplayCurrentPath(ExplorerBrowser exp, TextBox tbPath, TabPage tp)
        {
            if (exp.NavigationLog.CurrentLocation == null)
            {
                return;
            }
            string tpText = "";
            string curPath = exp.NavigationLog.CurrentLocation.ParsingName;
            if (curPath.StartsWith(@"::"))
            {
                curPath = exp.NavigationLog.CurrentLocation.Name;
                tpText = curPath;
            }
            else
            {
                tpText= Path.GetFileName(curPath);
                // An empty file name means the path ends at a drive root.
                if (tpText == "")
                {
                    tpText = Path.GetPathRoot(curPath);
                }
            }
            tbPath.Text = curPath;
            tp.Text = tpText;
         }

        //##############################################################################
        void CreateFolderList()
        {
            // Rebuilds the list page from scratch, so row k always matches ExplorerList[k] and
            // TabPages[k+1]. Column 0 is the tab caption, and column 1 is the browser's path, or
            // the display name for a virtual folder.
            lvFolderList.Items.Clear();
            for (int ind = 0; ind < ExplorerList.Count; ind++)
            {
                ExplorerBrowser exp = ExplorerList[ind];
                // A tab whose navigation has not completed has no location yet and shows no path.
                string curPath = exp.NavigationLog.CurrentLocation == null ? "" : exp.NavigationLog.CurrentLocation.ParsingName;
                if (curPath.StartsWith(@"::"))
                {
                    curPath = exp.NavigationLog.CurrentLocation.Name;
                }
                // Adding one skips the list page at index 0.
                TabPage tp = this.tcTargetFolders.TabPages[ind + 1];
                var lvi = new ListViewItem(new string[] { tp.Text, curPath });
                // Image 1 of imageList1 is the single-folder icon that folder tabs also use.
                lvi.ImageIndex = 1;
                lvFolderList.Items.Add(lvi);
            }
            foreach (ColumnHeader ch in lvFolderList.Columns)
            {
                // A width of -2 makes WinForms size each column to its header text. The first
                // header is padded with spaces in the designer, and that padding keeps the column
                // wide.
                ch.Width = -2;
            }
        }

        //##############################################################################
        //############################################################################## 
        void AddTabPage(string path)
        {
            // Creates the browser for a new tab with its navigation pane hidden. Every tab browser
            // and the list view are docked Fill in panel4, so only one of them may be visible at a
            // time.
            var exp = new ExplorerBrowser();
            exp.NavigationOptions.PaneVisibility.Navigation = PaneVisibilityState.Hide;
            // "tpFolder" followed by the page count before the add: with the list page and two
            // folder tabs, the new page is "tpFolder3". DisplayCurrentPath replaces the caption
            // once a location is known, but the Name stays.
            TabPage tp = new TabPage("tpFolder" + tcTargetFolders.TabPages.Count);
            tp.Name = "tpFolder" + tcTargetFolders.TabPages.Count;
            panel4.Controls.Add(exp);
            exp.Dock = DockStyle.Fill;
            exp.Visible = true;
            // All tab browsers share one handler, which ignores completions from browsers that are
            // not on the selected tab.
            exp.NavigationComplete += explorerBrowser2_NavigationComplete;

            // Hides whatever panel4 is showing now: the list view on the list page, or the tab
            // browsers otherwise.
            if (tcTargetFolders.SelectedIndex == 0)
            {
                lvFolderList.Visible = false;
            }
            else if (tcTargetFolders.SelectedIndex > 0)
            {
                foreach (var e in ExplorerList)
                {
                    e.Visible = false;
                }
            }
            // Added before the page is selected, because selecting the page raises
            // SelectedIndexChanged, which reads ExplorerList[SelectedIndex - 1] for the new page.
            ExplorerList.Add(exp);
            tp.ImageIndex = 1;
            this.tcTargetFolders.TabPages.Add(tp);
            // Raises SelectedIndexChanged, which shows this browser, hides the previous tab's
            // browser and records the new CurrentTabPageIndex.
            this.tcTargetFolders.SelectedTab = tp;
            ChangePath(exp, path);
            // If the navigation has not completed yet, this returns without changes, and
            // explorerBrowser2_NavigationComplete sets the path box and caption later.
            DisplayCurrentPath(exp, tbPath2, tp);
        }

        //##############################################################################
        void DeleteTabPage()
        {
            // Keeps the list page and at least one folder tab, so a count of 2 or less closes
            // nothing. The list page itself cannot be closed either.
            if (tcTargetFolders.TabPages.Count <= 2)
            {
                return;
            }
            if (tcTargetFolders.SelectedIndex == 0)
            {
                return;
            }
            int selInd;
            // Chooses the tab to show after the close. Closing the last tab selects the one before
            // it, and any other close keeps the same index, which then holds the next tab. With
            // pages [list, A, B, C], closing C at 3 selects 2 (B), and closing B at 2 selects 2,
            // which is now C.
            if (this.tcTargetFolders.SelectedIndex == this.tcTargetFolders.TabPages.Count - 1)
            {
                selInd = tcTargetFolders.SelectedIndex - 1;
            }
            else
            {
                selInd = tcTargetFolders.SelectedIndex;
            }

            // The browser is found through the still-selected index before anything is removed. It
            // is then taken out of ExplorerList and panel4 and disposed, so no hidden browser is
            // left behind.
            ExplorerBrowser exp = ExplorerList[tcTargetFolders.SelectedIndex - 1];
            ExplorerList.RemoveAt(tcTargetFolders.SelectedIndex - 1);
            panel4.Controls.Remove(exp);
            exp.Dispose();
            tcTargetFolders.TabPages.Remove(this.tcTargetFolders.SelectedTab);
            tcTargetFolders.SelectedIndex = selInd;
            // An index that stays the same raises no SelectedIndexChanged, yet the following tab's
            // browser must be shown.
            tcTargetFolders_SelectedIndexChanged(this, EventArgs.Empty);
        }

        //##############################################################################
        // 対象TabPageのクリア
        private bool ClearingTabsFlag = false;
        /// <summary>
        /// The page index that was selected before the latest change. SelectedIndexChanged uses it
        /// to hide the browser of the tab being left, then updates it.
        /// </summary>
        private int CurrentTabPageIndex = 0;
        /// <summary>
        /// Removes every folder page and disposes all tab browsers, leaving only the list page.
        /// ClearingTabsFlag is true throughout, so the SelectedIndexChanged events raised by the
        /// removals return at once instead of indexing into ExplorerList while pages and browsers
        /// are out of step.
        /// </summary>
        void ClearTabPages()
        {
            ClearingTabsFlag = true;
            int ind = tcTargetFolders.TabPages.Count - 1;
            // Stops at index 0, so the list page stays. The page count is read again on each pass
            // because every removal shortens the collection.
            while (ind > 0)
            {
                this.tcTargetFolders.TabPages.RemoveAt(ind);
                ind = tcTargetFolders.TabPages.Count - 1;
            }
            foreach(var e in ExplorerList)
            {
                e.Dispose();
            }
            ExplorerList.Clear();
            ClearingTabsFlag = false;
        }
        //##############################################################################
        void HideExplorerList()
        {
            // Hides every tab browser, used when the list page takes over panel4.
            foreach (var e in ExplorerList)
            {
                e.Visible = false;
            }
        }
        //############################################################################## 
        void SaveFile(string filePath)
        {
            // Writes one path per line, replacing any existing file: the left browser's parsing
            // name first, then one line per tab in tab order. LoadFile reads the same layout back.
            // Virtual folders are stored by their "::" parsing name, which ChangePath can navigate
            // to again.
            StreamWriter sw = new StreamWriter(filePath, false);

            sw.WriteLine(explorerBrowser1.NavigationLog.CurrentLocation.ParsingName);
            
            foreach (ExplorerBrowser exp in ExplorerList)
            {
                // A tab whose navigation has not completed has no location yet and is left out.
                if (exp.NavigationLog.CurrentLocation == null)
                {
                    continue;
                }
                sw.WriteLine(exp.NavigationLog.CurrentLocation.ParsingName);
            }
            sw.Close();
        }
        //##############################################################################
        void LoadFile(string filePath)
        {
            // Reads every line into a list. A file with fewer than two lines has no tab entry and
            // returns before anything changes.
            var paths = new List<string>();
            StreamReader sr = new StreamReader(filePath);
            while (sr.Peek() >= 0)
            {
                paths.Add(sr.ReadLine());
            }
            sr.Close();
            if (paths.Count <= 1)
                return;
            // All current tabs are removed before the first path is tried, so a failing path
            // leaves only the tabs added before it.
            ClearTabPages();
            // The first line goes to the left browser, and each following line becomes one tab in
            // order. An exception from ChangePath or AddTabPage stops the loop and goes to the
            // caller: at start it falls back to the desktop, and from the open button it shows a
            // message.
            ChangePath(explorerBrowser1, paths[0]);
            paths.RemoveAt(0);
            foreach (var path in paths)
            {
                //最後のExplorerの表示をやめてから追加する(表示状態のExplorerがあるとLoadが異常に遅くなる)
                if (ExplorerList.Count > 0)
                {
                    var expLast = ExplorerList[ExplorerList.Count - 1];
                    expLast.Visible = false;
                }
                AddTabPage(path);
            }
        }
        
        //##############################################################################
        string GetFileName(string filepath)
        {
            // Returns the text after the last backslash, or the whole string if there is none.
            // "C:\a\b.txt" gives "b.txt", and "C:\dir\" gives "".
            int endIndameOfCurrentPath = filepath.LastIndexOf(@"\");
            if (endIndameOfCurrentPath < 0)
            {
                return filepath;
            }
            return filepath.Substring(endIndameOfCurrentPath + 1);
        }
        //##############################################################################
        private void StatusBarMessage(string format, params object[] messages)
        {
            // Formats with string.Format, so the number of placeholders in format must match the
            // arguments passed. This overload keeps the label's current image, which the copy and
            // move buttons set beforehand.
            string message = "";
            message = string.Format(format, messages);
            toolStripStatusLabel1.Text = message;
        }

        /// <summary>
        /// The same as the overload above, but it also replaces the status label's image.
        /// </summary>
        private void StatusBarMessage(Image image, string format, params object[] messages)
        {
            string message = "";
            message = string.Format(format, messages);
            toolStripStatusLabel1.Image = image;
            toolStripStatusLabel1.Text = message;
        }

        //##############################################################################
        void CopyOperation(ExplorerBrowser fromExp, ExplorerBrowser toExp)
        {
            // Copy and move both go through CopyMoveOperation2 and differ only in moveMode.
            CopyMoveOperation2(fromExp, toExp, false);
        }
        //##############################################################################
        void MoveOperation(ExplorerBrowser fromExp, ExplorerBrowser toExp)
        {
            CopyMoveOperation2(fromExp,toExp,true);
        }
        //##############################################################################
        void CopyMoveOperation(ExplorerBrowser fromExp, ExplorerBrowser toExp, bool moveMode)
        {
            // Copies or moves each selected item of fromExp one at a time with the Visual Basic
            // FileSystem calls. AllDialogs lets those calls show their progress and error dialogs.
            // The same-folder check compares the two browsers' parsing names as plain strings.
            string message = moveMode ? "移動" : "コピー";
            if (fromExp.NavigationLog.CurrentLocation.ParsingName == toExp.NavigationLog.CurrentLocation.ParsingName)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("{0}元フォルダと{0}先フォルダが同じです", message), "",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // cnt counts the items started so far, for the "n/m" progress in the status bar.
            int count = fromExp.SelectedItems.Count;
            int cnt = 0;
            string toPath = toExp.NavigationLog.CurrentLocation.ParsingName;

            try
            {
                foreach (ShellObject shell in fromExp.SelectedItems)
                {
                    StatusBarMessage("{0} {1}中... {2}/{3} ファイル {4} > {5}", DateTime.Now.ToLongTimeString(), message, ++cnt, count, shell.Name, toPath);

                    // The destination keeps the source's name and is placed directly in toExp's
                    // current folder.
                    string toFilePath = toPath + @"\" + GetFileName(shell.ParsingName);
                    long beforeLength = (new System.IO.FileInfo(shell.ParsingName).Length);

                    // For a plain file, the size before the copy or move is compared with the
                    // destination's size after it, and any difference is treated as a failure.
                    if (System.IO.File.Exists(shell.ParsingName) == true)
                    {
                        if (moveMode)
                        {
                            FileSystem.MoveFile(shell.ParsingName, toFilePath, UIOption.AllDialogs);
                        }
                        else
                        {
                            FileSystem.CopyFile(shell.ParsingName, toFilePath, UIOption.AllDialogs);
                        }
                        long afterLength = (new System.IO.FileInfo(toFilePath).Length);
                        if (beforeLength != afterLength)
                            throw (new Exception(message+ "に失敗しました。"));
                    }
                    else if (System.IO.Directory.Exists(shell.ParsingName) == true)
                    {
                        if (moveMode)
                        {
                            FileSystem.CopyDirectory(shell.ParsingName, toFilePath, UIOption.AllDialogs);
                        }
                        else
                        {
                            FileSystem.MoveDirectory(shell.ParsingName, toFilePath, UIOption.AllDialogs);
                        }
                        long afterLength = (new System.IO.FileInfo(toFilePath).Length);
                        if (beforeLength != afterLength)
                            throw (new Exception(message + "に失敗しました。"));
                    }
                    else
                    {
                        // For a missing item, the user chooses: Yes skips it and continues, and No
                        // throws so that the catch below stops the whole run.
                        DialogResult ret = System.Windows.Forms.MessageBox.Show("以下のファイルまたはフォルダが見つかりません。\n" + shell.ParsingName + "\nほかのファイルの"+message+"を続けますか?",
                            "",
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                        if (ret == System.Windows.Forms.DialogResult.No)
                        {
                            throw (new Exception("中断が選択されました"));
                        }
                    }
                    // Refreshes the destination after each item so the view shows what has arrived
                    // so far.
                    toExp.Refresh();
                }
                StatusBarMessage("{0} {1}完了 {2}/{3} ファイル > {4}", DateTime.Now.ToLongTimeString(), message, cnt, count, toPath);
            }
            catch (Exception ex)
            {
                // cnt was already raised for the item that failed, so one less gives the number
                // finished before it: a failure on the 3rd of 5 items shows "2/5".
                StatusBarMessage("{0} {1}を中断しました {2}/{3} ファイル > {4}", DateTime.Now.ToLongTimeString(), message, --cnt, count, toPath);
                System.Windows.Forms.MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        //##############################################################################
        void CopyMoveOperation2(ExplorerBrowser fromExp, ExplorerBrowser toExp, bool moveMode)
        {
            // Checks its inputs, then sends every selected path of fromExp to the shell in a
            // single call, and reports the start, the end with elapsed time, or an error in the
            // status bar. Validation failures show both a message box and a status message, and
            // they return without touching any file.
            string kind = moveMode ? "移動" : "コピー";
            // A tab whose navigation has not completed has no folder yet, so nothing is done.
            if (fromExp.NavigationLog.CurrentLocation == null || toExp.NavigationLog.CurrentLocation == null)
            {
                return;
            }
            // Copying or moving into the folder the items come from is refused. The parsing names
            // are compared as exact strings.
            if (fromExp.NavigationLog.CurrentLocation.ParsingName == toExp.NavigationLog.CurrentLocation.ParsingName)
            {
                System.Windows.Forms.MessageBox.Show(
                    String.Format("{0}元フォルダと{0}先フォルダが同じです", kind), "",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                StatusBarMessage("{0}元フォルダと{0}先フォルダが同じです", kind);
                return;
            }
            // Nothing selected in the source browser means there is nothing to send, so the user
            // is told and nothing happens.
            int count = fromExp.SelectedItems.Count;
            if (count == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    String.Format("{0}するファイルが選択されていません", kind), "",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                StatusBarMessage("{0}するファイルが選択されていません", kind);
                return;
            }
            string toPath = toExp.NavigationLog.CurrentLocation.ParsingName;
            // Kept for the elapsed time shown when the operation ends.
            DateTime startTime = DateTime.Now;
            try
            {
                StatusBarMessage("{0} {1}開始 {2}項目 > {3}", startTime.ToLongTimeString(), kind, count, toPath);
                var files = new List<string>();
                // Full parsing names are collected because the shell call takes source paths, not
                // ShellObjects.
                foreach (ShellObject shell in fromExp.SelectedItems)
                {
                    files.Add(shell.ParsingName);
                }
                // MoveFiles and CopyFiles return only after the shell operation ends, and they
                // throw if the shell reports a failure or an abort.
                MainForm.ShellOperationFunction sofu = new ShellOperationFunction();
                if (moveMode)
                {
                    sofu.MoveFiles(files.ToArray(), toPath);
                }
                else
                {
                    sofu.CopyFiles(files.ToArray(), toPath);
                }
                DateTime endTime = DateTime.Now;
                TimeSpan span = endTime - startTime;
                string sspan = "";
                // Builds the elapsed time from its largest part downward. Hours appear only when
                // the total is over one hour, minutes only when they are non-zero, and seconds
                // always. 2:03:04 gives "2時間3分4秒", and 75 seconds gives "1分15秒".
                if (span.TotalHours > 1.0)
                {
                    sspan += (int)span.TotalHours + "時間";
                }
                if (span.Minutes > 0)
                {
                    sspan += span.Minutes + "分";
                }
                sspan += span.Seconds + "秒";
                StatusBarMessage("{0} {1}完了 {2}項目 ({3}) > {4}", endTime.ToLongTimeString(), kind, count, sspan, toPath);
            }
            catch (Exception ex)
            {
                // Any exception, including the failure thrown by ShellOperationFunction, ends
                // here. The status bar shows an error and the exception text is shown in a message
                // box.
                DateTime endTime = DateTime.Now;
                StatusBarMessage("{0} {1}エラー {2}項目 > {3}", endTime.ToLongTimeString(), kind, count, toPath);
                System.Windows.Forms.MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        // ファイルのリストとExplorerBrwoserの中のファイルリストを比較する
        bool CompareSelectedFiles(string[] filePaths, ExplorerBrowser exp)
        {
            // Returns true when the dropped paths are exactly the browser's selected parsing
            // names, counting duplicates and ignoring order. Drag data carries only paths, so this
            // is how the handlers find which browser a drag came from. With selection [a, b], a
            // drop of [b, a] matches. A drop of [a, a] has the right count, but the second Remove
            // finds nothing, b remains, and the result is false. Strings are compared exactly, so
            // differing letter case does not match.
            var strList = new List<string>();
            foreach (ShellObject shell in exp.SelectedItems)
            {
                strList.Add(shell.ParsingName);
            }
            if (strList.Count != filePaths.Length)
            {
                return false;
            }
            foreach (var fp in filePaths)
            {
                strList.Remove(fp);
            }
            return strList.Count == 0;
        }

        /// <summary>
        /// Shows a raised button while the pointer is over it and a flat one otherwise. Every
        /// designer button uses these two handlers, so sender is a Button.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            btn.FlatStyle = FlatStyle.Standard;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            btn.FlatStyle = FlatStyle.Flat;
        }

        //##############################################################################
        private void btnFolderUp1_Click(object sender, EventArgs e)
        {
            // Goes one level up from the text in tbPath1, not from the browser's location, so
            // edited but unconfirmed text is used. "C:\a\b" goes to "C:\a". A root has no parent,
            // and a virtual folder's display name is not a path; both raise exceptions that are
            // ignored, so the button does nothing.
            try
            {
                var di = new DirectoryInfo(tbPath1.Text);
                string parentPath = di.Parent.FullName;
                ChangePath(explorerBrowser1, parentPath);
            }
            catch (Exception ex)
            {
                // don't care
            }
        }
        //##############################################################################
        private void btnFolderUp2_Click(object sender, EventArgs e)
        {
            // Works like the left-side version, on the selected tab's browser. Its panel12 is
            // hidden while the list page is selected, so SelectedIndex is at least 1 whenever this
            // button can be clicked.
            try
            {
                var di = new DirectoryInfo(tbPath2.Text);
                string parentPath = di.Parent.FullName;
                ChangePath(ExplorerList[tcTargetFolders.SelectedIndex - 1], parentPath);
            }
            catch (Exception ex)
            {
                // don't care
            }
        }
        //##############################################################################
        private void btnFolderGo1_Click(object sender, EventArgs e)
        {
            // Navigates to whatever is typed in the path box. Any exception, such as a path that
            // cannot be parsed, is reported as a missing folder.
            try
            {
                ChangePath(explorerBrowser1, tbPath1.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("指定されたフォルダが存在しません。");
            }
        }
        //##############################################################################
        private void btnFolderGo2_Click(object sender, EventArgs e)
        {
            try
            {
                ChangePath(ExplorerList[tcTargetFolders.SelectedIndex - 1], tbPath2.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("指定されたフォルダが存在しません。");
            }
        }

        //##############################################################################
        private void explorerBrowser1_NavigationComplete(object sender, NavigationCompleteEventArgs e)
        {
            // Keeps the path box and the back/forward buttons in line with the left browser's
            // navigation log after each navigation.
            DisplayCurrentPath(explorerBrowser1, tbPath1);
            this.btnPrev1.Enabled = this.explorerBrowser1.NavigationLog.CanNavigateBackward;
            this.btnNext1.Enabled = this.explorerBrowser1.NavigationLog.CanNavigateForward;
        }

        //##############################################################################
        private void explorerBrowser2_NavigationComplete(object sender, NavigationCompleteEventArgs e)
        {
            // Uses the selected tab's browser. A navigation that completes in another tab, or while
            // the list tab is shown, is left for SelectedIndexChanged to show when its tab is chosen.
            if (tcTargetFolders.SelectedIndex <= 0 || ExplorerList[tcTargetFolders.SelectedIndex - 1] != sender)
            {
                return;
            }
            // Updates the path box, the tab caption and the back/forward buttons from the browser
            // that just navigated.
            ExplorerBrowser exp = ExplorerList[tcTargetFolders.SelectedIndex - 1];
            DisplayCurrentPath(exp, tbPath2, this.tcTargetFolders.SelectedTab);
            this.btnPrev2.Enabled = exp.NavigationLog.CanNavigateBackward;
            this.btnNext2.Enabled = exp.NavigationLog.CanNavigateForward;
        }

        //##############################################################################
        private void tcTargetFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ClearTabPages sets this flag while it removes pages, because the pages and
            // ExplorerList are out of step until it finishes.
            if (ClearingTabsFlag)
            {
                return;
            }

            // On the list page, the list is rebuilt from the current tabs, all browsers are hidden
            // and the list view is shown. The item buttons (panel6) replace the path bar
            // (panel12), and closing a tab or copying to the left is disabled.
            if (tcTargetFolders.SelectedIndex == 0)
            {
                CreateFolderList();
                HideExplorerList();
                lvFolderList.Visible = true;
                btnTabClose.Enabled = false;
                panel6.Visible = true;
                panel12.Visible = false;
                tsbCopyToLeft.Enabled = false;
                tsbMoveToLeft.Enabled = false;
            }
            else
            {
                panel6.Visible = false;
                panel12.Visible = true;
                lvFolderList.Visible = false;
                // Close is enabled only while more than one folder tab exists, the same rule
                // DeleteTabPage applies.
                btnTabClose.Enabled = tcTargetFolders.TabPages.Count > 2;
                tsbCopyToLeft.Enabled = true;
                tsbMoveToLeft.Enabled = true;
                // Shows the new tab's browser and fills the path box and caption from its log.
                ExplorerBrowser exp = ExplorerList[tcTargetFolders.SelectedIndex - 1];
                exp.Visible = true;
                this.DisplayCurrentPath(exp, tbPath2, tcTargetFolders.SelectedTab);
            }

            // Hides the browser of the tab that was left, if that was a folder tab that still
            // exists. After closes, the old index can be past the end of ExplorerList, which the
            // bound check covers. Going from tab 2 to tab 3 hides ExplorerList[1], shows
            // ExplorerList[2] and records 3.
            if(0<CurrentTabPageIndex && (CurrentTabPageIndex-1 < ExplorerList.Count) && CurrentTabPageIndex != tcTargetFolders.SelectedIndex)
            {
                var tempExp = ExplorerList[CurrentTabPageIndex - 1];
                tempExp.Visible = false;
            }
            CurrentTabPageIndex = this.tcTargetFolders.SelectedIndex;
        }
        //##############################################################################
        private void btnFolderOpen1_Click(object sender, EventArgs e)
        {
            OpenFolder(explorerBrowser1);
        }
        //##############################################################################
        private void btnFolderOpen2_Click(object sender, EventArgs e)
        {
            OpenFolder(ExplorerList[tcTargetFolders.SelectedIndex - 1]);
        }
 
        //##############################################################################
        //############################################################################## 
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Moves panel6 from panel4 into panel2, docked at the bottom at the height of panel12.
            // The item buttons then sit where the path bar sits, and SelectedIndexChanged shows
            // one panel or the other.
            this.panel2.Controls.Add(this.panel6);
            panel6.Dock = DockStyle.Bottom;
            panel6.Height = panel12.Height;
            this.explorerBrowser1.NavigationOptions.PaneVisibility.Navigation = PaneVisibilityState.Hide;
            // Element 0 is the program itself, so args[1] is the first user argument, taken as the
            // work file to open.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length >= 2)
            {
                StartFilePath = args[1];
            }
            else
            {
                StartFilePath = MainForm.DefaultSaveFilePath;
            }
            // Any failure to load the start file, such as a missing file or a folder that no
            // longer exists, falls back to the desktop on the left and one more desktop tab on the
            // right.
            try
            {
                LoadFile(StartFilePath);
            }
            catch (Exception ex)
            {
                ChangePath(explorerBrowser1, Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                AddTabPage(MainForm.DefaultPath);
            }
            this.toolStripStatusLabel1.Text += AppVersion;
        }
        //##############################################################################
        private void btnTabClose_Click(object sender, EventArgs e)
        {
            DeleteTabPage();
        }
        //##############################################################################
        private void tsbFolderList_Click(object sender, EventArgs e)
        {
            // Selecting page 0 raises SelectedIndexChanged, which builds and shows the folder
            // list.
            this.tcTargetFolders.SelectedIndex = 0;
        }
        //##############################################################################
        private void btnTabAdd_Click(object sender, EventArgs e)
        {
            // New tabs always open at the desktop folder.
            AddTabPage(MainForm.DefaultPath);
        }
        //##############################################################################
        private void btnItemUp_Click(object sender, EventArgs e)
        {
            // Moves the selected row's tab one place to the left. Row ind pairs with page ind+1
            // and ExplorerList[ind], so the page moves from ind+1 to ind and the browser from ind
            // to ind-1. For ind = 2, page 3 becomes page 2, browser 2 becomes browser 1, and row 1
            // is selected again. Row 0 cannot move, because it would pass the list page.
            if (this.lvFolderList.SelectedIndices.Count == 0)
            {
                return;
            }
            int ind = this.lvFolderList.SelectedIndices[0];
            if (ind <= 0)
            {
                return;
            }
            TabPage tp = this.tcTargetFolders.TabPages[ind + 1];
            this.tcTargetFolders.TabPages.RemoveAt(ind + 1);
            this.tcTargetFolders.TabPages.Insert(ind, tp);
            ExplorerBrowser exp = ExplorerList[ind];
            ExplorerList.RemoveAt(ind);
            ExplorerList.Insert(ind - 1, exp);
            CreateFolderList();
            this.lvFolderList.Items[ind - 1].Selected = true;
        }
        //##############################################################################
        private void btnItemDown_Click(object sender, EventArgs e)
        {
            // Moves the selected row's tab one place to the right. Once the page at ind+1 is
            // removed, inserting at ind+2 puts it after its old right neighbour: with [list, A, B,
            // C] and ind = 0, removing A gives [list, B, C], and inserting at 2 gives [list, B, A,
            // C]. The last row cannot move right.
            if (this.lvFolderList.SelectedIndices.Count == 0)
            {
                return;
            }
            int ind = this.lvFolderList.SelectedIndices[0];
            if (ind == this.lvFolderList.Items.Count - 1)
            {
                return;
            }
            TabPage tp = this.tcTargetFolders.TabPages[ind + 1];
            this.tcTargetFolders.TabPages.RemoveAt(ind + 1);
            this.tcTargetFolders.TabPages.Insert(ind + 2, tp);
            ExplorerBrowser exp = ExplorerList[ind];
            ExplorerList.RemoveAt(ind);
            ExplorerList.Insert(ind + 1, exp);
            CreateFolderList();
            this.lvFolderList.Items[ind + 1].Selected = true;
        }
        //##############################################################################
        private void btnItemClose_Click(object sender, EventArgs e)
        {
            // Closes the selected row's tab and disposes its browser, but never the last folder
            // tab. The list is rebuilt without a selection.
            if (this.lvFolderList.SelectedIndices.Count == 0)
            {
                return;
            }
            if (this.lvFolderList.Items.Count <= 1)
            {
                return;
            }
            int ind = this.lvFolderList.SelectedIndices[0];
            this.tcTargetFolders.TabPages.RemoveAt(ind + 1);
            ExplorerList[ind].Dispose();
            ExplorerList.RemoveAt(ind);
            CreateFolderList();
        }
        //##############################################################################
        private void btnPrev1_Click(object sender, EventArgs e)
        {
            // Steps through the left browser's history. NavigationComplete keeps these buttons
            // enabled only when a step in that direction exists.
            if (this.explorerBrowser1.NavigationLog.CanNavigateBackward)
            {
                this.explorerBrowser1.NavigateLogLocation(NavigationLogDirection.Backward);
            }
        }
        //##############################################################################
        private void btnNext1_Click(object sender, EventArgs e)
        {
            if (this.explorerBrowser1.NavigationLog.CanNavigateForward)
            {
                this.explorerBrowser1.NavigateLogLocation(NavigationLogDirection.Forward);
            }
        }
        //##############################################################################
        private void btnPrev2_Click(object sender, EventArgs e)
        {
            // Steps through the selected tab's history. This works only on a folder tab, where
            // panel12 with these buttons is visible.
            var exp = ExplorerList[this.tcTargetFolders.SelectedIndex - 1];
            if (exp.NavigationLog.CanNavigateBackward)
            {
                exp.NavigateLogLocation(NavigationLogDirection.Backward);
            }
        }
        //##############################################################################
        private void btnNext2_Click(object sender, EventArgs e)
        {
            var exp = ExplorerList[this.tcTargetFolders.SelectedIndex - 1];
            if (exp.NavigationLog.CanNavigateForward)
            {
                exp.NavigateLogLocation(NavigationLogDirection.Forward);
            }
        }

        //##############################################################################
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Asks where to save the current work. The dialog starts in "savedfiles" under the
            // current working directory, which may differ from the executable's folder. Cancel
            // saves nothing.
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "新しいファイル.twnpl";
            saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory() + @"\savedfiles\";
            saveFileDialog.Title = "保存するファイル名を指定してください";
            var dlgResult = saveFileDialog.ShowDialog();
            if (dlgResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            SaveFile(saveFileDialog.FileName);
        }

        //##############################################################################
        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            // Opens a saved work file and replaces all tabs with its folders.
            var openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Directory.GetCurrentDirectory() + @"\savedfiles\";
            openFileDialog.Title = "開くファイルを指定してください。";

            var dlgResult = openFileDialog.ShowDialog();
            if (dlgResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            try
            {
                LoadFile(openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                // The work is loaded up to the tab whose folder is gone.
                MessageBox.Show("指定されたフォルダが存在しません。");
            }
        }

        //##############################################################################
        private void btnNewFile_Click(object sender, EventArgs e)
        {
            // After confirmation, resets to the start layout: the desktop on the left and a single
            // desktop tab. The tabs are cleared before the new one is added, so it becomes page 1.
            var dlgRslt = System.Windows.Forms.MessageBox.Show("現在の画面を初期化します。よろしいですか？", "",
                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (dlgRslt == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            ChangePath(explorerBrowser1, MainForm.DefaultPath);
            ClearTabPages();
            AddTabPage(MainForm.DefaultPath);
        }
        
        //##############################################################################
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            // The destination is the selected folder tab. On the list page it is the browser of
            // the selected row instead, because row k pairs with ExplorerList[k]. The status image
            // is set first, and the text-only status calls made during the operation keep it.
            if(tcTargetFolders.SelectedIndex>0)
            {
                ExplorerBrowser expTo = ExplorerList[tcTargetFolders.SelectedIndex - 1];
                toolStripStatusLabel1.Image = Resources.copy_to_right;
                CopyOperation(explorerBrowser1, expTo);
            }
            else
            {
                if (this.lvFolderList.SelectedIndices.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("コピー先のフォルダが選択されていません。",
                        "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                var expTo = ExplorerList[lvFolderList.SelectedIndices[0]];
                toolStripStatusLabel1.Image = Resources.copy_to_right;
                CopyOperation(explorerBrowser1, expTo);
            }
        }
        //##############################################################################
        private void tsbMove_Click(object sender, EventArgs e)
        {
            if (tcTargetFolders.SelectedIndex > 0)
            {
                ExplorerBrowser expTo = ExplorerList[tcTargetFolders.SelectedIndex - 1];
                toolStripStatusLabel1.Image = Resources.move_to_right;
                MoveOperation(explorerBrowser1, expTo);
            }
            else
            {
                if (this.lvFolderList.SelectedIndices.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("移動先のフォルダが選択されていません。",
                        "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                var expTo = ExplorerList[lvFolderList.SelectedIndices[0]];
                toolStripStatusLabel1.Image = Resources.move_to_right;
                MoveOperation(explorerBrowser1, expTo);
            }
        }

        //##############################################################################
        private void tsbCopyToLeft_Click(object sender, EventArgs e)
        {
            // Copies from the selected tab to the left browser. SelectedIndexChanged disables this
            // button while the list page is selected.
            if (tcTargetFolders.SelectedIndex > 0)
            {
                ExplorerBrowser expFrom = ExplorerList[tcTargetFolders.SelectedIndex - 1];
                toolStripStatusLabel1.Image = Resources.copy_to_left;
                CopyOperation(expFrom, explorerBrowser1);
            }
            else
            {
                if (this.lvFolderList.SelectedIndices.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("コピーするフォルダが選択されていません。",
                        "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                var expFrom = ExplorerList[lvFolderList.SelectedIndices[0]];
                toolStripStatusLabel1.Image = Resources.copy_to_left;
                CopyOperation(explorerBrowser1, expFrom);
            }
        }

        //##############################################################################
        private void tsbMoveToLeft_Click(object sender, EventArgs e)
        {
            if (tcTargetFolders.SelectedIndex > 0)
            {
                ExplorerBrowser expFrom = ExplorerList[tcTargetFolders.SelectedIndex - 1];
                toolStripStatusLabel1.Image = Resources.move_to_left;
                MoveOperation(expFrom, explorerBrowser1);
            }
            else
            {
                if (this.lvFolderList.SelectedIndices.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("移動するフォルダが選択されていません。",
                        "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                var expFrom = ExplorerList[lvFolderList.SelectedIndices[0]];
                toolStripStatusLabel1.Image = Resources.move_to_left;
                MoveOperation(explorerBrowser1, expFrom);
            }
        }

        //##############################################################################
        private void lvFolderList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Accepts only file drops. For those, the effect is left to DragOver, which sets it
            // again on every movement.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                System.Drawing.Point p = lvFolderList.PointToClient(new System.Drawing.Point(e.X, e.Y));
                ListViewItem lvi = lvFolderList.GetItemAt(p.X, p.Y);
                int i = lvFolderList.Items.IndexOf(lvi);
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Holding Ctrl means copy, and anything else means move. The row under the pointer is
        /// selected as the drop target, and MultiSelect is off, so this replaces the previous
        /// selection.
        /// </summary>
        private void lvFolderList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }

            System.Drawing.Point p = lvFolderList.PointToClient(new System.Drawing.Point(e.X, e.Y));
            ListViewItem lvi = lvFolderList.GetItemAt(p.X, p.Y);

            // Between or below the rows there is no target, and the selection stays as it was.
            if (lvi == null)
            {
                return;
            }

            int index = lvFolderList.Items.IndexOf(lvi);
            lvFolderList.Items[index].Selected = true;
        }

        /// <summary>
        /// A drop on a row copies or moves the left browser's selection into that row's folder.
        /// Ctrl, checked at the moment of the drop, chooses copy over move.
        /// </summary>
        private void lvFolderList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                return;
            }
            System.Drawing.Point p = lvFolderList.PointToClient(new System.Drawing.Point(e.X, e.Y));
            ListViewItem lvi = lvFolderList.GetItemAt(p.X, p.Y);

            if (lvi == null)
            {
                return;
            }

            int index = lvFolderList.Items.IndexOf(lvi);
            lvFolderList.Items[index].Selected = true;
            // With MultiSelect off, this is the row selected just above.
            var exp = ExplorerList[lvFolderList.SelectedIndices[0]];
            // What is copied or moved is the left browser's selection, so the drop must be it.
            if (!CompareSelectedFiles((string[])e.Data.GetData(DataFormats.FileDrop), explorerBrowser1))
            {
                MessageBox.Show("選択されたファイルが取得できませんでした。", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                toolStripStatusLabel1.Image = Resources.copy_to_right;
                CopyOperation(explorerBrowser1, exp);
            }
            else
            {
                toolStripStatusLabel1.Image = Resources.move_to_right;
                MoveOperation(explorerBrowser1, exp);
            }
        }

        /// <summary>
        /// Opens the tab that belongs to the double-clicked row. Page indices are one higher than
        /// row indices.
        /// </summary>
        private void lvFolderList_DoubleClick(object sender, EventArgs e)
        {
            if (lvFolderList.SelectedIndices.Count == 0)
            {
                return;
            }
            int ind = lvFolderList.SelectedIndices[0];
            tcTargetFolders.SelectedIndex = ind + 1;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ClientSize is bound to the MyClientSize setting, so returning to the normal state
            // before saving stores the normal window size rather than the maximized one.
            this.WindowState = FormWindowState.Normal;
            Twinpl.Properties.Settings.Default.Save();
            
            try
            {
                // Saves the open folders for the next start. A failure is ignored so that the form
                // still closes.
                SaveFile(DefaultSaveFilePath);
            }
            catch (Exception ex)
            {
                // don't care
            }
        }

        /// <summary>
        /// Like the list's DragOver: Ctrl copies, and anything else moves.
        /// </summary>
        private void tcTargetFolders_DragOver(object sender, DragEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A drop on a tab header copies or moves files into that tab's folder. The source is
        /// whichever browser's selection matches the dropped paths: the left browser first, then
        /// the selected tab's browser. A drag from tab 2 onto the header of tab 3 moves the items
        /// from tab 2 to tab 3.
        /// </summary>
        private void tcTargetFolders_DragDrop(object sender, DragEventArgs e)
        {
            // ファイルのリストを取得
            var filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            ExplorerBrowser expFrom;
            ExplorerBrowser expSelf = tcTargetFolders.SelectedIndex > 0 ? ExplorerList[tcTargetFolders.SelectedIndex - 1] : null;
            if (CompareSelectedFiles(filePaths, explorerBrowser1))
            {
                expFrom = explorerBrowser1;
            }
            else if (expSelf != null && CompareSelectedFiles(filePaths, expSelf))
            {
                expFrom = ExplorerList[tcTargetFolders.SelectedIndex - 1];
            }
            else
            {
                MessageBox.Show(string.Format("選択されたファイルが取得できませんでした。"),"",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning);  
                return;
            }

            // Finds the header under the drop point. A drop outside every header, or on the list
            // page's header, does nothing.
            System.Drawing.Point p = tcTargetFolders.PointToClient(new System.Drawing.Point(e.X, e.Y));
            TabPage tpTmp = null;
            // Headers do not overlap, so at most one of them contains the point.
            for (int i = 0; i < tcTargetFolders.TabPages.Count; i++)
            {
                if (tcTargetFolders.GetTabRect(i).Contains(p))
                {
                    tpTmp = tcTargetFolders.TabPages[i];
                }
            }

            if (tpTmp == null)
            {
                return;
            }
            // A drop on the source tab's own header ends in CopyMoveOperation2's same-folder
            // message.
            int index = this.tcTargetFolders.TabPages.IndexOf(tpTmp);
            if (index == 0)
            {
                return;
            }
            var expTo = ExplorerList[index - 1];

            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                toolStripStatusLabel1.Image = Resources.copy_to_right;
                CopyOperation(expFrom, expTo);
            }
            else
            {
                toolStripStatusLabel1.Image = Resources.move_to_right;
                MoveOperation(expFrom, expTo);
            }
        }

        // ファイルやパスを移動またはコピーする（シェル関数を使用）
        public class ShellOperationFunction
        {
            //ファイルの移動や削除の時に使用する操作
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            private struct SHFILEOPSTRUCT
            {
                /// <summary>
                /// The field order and types follow the shell's Unicode SHFILEOPSTRUCT, because the
                /// struct is passed to SHFileOperation field by field in this order. hwnd stays
                /// zero, so the shell's dialogs have no owner window.
                /// </summary>
                public IntPtr hwnd;//親ウィンドウ
                public FO_Func wFunc;//操作
                [MarshalAs(UnmanagedType.LPWStr)]
                public string pFrom;//コピー元ファイル
                [MarshalAs(UnmanagedType.LPWStr)]
                public string pTo;//コピー先ファイル
                public ushort fFlags;//動作オプション
                /// <summary>
                /// The shell sets this when the user cancels during the operation.
                /// </summary>
                public bool fAnyOperationsAborted;
                public IntPtr hNameMappings;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lpszProgressTitle;//進行状況ダイアログの表示名
            }

            //SHFILEOPSTRUCTのwFunc用
            private enum FO_Func : uint
            {
                /// <summary>
                /// The FO_ values select the operation in wFunc. FOF_ALLOWUNDO is a flag for
                /// fFlags, not an operation.
                /// </summary>
                FO_MOVE = 0x0001,	//ファイルの移動
                FO_COPY = 0x0002,	//ファイルのコピー
                FO_DELETE = 0x0003,	//ファイルの削除
                FO_RENAME = 0x0004,	//ファイル名の変更
                FOF_ALLOWUNDO = 0x0040
            }

            /// <summary>
            /// CharSet.Unicode here matches the struct's CharSet, so the string fields reach the
            /// shell as wide strings.
            /// </summary>
            [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
            private static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);
            /// <summary>
            /// A single struct shared by every call and every instance. Each call overwrites wFunc,
            /// fFlags, pFrom and pTo, while hwnd, hNameMappings and lpszProgressTitle are never
            /// assigned and keep their default zero or null.
            /// </summary>
            private static SHFILEOPSTRUCT _ShFile;

            /// <summary>
            /// Copies the listed files and folders into targetDir in a single shell operation, and
            /// throws if it fails or is aborted.
            /// </summary>
            public void CopyFiles(string[] sourceFiles, string targetDir)
            {
                CopyMoveFiles(sourceFiles, targetDir, false);
            }

            /// <summary>
            /// Moves the listed files and folders into targetDir in a single shell operation, and
            /// throws if it fails or is aborted.
            /// </summary>
            public void MoveFiles(string[] sourceFiles, string targetDir)
            {
                CopyMoveFiles(sourceFiles, targetDir, true);
            }

            // ShellOperationFunctionを使用したファイル・フォルダのコピー
            private static void CopyMoveFiles(string[] sourceFiles, string targetDir, bool moveMode)
            {
                // The shell takes its sources as one string with each path ended by a null, and
                // the list ended by a second null. Each path gets its own "\0" here, and the final
                // null is added when the string is marshalled. ["C:\a.txt", "C:\b"] becomes
                // "C:\a.txt\0C:\b\0" plus that terminator.
                string _SourceFiles = "";
                foreach (string s in sourceFiles)
                {
                    _SourceFiles += s;
                    _SourceFiles += "\0";   //　区切りのnullを最後につける
                }
                bool failed = false;
                try
                {
                    // Only FO_MOVE or FO_COPY is ever set here.
                    _ShFile.wFunc = (moveMode) ? FO_Func.FO_MOVE : FO_Func.FO_COPY;
                    // The same value as FO_Func.FOF_ALLOWUNDO, so the shell keeps undo information
                    // for the operation.
                    _ShFile.fFlags = 0x0040;
                    _ShFile.pFrom = _SourceFiles;
                    // The destination, too, must end in a double null.
                    _ShFile.pTo = targetDir + "\0";
                    // Any shell-level failure comes back only as the return value and
                    // fAnyOperationsAborted, and is thrown below so that the caller reports it. The
                    // catch below sees marshalling errors only.
                    failed = SHFileOperation(ref _ShFile) != 0 || _ShFile.fAnyOperationsAborted;
                }
                catch (Exception e)
                {
                    // An exception here is shown in this message box and not rethrown. failed is
                    // still false, so nothing is thrown to the caller.
                    MessageBox.Show(e.Message);
                }
                if (failed)
                {
                    // CopyMoveOperation2 catches this, shows the message and writes an error to
                    // the status bar.
                    throw new Exception((moveMode ? "移動" : "コピー") + "に失敗しました。");
                }
            }
        }
    }
}
