/*
 * A record search page for one camera. Setting SelectedItems picks the camera, which is the first
 * item if that item is a camera, and enables Search only when the user may query it. Search runs a
 * FileSearch over the chosen range, type and store; when it ends, it replaces Files and redraws
 * the list. Playing a file marks it as playing, raises ItemDoAction and redraws. Stop only raises
 * ItemStopAction, and the playing mark is cleared when StopFile is later called for that file.
 * Files that are playing keep their object and their mark across searches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
    /// <summary>
    /// The record page: searches the selected camera's record files by time range, file type and
    /// store, lists them, and asks for the chosen ones to be played or stopped.
    /// </summary>
    public class RecordNavigationControl : UserControl
    {
        public event EventHandler<IDNameEventArgs> ItemDoAction;
        public event EventHandler<IDNameEventArgs> ItemStopAction;
        /// <summary>
        /// Raised before each search starts, whatever that search later finds.
        /// </summary>
        public event EventHandler RecordSearchFileBegin;

        /// <summary>
        /// Read once in the constructor to build the list's context menu.
        /// </summary>
        protected string ContextMenuPath = "/Zxvnms/Workbench/SixteenVideos/RecordNavigation/ContextMenu";

        IList<IIDName> m_SelectedItems = new List<IIDName>();
        /// <summary>
        /// Every loop in this control reads its entries as QueryFileInfo, so it is expected to hold
        /// only such files.
        /// </summary>
        IList<VideoFile> m_Files = new List<VideoFile>();
        Label m_Camera = new Label();
        DateTimePicker m_Start = new DateTimePicker();
        DateTimePicker m_End = new DateTimePicker();
        ComboBox m_FileType = new ComboBox();
        ComboBox m_StoreType = new ComboBox();
        Button m_Search = new Button();
        ListView m_List = new ListView();

        public RecordNavigationControl()
        {
            TableLayoutPanel form = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            // The search range starts a week before today; the end picker keeps its default value,
            // the current date and time.
            m_Start.Value = DateTime.Today.AddDays(-7);
            m_Start.Format = m_End.Format = DateTimePickerFormat.Short;
            m_FileType.DropDownStyle = m_StoreType.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (FileType type in Enum.GetValues(typeof(FileType)))
                m_FileType.Items.Add(type);
            foreach (StoreType type in Enum.GetValues(typeof(StoreType)))
                m_StoreType.Items.Add(type);
            // Both filters start at All, so the first search narrows only by time.
            m_FileType.SelectedItem = FileType.All;
            m_StoreType.SelectedItem = StoreType.All;
            m_Search.Text = "Search";
            // Stays disabled until SelectedItems names a camera that the user may query.
            m_Search.Enabled = false;
            m_Search.Click += delegate { Search(); };
            m_Camera.AutoSize = true;
            form.Controls.Add(m_Camera);
            form.SetColumnSpan(m_Camera, 2);
            foreach (Control c in new Control[] { new Label { Text = "From", AutoSize = true }, m_Start, new Label { Text = "To", AutoSize = true }, m_End,
                new Label { Text = "Type", AutoSize = true }, m_FileType, new Label { Text = "Store", AutoSize = true }, m_StoreType, m_Search })
                form.Controls.Add(c);

            m_List.Dock = DockStyle.Fill;
            m_List.View = View.Details;
            m_List.FullRowSelect = true;
            m_List.Columns.Add("File", 140);
            m_List.Columns.Add("Start", 120);
            m_List.Columns.Add("End", 120);
            m_List.Columns.Add("Size", 70);
            m_List.Columns.Add("State", 60);
            m_List.DoubleClick += delegate
            {
                foreach (IIDName file in SelectedFiles)
                    PlayFile(file);
            };
            // The list is added before the top panel because Windows Forms docks the last-added
            // control first: the panel takes the top and the list fills the rest.
            Controls.Add(m_List);
            Controls.Add(form);
            m_List.ContextMenuStrip = MenuService.CreateContextMenu(this, ContextMenuPath);
        }

        /// <summary>The devices given to the page; a search is for the first, when it is a camera.</summary>
        public IList<IIDName> SelectedItems
        {
            get { return m_SelectedItems; }
            set
            {
                // Copies the given items, so later changes to the caller's list do not reach this
                // page.
                m_SelectedItems = new List<IIDName>(value);
                CameraDevice camera = SelectedCamera;
                m_Camera.Text = camera == null ? string.Empty : camera.Name;
                // Permission is checked per camera; when the first item is not a camera, the label
                // is cleared and Search is disabled.
                m_Search.Enabled = camera != null && camera.Permission[Permission.Query];
            }
        }

        /// <summary>The first selected item, when it is a camera.</summary>
        CameraDevice SelectedCamera
        {
            get { return m_SelectedItems.Count > 0 ? m_SelectedItems[0] as CameraDevice : null; }
        }

        public IList<VideoFile> Files
        {
            get { return m_Files; }
        }

        public IList<IIDName> SelectedFiles
        {
            get
            {
                List<IIDName> files = new List<IIDName>();
                // Each row's Tag holds its file, set in RefreshFileList.
                foreach (ListViewItem item in m_List.SelectedItems)
                    files.Add((IIDName)item.Tag);
                return files;
            }
        }

        public View View
        {
            get { return m_List.View; }
            set { m_List.View = value; }
        }

        public bool ShowGroups
        {
            get { return m_List.ShowGroups; }
            set { m_List.ShowGroups = value; }
        }

        internal DateTime StartTime
        {
            get { return m_Start.Value; }
            set { m_Start.Value = value; }
        }

        internal DateTime EndTime
        {
            get { return m_End.Value; }
            set { m_End.Value = value; }
        }

        internal StoreType StoreType
        {
            get { return (StoreType)m_StoreType.SelectedItem; }
            set { m_StoreType.SelectedItem = value; }
        }

        public void Search()
        {
            CameraDevice camera = SelectedCamera;
            // Without a camera nothing happens, and RecordSearchFileBegin is not raised either.
            if (camera == null)
                return;
            if (RecordSearchFileBegin != null)
                RecordSearchFileBegin(this, EventArgs.Empty);
            // The search takes the picker and filter values as they are now; changing them
            // afterwards does not affect it.
            FileSearch search = new FileSearch(camera, m_Start.Value, m_End.Value, (FileType)m_FileType.SelectedItem, StoreType);
            // The handler is attached before Search is called, so it is in place when the search
            // reports its end.
            search.SearchFileOver += delegate
            {
                // A file found again that still plays keeps its object, which its window holds.
                List<VideoFile> files = new List<VideoFile>(search.Files);
                foreach (QueryFileInfo old in m_Files)
                {
                    // A match needs the same name and the same store position, so a file with the
                    // same name in the other store counts as a different file.
                    int i = files.FindIndex(f => f.FileName == old.FileName && f.SourceFilePosition == old.SourceFilePosition);
                    // An old file that is not playing, or that is not found again, is dropped in
                    // favour of the new results.
                    if (old.IsPlaying && i >= 0)
                        files[i] = old;
                }
                m_Files = files;
                RefreshFileList();
            };
            search.Search();
        }

        /// <summary>Fills the list from Files; with groups shown, the files are grouped by the store that holds them.</summary>
        public void RefreshFileList()
        {
            // BeginUpdate holds back drawing until EndUpdate, so the list repaints once instead of
            // once per row.
            m_List.BeginUpdate();
            m_List.Items.Clear();
            m_List.Groups.Clear();
            foreach (QueryFileInfo file in m_Files)
            {
                ListViewItem item = new ListViewItem(new string[] { file.Name, file.StartTime, file.EndTime, file.Size.ToString(), file.IsPlaying ? "Playing" : string.Empty });
                item.Tag = file;
                // Forward files go to the StorePU group and every other position to StoreServer;
                // the key is also the last part of the resource name for the group's title.
                string store = file.SourceFilePosition == FileStorePostion.Forward ? "StorePU" : "StoreServer";
                // Groups were cleared above, so each group is created once, for its first file.
                if (m_List.Groups[store] == null)
                    m_List.Groups.Add(store, ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo." + store));
                item.Group = m_List.Groups[store];
                m_List.Items.Add(item);
            }
            m_List.EndUpdate();
        }

        public void PlayFile(IIDName file)
        {
            ((QueryFileInfo)file).IsPlaying = true;
            // IsPlaying was set just before this, so both the handler and the redrawn list see the
            // file as playing.
            if (ItemDoAction != null)
                ItemDoAction(this, new IDNameEventArgs(file));
            RefreshFileList();
        }

        public void Stop(IIDName file)
        {
            // The playing mark is not cleared here; StopFile clears it when the window reports
            // that it has stopped.
            if (ItemStopAction != null)
                ItemStopAction(this, new IDNameEventArgs(file));
        }

        /// <summary>The file's window stopped: it no longer shows as playing.</summary>
        public void StopFile(VideoFile file)
        {
            QueryFileInfo info = file as QueryFileInfo;
            // Only a file still marked as playing causes a redraw, so repeated stop reports for
            // the same file redraw once.
            if (info != null && info.IsPlaying)
            {
                info.IsPlaying = false;
                RefreshFileList();
            }
        }
    }
}
