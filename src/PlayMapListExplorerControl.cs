/*
 * Shows saved play lists as a tree with one root node, a child node per PlayList (tagged with that
 * object) and grandchildren per PlayListItem. A PlayListManager loads the lists at construction.
 * Changes are persisted in one of two ways: by saving the whole manager when
 * PlayListManager.IsListSavedInFile is true, or otherwise by protocol calls that create, modify or
 * delete single lists. New or overwritten lists are built from the cameras playing in the
 * ViewGroup's current layout, and loading a list stops all play, restarts each camera in its
 * numbered view and restores the layout. ViewGroup must be set before creating, saving or loading,
 * because those paths dereference it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using ICSharpCode.Core;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Utility;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
    /// <summary>
    /// Description of PlayMapListExplorerControl.
    /// </summary>
    public partial class PlayMapListExplorerControl : UserControl, IPlayMapListExplorer
    {
        /// <summary>
        /// In-memory play lists. Tree nodes tag these same objects, so every add, remove or clear
        /// must update both the list and the tree.
        /// </summary>
        private PlayListManager m_PlayListManager = new PlayListManager();
        /// <summary>
        /// Node image indices: 0 is the root folder, 1 a play list and 2 a camera item, following
        /// the order the constructor adds them.
        /// </summary>
        private ImageList il = new ImageList();

        public event EventHandler<IDNameEventArgs> ItemSelected;

        public event EventHandler<IDNameEventArgs> ItemDoAction;

        /// <summary>
        /// Add-in tree path checked in the constructor for a menu that replaces the designer's
        /// context menu.
        /// </summary>
        protected string ContextMenuPath = "/Galnolio/Workbench/SixteenVideos/PlayMapListExplorer/ContextMenu";

        public PlayMapListExplorerControl()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            LoggingService.Info("Open one PlayMapListExplorerControl instance, for video watch.");

            //读取播放列表
            try
            {
                // If loading throws, the list is emptied so the tree starts with only the root, an
                // error is shown, and construction carries on.
                m_PlayListManager.Load();
            }
            catch (Exception e)
            {
                m_PlayListManager.PlayList.Clear();
                LoggingService.Error(e);
                MessageService.ShowError(
                    ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.LoadListFailed") +
                    ", " + e.Message);
            }


            // initialize ImageList
            il.ColorDepth = ColorDepth.Depth32Bit;
            // The order of these three adds fixes the indices 0, 1 and 2 used by FillTreeView and
            // ProcessPlayList.
            il.Images.Add(ResourceService.GetBitmap("Icons.16x16.ClosedFolderBitmap"));
            il.Images.Add(ResourceService.GetBitmap("TORTAVIA.NetView.PlayList"));
            il.Images.Add(ImageListHelper.GetImage16X16(typeof(CameraDevice)));

            treeView1.ImageList = il;
            MenuItemLoad.Click += MenuItemLoad_Click;
            MenuItemNew.Click += MenuItemNew_Click;
            MenuItemSave.Click += MenuItemSave_Click;
            MenuItemRemove.Click += MenuItemRemove_Click;
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseDoubleClick);

            // Builds the root and the list nodes now. Init then finds an existing root and only
            // retitles it.
            FillTreeView();

            // When a non-empty add-in menu exists, it replaces contextMenuStrip1 on the tree.
            // After that, the Opening handler and the designer's Load/New/Save/Remove items no
            // longer apply to right-clicks.
            if (AddInTree.ExistsTreeNode(ContextMenuPath))
            {
                ContextMenuStrip menu = MenuService.CreateContextMenu(this, ContextMenuPath);
                if (menu != null && menu.Items.Count > 0)
                {
                    treeView1.ContextMenuStrip = menu;
                }
            }

            // The control subscribes to a static event here and unsubscribes in Dispose1, so the
            // event source does not keep a disposed control reachable.
            ResourceService.LanguageChanged += ResourceService_LanguageChanged;
            Init();
        }

        void ResourceService_LanguageChanged(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Sets the root node's text in the current language, or adds a bare root if the tree is
        /// empty. It runs at construction and on every language change.
        /// </summary>
        private void Init()
        {
            string t_PlayMapList = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.PlayMapList");
            if (treeView1.Nodes.Count > 0)
                treeView1.Nodes[0].Text = t_PlayMapList;
            else
                treeView1.Nodes.Add(t_PlayMapList);
        }

        private IViewGroup m_ViewGroup;
        /// <summary>
        /// The setter only stores the value; nothing is refreshed when the view group changes.
        /// </summary>
        public IViewGroup ViewGroup
        {
            get { return m_ViewGroup; }
            set
            {
                if (m_ViewGroup != value)
                {
                    m_ViewGroup = value;
                }
            }
        }

        public TreeView treeview
        {
            get { return this.treeView1; }
        }

        TreeNode SelectedNode
        {
            get { return this.treeView1.SelectedNode; }
        }

        // 右键菜单打开
        void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Load, Save and Remove are enabled only when a play list node is selected, not the
            // root or a camera item. New stays enabled in every case.
            if (SelectedNode != null && (SelectedNode.Tag is PlayList))
            {
                MenuItemLoad.Enabled = true;
                MenuItemRemove.Enabled = true;
                MenuItemSave.Enabled = true;
            }
            else
            {
                MenuItemLoad.Enabled = false;
                MenuItemRemove.Enabled = false;
                MenuItemSave.Enabled = false;
            }
        }

        // 右键菜单事件
        void MenuItemLoad_Click(object sender, EventArgs e)
        {
            LoadPlayList();
        }

        void MenuItemNew_Click(object sender, EventArgs e)
        {
            CreatePlayList();
        }

        void MenuItemSave_Click(object sender, EventArgs e)
        {
            SaveSelectedPlayList();
        }
        void MenuItemRemove_Click(object sender, EventArgs e)
        {

            RemoveSelectedPlayList();
        }

        /// <summary>
        /// Discards every node and rebuilds the tree from m_PlayListManager: a root, then one node
        /// per list with one child per item.
        /// </summary>
        private void FillTreeView()
        {
            treeView1.Nodes.Clear();
            TreeNode n = new TreeNode(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.PlayMapList"));
            n.ImageIndex = 0;
            n.SelectedImageIndex = 0;
            treeView1.Nodes.Add(n);
            treeView1.ExpandAll();
            if (m_PlayListManager.PlayList.Count > 0)
            {
                foreach (PlayList P in m_PlayListManager.PlayList)
                {
                    TreeNode t = new TreeNode(P.Name);
                    t.Tag = P;
                    t.ImageIndex = 1;
                    t.SelectedImageIndex = 1;
                    n.Nodes.Add(t);
                    if (P.Items.Count > 0)
                    {
                        foreach (PlayListItem listitem in P.Items)
                        {
                            TreeNode t1 = new TreeNode(listitem.Item.Name);
                            t1.Tag = listitem;
                            t1.ImageIndex = 2;
                            t1.SelectedImageIndex = 2;
                            t.Nodes.Add(t1);
                        }
                    }
                }
            }
        }

        //将播放列表添加到树中
        private void ProcessPlayList(PlayList PlayList)
        {
            // Decides between two cases by whether the object is already in the manager. If it is
            // new, it is appended to both the manager and the tree. If it is already known,
            // SerData replaced its items, so only that list node's children are rebuilt.
            if (m_PlayListManager.PlayList.IndexOf(PlayList) < 0)
            {
                m_PlayListManager.PlayList.Add(PlayList);
                TreeNode n = new TreeNode(PlayList.Name);
                n.Tag = PlayList;
                n.ImageIndex = 1;
                n.SelectedImageIndex = 1;
                treeView1.Nodes[0].Nodes.Add(n);
                foreach (PlayListItem pi in PlayList.Items)
                {
                    TreeNode ni = new TreeNode(pi.Item.Name);
                    ni.Tag = pi;
                    ni.ImageIndex = 2;
                    ni.SelectedImageIndex = 2;
                    n.Nodes.Add(ni);
                }
            }
            else
            {
                foreach (TreeNode t in treeView1.Nodes[0].Nodes)
                {
                    if (t.Tag == PlayList)
                    {
                        t.Nodes.Clear();
                        foreach (PlayListItem pi in PlayList.Items)
                        {
                            TreeNode ni = new TreeNode(pi.Item.Name);
                            ni.Tag = pi;
                            ni.ImageIndex = 2;
                            ni.SelectedImageIndex = 2;
                            t.Nodes.Add(ni);
                        }
                    }
                }
            }
            // In file mode the whole manager is written after every change; in protocol mode
            // SerData has already sent the change.
            if (PlayListManager.IsListSavedInFile)
            {
                m_PlayListManager.Save();
            }
        }

        private bool m_disposed;
        /// <summary>
        /// Called first from Dispose. The unsubscribe runs on every call, before the guard.
        /// </summary>
        private void Dispose1(bool disposing)
        {
            LoggingService.Info("PlayMapListExplorerControl disposed here.");
            ResourceService.LanguageChanged -= ResourceService_LanguageChanged;

            if (m_disposed)
                return;

            try
            {
                if (PlayListManager.IsListSavedInFile)
                {
                    m_PlayListManager.Save();
                }
            }
            finally
            {
                // Runs even if Save throws, though the exception still propagates. Because the
                // flag takes the value of disposing, only a disposing call sets it, and a later
                // call would save again.
                m_disposed = disposing;
            }
        }

        private void OnItemDoAction(IDNameEventArgs e)
        {
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            EventHandler<IDNameEventArgs> tmp = ItemDoAction;
            if (tmp != null)
            {
                tmp(this, e);
            }
        }

        private void OnItemSelected(IDNameEventArgs e)
        {
            EventHandler<IDNameEventArgs> tmp = ItemSelected;
            if (tmp != null)
            {
                tmp(this, e);
            }
        }

        /// <summary>
        /// Fires for any node; LoadPlayList ignores nodes that are not play lists.
        /// </summary>
        void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            LoadPlayList();
        }

        void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only play list nodes raise ItemSelected; the root and camera items do not.
            if (e.Node.Tag is PlayList)
            {
                OnItemSelected(new IDNameEventArgs(e.Node.Tag as IIDName));
            }
        }

        // 右键菜单显示控制
        void treeview_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click selects the node under the cursor, so the Opening handler and menu
            // actions work on the node that was clicked. Clicking empty space keeps the previous
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = this.treeview.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    this.treeview.SelectedNode = node;
                }
            }
        }

        //序列化数据
        private PlayList SerData(CreatePlayListForm F)
        {
            // Create mode makes a new PlayList whose ID is the current time formatted to the
            // second as 14 digits. In protocol mode that ID is then replaced by the value
            // CreateListByProtocol returns.
            if (F.IsCreatePlayList) //新建列表
            {
                PlayList PlayList = new PlayList(DateTime.Now.ToString("yyyyMMddHHmmss"), F.PlayListName);
                PlayList.LayoutEngine = this.m_ViewGroup.CurrentLayout;
                ILayout Layout = this.m_ViewGroup.CurrentLayout as ILayout;
                // The control's index i becomes the item's VideoNO as text; for example, the third
                // view gives "2". LoadPlayList converts it back to an index into ViewGroup.Items.
                // Views with no camera are skipped, so the numbers can have gaps.
                for (int i = 0; i < Layout.Controls.Count; i++)
                {
                    ControlViewPlay icp = Layout.Controls[i] as ControlViewPlay;
                    if (icp.Player is IViewPlay)
                    {
                        IViewPlay o = icp.Player as IViewPlay;
                        if (o.CameraDevice != null)
                        {
                            PlayListItem PlayListItem = new PlayListItem(i.ToString(),
                                                                         (icp.Player as IViewPlay).CameraDevice);
                            PlayList.Items.Add(PlayListItem);
                        }
                    }
                }
                if (!PlayListManager.IsListSavedInFile)   //以命令方式保存到数据库
                {
                    PlayList.ID = PlayListManager.CreateListByProtocol(PlayList);
                }
                return PlayList;
            }
            // Overwrite mode reuses the chosen list object, clearing its items and refilling them
            // from the current layout. ProcessPlayList therefore finds it in the manager and takes
            // its update branch.
            PlayList selectedItem = F.SelectedItem as PlayList;           //已有列表
            if (selectedItem != null)
            {
                selectedItem.LayoutEngine = this.m_ViewGroup.CurrentLayout;
                ILayout Layout = this.m_ViewGroup.CurrentLayout as ILayout;
                selectedItem.Items.Clear();
                for (int i = 0; i < Layout.Controls.Count; i++)
                {
                    ControlViewPlay icp = Layout.Controls[i] as ControlViewPlay;
                    if (icp.Player is IViewPlay)
                    {
                        IViewPlay o = icp.Player as IViewPlay;

                        if (o.CameraDevice != null)
                        {
                            PlayListItem PlayListItem1 = new PlayListItem(i.ToString(),
                                                                          (icp.Player as IViewPlay).CameraDevice);
                            selectedItem.Items.Add(PlayListItem1);
                        }
                    }
                }
            }
            if (!PlayListManager.IsListSavedInFile)   //以命令方式保存到数据库
            {
                PlayListManager.ModidyListByProtocol(selectedItem);
            }
            return selectedItem;
        }

        //对话框中填充
        private void FillCombox(ComboBox cbList)
        {
            // Fills the dialog's combo box with every known list and preselects the first one when
            // there is at least one.
            cbList.Items.Clear();
            foreach (object o in m_PlayListManager.PlayList)
            {
                cbList.Items.Add(o);
            }
            if (cbList.Items.Count > 0)
                cbList.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the dialog in overwrite mode with the selected list preselected. On OK, the list
        /// is rebuilt from the current views and stored.
        /// </summary>
        public void SaveSelectedPlayList()
        {
            if (this.SelectedNode != null && this.SelectedNode.Tag is PlayList)
            {
                CreatePlayListForm F = new CreatePlayListForm(false);
                FillCombox(F.CBList);
                F.SelectedItem = this.SelectedNode.Tag as PlayList;
                if (F.ShowDialog() == DialogResult.OK)
                {
                    ProcessPlayList(SerData(F));
                }
            }
        }

        /// <summary>
        /// Opens the dialog in create mode. SerData still follows the dialog's IsCreatePlayList
        /// flag, so the dialog decides whether a new list is made.
        /// </summary>
        public void CreatePlayList()
        {
            CreatePlayListForm F = new CreatePlayListForm(true);
            FillCombox(F.CBList);
            F.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.NewPlayMapList");
            if (F.ShowDialog() == DialogResult.OK)
            {
                ProcessPlayList(SerData(F));
            }
        }
        public void RemoveSelectedPlayList()
        {
            if (SelectedNode != null && SelectedNode.Tag is PlayList)
            {
                // Nothing is removed unless the user confirms.
                bool re = MessageService.AskQuestion(
    ResourceService.GetString(
"TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.RemoveSelectedPlayList"));
                if (!re)
                {
                    return;
                }
                try
                {
                    PlayList PlayList = this.SelectedNode.Tag as PlayList;
                    // In protocol mode the remote delete comes first. If it throws, the list stays
                    // in memory and in the tree, and the error is logged and shown.
                    if (!PlayListManager.IsListSavedInFile)   //以命令方式保存到数据库
                    {
                        PlayListManager.DeleteListByProtocol(PlayList);
                    }
                    m_PlayListManager.PlayList.Remove(PlayList);
                    LoggingService.Debug("删除播放列表:" + PlayList.Name);
                    this.SelectedNode.Remove();
                    if (PlayListManager.IsListSavedInFile)
                    {
                        m_PlayListManager.Save();
                    }
                }
                catch (Exception err)
                {
                    LoggingService.Error("Remove selected playlist failed!\r\n" + err);
                    MessageService.ShowError(err.Message);
                }
            }
        }

        public virtual void LoadPlayList()
        {
            if (SelectedNode != null && SelectedNode.Tag is PlayList)
            {
                try
                {
                    PlayList L = this.SelectedNode.Tag as PlayList;
                    LoggingService.Debug("正在载入播放列表:" + L.Name);
                    // Stops all current play before the list's cameras are started in their saved
                    // views.
                    m_ViewGroup.Manager.StopAllPlay();  //停止当前任何播放
                    foreach (PlayListItem li in L.Items)
                    {
                        // Int16 conversion of VideoNO gives the view index. A view that is not a
                        // ControlViewPlay, or an item that is not a CameraDevice, is skipped.
                        ControlViewPlay icv = m_ViewGroup.Items[Convert.ToInt16(li.VideoNO)] as ControlViewPlay;
                        if (icv != null && li.Item is CameraDevice)
                        {
                            icv.Play((CameraDevice)li.Item);
                        }
                    }
                    // The saved layout is applied only after the cameras have been started.
                    m_ViewGroup.CurrentLayout = L.LayoutEngine;
                    LoggingService.Debug(L.Name + " 加载播放列表完成");
                }
                catch (Exception exp)
                {
                    LoggingService.Error(exp);
                }
                // Outside the try block, so ItemDoAction is raised even when loading failed and
                // was only logged.
                OnItemDoAction(new IDNameEventArgs(this.SelectedNode.Tag as IIDName));
            }
        }

        /// <summary>
        /// After OK, lists are deleted one by one through the protocol in database mode, then the
        /// manager is emptied and the tree rebuilt with only the root. In file mode nothing is
        /// written here; the empty list is saved on dispose or at the next add or remove.
        /// </summary>
        public void ClearPlayList()
        {
            if (MessageBox.Show(
                ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.ClearPlayList"),
                ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.Question"),
                MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (!PlayListManager.IsListSavedInFile)
                {
                    foreach (PlayList t in m_PlayListManager.PlayList)
                    {
                        PlayListManager.DeleteListByProtocol(t);
                    }
                }
                m_PlayListManager.PlayList.Clear();
                FillTreeView();
            }
        }

        /// <summary>
        /// Renames the selected list object, sends the change through the protocol in database
        /// mode, and updates the text of the matching list node. In file mode the new name is
        /// written only at the next save of the manager.
        /// </summary>
        public void ReNamePlayList()
        {
            if (SelectedNode == null || !(SelectedNode.Tag is PlayList))
            {
                return;
            }
            ReNameForm reNameForm = new ReNameForm();
            PlayList playList = SelectedNode.Tag as PlayList;
            reNameForm.PlayListName = playList.Name;
            if (reNameForm.ShowDialog() == DialogResult.OK)
            {
                playList.Name = reNameForm.PlayListName;
                if (!PlayListManager.IsListSavedInFile)
                {
                    PlayListManager.ModidyListByProtocol(playList);
                }
                foreach (TreeNode t in treeview.Nodes[0].Nodes)
                {
                    if (t.Tag == playList)
                    {
                        t.Text = playList.Name;
                        break;
                    }
                }
            }
        }
    }
}
