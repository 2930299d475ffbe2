// A stand-in for the Windows shell's Explorer browser control (Windows API Code Pack), for Mono on Linux,
// where there is no COM and no shell. It lists the folder it was navigated to, one row per folder and
// file, follows changes on disk, keeps a back and forward history, opens a folder row on a double click
// and drags the selected rows out as a file drop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;

namespace Microsoft.WindowsAPICodePack.Controls
{
    public class NavigationCompleteEventArgs : EventArgs
    {
    }

    public enum PaneVisibilityState
    {
        Hide
    }

    public enum NavigationLogDirection
    {
        Backward,
        Forward
    }
}

namespace Microsoft.WindowsAPICodePack.Controls.WindowsForms
{
    public class BrowserPaneVisibility
    {
        // There is no navigation pane here; the setting is only kept.
        public PaneVisibilityState Navigation { get; set; }
    }

    public class BrowserNavigationOptions
    {
        public BrowserPaneVisibility PaneVisibility { get; } = new BrowserPaneVisibility();
    }

    public class BrowserNavigationLog
    {
        internal readonly List<ShellObject> Locations = new List<ShellObject>();
        internal int CurrentIndex = -1;

        public ShellObject CurrentLocation
        {
            get { return CurrentIndex < 0 ? null : Locations[CurrentIndex]; }
        }

        public bool CanNavigateBackward
        {
            get { return CurrentIndex > 0; }
        }

        public bool CanNavigateForward
        {
            get { return CurrentIndex < Locations.Count - 1; }
        }
    }

    public class ExplorerBrowser : UserControl
    {
        private readonly ListView itemsView = new ListView();
        private readonly FileSystemWatcher watcher = new FileSystemWatcher();

        public ExplorerBrowser()
        {
            itemsView.Dock = DockStyle.Fill;
            itemsView.View = View.Details;
            itemsView.FullRowSelect = true;
            itemsView.HideSelection = false;
            itemsView.Columns.Add("名前", 240);
            itemsView.Columns.Add("サイズ", 100, HorizontalAlignment.Right);
            itemsView.DoubleClick += ItemsView_DoubleClick;
            itemsView.ItemDrag += ItemsView_ItemDrag;
            Controls.Add(itemsView);
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName;
            watcher.Created += Watcher_Changed;
            watcher.Deleted += Watcher_Changed;
            watcher.Renamed += Watcher_Changed;
        }

        public BrowserNavigationOptions NavigationOptions { get; } = new BrowserNavigationOptions();

        public string PropertyBagName { get; set; }

        public BrowserNavigationLog NavigationLog { get; } = new BrowserNavigationLog();

        public event EventHandler<NavigationCompleteEventArgs> NavigationComplete;

        /// <summary>
        /// The items selected in the list, in list order.
        /// </summary>
        public IReadOnlyList<ShellObject> SelectedItems
        {
            get
            {
                var items = new List<ShellObject>();
                foreach (ListViewItem lvi in itemsView.SelectedItems)
                {
                    items.Add((ShellObject)lvi.Tag);
                }
                return items;
            }
        }

        /// <summary>
        /// Shows the folder and makes it the newest entry of the history, dropping the entries
        /// that were ahead of the current one.
        /// </summary>
        public void Navigate(ShellObject shellObject)
        {
            ShowFolder(shellObject);
            var log = NavigationLog;
            log.Locations.RemoveRange(log.CurrentIndex + 1, log.Locations.Count - log.CurrentIndex - 1);
            log.Locations.Add(shellObject);
            log.CurrentIndex++;
            NavigationComplete?.Invoke(this, new NavigationCompleteEventArgs());
        }

        public void NavigateLogLocation(NavigationLogDirection direction)
        {
            var log = NavigationLog;
            int index = log.CurrentIndex + (direction == NavigationLogDirection.Backward ? -1 : 1);
            if (index < 0 || index >= log.Locations.Count)
            {
                return;
            }
            ShowFolder(log.Locations[index]);
            log.CurrentIndex = index;
            NavigationComplete?.Invoke(this, new NavigationCompleteEventArgs());
        }

        /// <summary>
        /// Lists the current folder again.
        /// </summary>
        public override void Refresh()
        {
            ListItems(itemsView.Tag as ShellObject);
            base.Refresh();
        }

        private void ShowFolder(ShellObject folder)
        {
            // A file or an unreadable folder fails here, before anything changes.
            ListItems(folder);
            watcher.EnableRaisingEvents = false;
            watcher.Path = folder.ParsingName;
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Fills the list with the folders and then the files of a folder, each sorted by name, and
        /// keeps the selection of the items that are still there. The folder is read before the
        /// list changes; the list then shows it.
        /// </summary>
        private void ListItems(ShellObject folder)
        {
            if (folder == null)
            {
                return;
            }
            var selected = new HashSet<string>();
            foreach (ShellObject item in SelectedItems)
            {
                selected.Add(item.ParsingName);
            }
            var rows = new List<ListViewItem>();
            var folderInfo = new DirectoryInfo(folder.ParsingName);
            foreach (DirectoryInfo di in Sorted(folderInfo.GetDirectories()))
            {
                rows.Add(NewRow(di.FullName, "", selected));
            }
            foreach (FileInfo fi in Sorted(folderInfo.GetFiles()))
            {
                rows.Add(NewRow(fi.FullName, fi.Length.ToString("N0"), selected));
            }
            itemsView.BeginUpdate();
            itemsView.Items.Clear();
            itemsView.Items.AddRange(rows.ToArray());
            itemsView.EndUpdate();
            itemsView.Tag = folder;
        }

        private static T[] Sorted<T>(T[] infos) where T : FileSystemInfo
        {
            Array.Sort(infos, (a, b) => StringComparer.OrdinalIgnoreCase.Compare(a.Name, b.Name));
            return infos;
        }

        private static ListViewItem NewRow(string path, string size, HashSet<string> selected)
        {
            var item = new ShellObject(path);
            var lvi = new ListViewItem(new string[] { item.Name, size });
            lvi.Tag = item;
            lvi.Selected = selected.Contains(path);
            return lvi;
        }

        private void ListChangedItems()
        {
            try
            {
                ListItems(itemsView.Tag as ShellObject);
            }
            catch (IOException)
            {
                // An item went away while the folder was read; its own change lists it again.
            }
        }

        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // The watcher reports on a worker thread; the list is filled again on the UI thread.
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke((Action)ListChangedItems);
                }
            }
            catch (InvalidOperationException)
            {
                // The control was closed meanwhile.
            }
        }

        private void ItemsView_DoubleClick(object sender, EventArgs e)
        {
            if (itemsView.SelectedItems.Count == 0)
            {
                return;
            }
            var item = (ShellObject)itemsView.SelectedItems[0].Tag;
            if (Directory.Exists(item.ParsingName))
            {
                Navigate(item);
            }
        }

        private void ItemsView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            var paths = new List<string>();
            foreach (ShellObject item in SelectedItems)
            {
                paths.Add(item.ParsingName);
            }
            var data = new DataObject(DataFormats.FileDrop, paths.ToArray());
            DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                watcher.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
