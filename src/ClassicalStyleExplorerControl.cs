/*
 * Shows the module manager's office hierarchy in a tree view. Encoder devices with their child
 * devices, and annunciator receivers, hosts and annunciators, sit under each office, while child
 * and neighbor routes appear as extra top-level nodes. FillTreeView builds the tree,
 * FillOfficeTreeNode recurses through offices and FillRouteDevice fills a route's subtree;
 * UpdateTreeView then sets each node's icon from its tag. Module-manager, device and sort-service
 * events keep icons, route subtrees and ordering current, and Dispose() detaches those handlers.
 * Clicks select nodes, start a camera drag carrying the camera ID, or raise ItemDoAction on a
 * double click, which PlayAllCamera also raises for up to 16 cameras.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ICSharpCode.Core;
using ICSharpCode.SharpDevelop;
using System.ComponentModel;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Controls;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module.Class;
using TORTAVIA.NetView.NavigationPanel;
using TORTAVIA.NetView.Module.Collection;
using TORTAVIA.NetView.Utility;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Resource;
using System.Drawing;
using TORTAVIA.ViewPlayManager;

namespace SixteenVideo
{
    public class ClassicalStyleExplorerControl : System.Windows.Forms.UserControl, IDisposable
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The order is container components first, then the event-handler detach, then the base
        /// control teardown, which also disposes the tree view as a child control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A parent disposing this control comes here, not to Dispose() below, which detaches
            // the handlers.
            if (disposing)
            {
                Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the single tree view docked to fill the control. The constructor must call this
        /// before FillTreeView(treeView1), which needs the tree to exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(264, 409);
            this.treeView1.ItemHeight = 18;
            this.treeView1.TabIndex = 0;
            // 
            // ClassicalStyleExplorerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "ClassicalStyleExplorerControl";
            this.Size = new System.Drawing.Size(264, 409);
            this.ResumeLayout(false);
        }


        #region 边界条件

        /// <summary>
        /// Exposed publicly. The context menu, owner drawing and node sorter are all attached to it
        /// in the constructor.
        /// </summary>
        public TreeView treeView1;
        /// <summary>
        /// Raised from treeView1_AfterSelect when a device or sub-item node becomes selected.
        /// </summary>
        public event EventHandler<IDNameEventArgs> ItemSelected;
        /// <summary>
        /// Raised for a double-clicked camera node, and by PlayAllCamera once for each camera to
        /// play.
        /// </summary>
        public event EventHandler<IDNameEventArgs> ItemDoAction;

        /// <summary>
        /// Current device. Written by AfterSelect and by the SelectedItem setter during a left
        /// click on a camera. Read as the drag payload and to confirm that a double click hit the
        /// same device.
        /// </summary>
        private Device m_SelectedDevice;
        /// <summary>
        /// Set in the constructor, so Instance returns the most recently constructed control.
        /// </summary>
        private static ClassicalStyleExplorerControl m_Instance;
        public static ClassicalStyleExplorerControl Instance
        {
            get { return m_Instance; }
        }
        /// <summary>
        /// Armed by a single left click on a camera node. Cleared on mouse up or once a drag
        /// starts, so each press starts at most one drag.
        /// </summary>
        private bool m_MouseDown;
        protected int FixCount;
        #endregion

        #region 构造函数
        /// <summary>
        /// The tree is built before handlers, owner drawing and the context menu are attached.
        /// BuildIcon runs after the local-login trim so that icons land on the final set of nodes.
        /// </summary>
        public ClassicalStyleExplorerControl()
        {
            m_Instance = this;
            InitializeComponent();

            FillTreeView(treeView1);
            treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeView1_AfterSelect);
            // On local login the root office node is dropped and the next top-level node, the
            // first route added by FillTreeView, is expanded. Indexing Nodes[0] after the removal
            // needs at least one route node. Unlike the parameterless FillTreeView, this path does
            // not call FillRouteDevice for that node.
            if (ModuleManager.Instance.IsLocalLogin)
            {
                treeView1.Nodes[0].Remove();
                TreeNode tn = treeView1.Nodes[0];
                tn.Expand();
            }

            treeView1.MouseDown += new MouseEventHandler(treeView1_MouseDown);
            treeView1.MouseUp += new MouseEventHandler(treeView1_MouseUp);
            treeView1.MouseMove += new MouseEventHandler(treeView1_MouseMove);
            ModuleManager.Instance.LoadPercent += new EventHandler<LoadEventArgs>(Instance_LoadPercent);
            ModuleManager.Instance.RouteDeviceRefrsh += new EventHandler<RouteEventArgs>(Instance_RouteDeviceRefrsh);

            // HideSelection false keeps the highlight when the tree loses focus. With
            // OwnerDrawText, only the text area of each node goes through treeView1_DrawNode.
            treeView1.HideSelection = false;
            treeView1.DrawNode += new DrawTreeNodeEventHandler(treeView1_DrawNode);
            treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // The menu is attached only when the add-in path exists and yields at least one item,
            // so an empty menu never replaces the default.
            if (AddInTree.ExistsTreeNode(ContextMenuPath))
            {
                ContextMenuStrip menu = MenuService.CreateContextMenu(treeView1, ContextMenuPath);
                if (menu != null && menu.Items.Count > 0)
                {
                    treeView1.ContextMenuStrip = menu;
                }
            }
            BuildIcon();

            //以下在装载的时候创建，不必重复创建
            ModuleManager.Instance.AlarmRaised += new EventHandler<AlarmEventArgs>(Instance_AlarmRaised);
            // Subscribes only the DO devices present now; Dispose walks the module manager's
            // current list to unsubscribe.
            foreach (DODevice device in ModuleManagerHelper.GetItems<DODevice>())
            {
                device.StateChanged += new EventHandler<DIDOStateEventArgs>(DO_StateChanged);
            }

            // The comparer comes from the shared sort service, and Instance_CheckedEvent reassigns
            // it whenever that service reports a new choice.
            treeView1.TreeViewNodeSorter = TreeSortService.Instance.SelectedCompare;
            TreeSortService.Instance.CheckedEvent +=new EventHandler<EventArgs>(Instance_CheckedEvent);
        }

        /// <summary>
        /// Rebuilds the subtree of the route the module manager reports. A route with no node in
        /// the tree is ignored.
        /// </summary>
        private void Instance_RouteDeviceRefrsh(object sender, RouteEventArgs e) {
            TreeNode tn = treeView1.GetNodeByTag(e.Route);
            if (tn != null) {
                FillRouteDevice(e.Route, tn);
            }
        }

        /// <summary>
        /// Paints the node bounds white. A node whose state equals exactly Selected is then filled
        /// dark blue and its text written in white; any other state, including Selected combined
        /// with Focused, falls back to default drawing.
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e) {
            using (Graphics g = this.CreateGraphics()) {

                e.Graphics.FillRectangle(Brushes.White, e.Node.Bounds);
                if (e.State == TreeNodeStates.Selected) {
                    e.Graphics.FillRectangle(Brushes.DarkBlue, e.Node.Bounds);
                    e.Graphics.DrawString(e.Node.Text, treeView1.Font, Brushes.White, e.Bounds.Left, e.Bounds.Top);
                } else {
                    e.DrawDefault = true;
                }
            }
        }

        /// <summary>
        /// Assigning TreeViewNodeSorter re-sorts the tree with the newly selected comparer.
        /// </summary>
        private void Instance_CheckedEvent(object sender, EventArgs e) {
            treeView1.TreeViewNodeSorter = TreeSortService.Instance.SelectedCompare;
        }

        /// <summary>
        /// Each recursion level opens and closes its own progress task. Errors are logged and shown
        /// to the user, and the icon refresh afterwards runs over whatever nodes were added before
        /// the failure.
        /// </summary>
        private void FillRouteDevice(Route r, TreeNode tn) {
            try {
                StatusBarService.ProgressMonitor.BeginTask("Loading...", 100, false);
                // With no root office, the node's existing children stay as they are.
                // treeView1_MouseDown calls LoadDevice on a childless route node, and
                // Instance_RouteDeviceRefrsh refills the node when RouteDeviceRefrsh names that
                // route.
                if (r.RootOffice != null) {
                    LoggingService.Debug("********已加载");
                    tn.Nodes.Clear();
                    TreeNode n1 = tn.Nodes.Add(r.RootOffice.Name);
                    n1.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Entity.Office));
                    n1.SelectedImageIndex = n1.ImageIndex;
                    n1.Tag = r.RootOffice;
                    FillOfficeTreeNode(n1, r.RootOffice);
                    n1.Expand();
                    if (r.ChildrenRoutes != null) {
                        TreeNode n2;
                        foreach (Route rc in r.ChildrenRoutes) {
                            if (rc.CmsType != CmsRelation.None) {
                                n2 = tn.Nodes.Add(rc.RouteName);
                                n2.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Route));
                                n2.SelectedImageIndex = n2.ImageIndex;
                                n2.Tag = rc;
                                FillRouteDevice(rc, n2);
                            }
                        }
                    }
                }
            } catch (Exception vEx) {
                LoggingService.Error(vEx.ToString());
                MessageService.ShowError(vEx.Message);
            } finally {
                StatusBarService.ProgressMonitor.Done();
            }
            // Runs outside the try and after Done, so icons are refreshed even when building
            // failed partway.
            foreach (TreeNode vNode in treeView1.GetAllNodes(tn)) {
                UpdateTreeView(vNode);
            }
        }

        /// <summary>
        /// Uses the Open-keyed image while the DO device is On and the type's normal 16x16 image
        /// otherwise. This is the same choice as UpdateTreeView's DODevice branch.
        /// </summary>
        private void DO_StateChanged(object sender, DIDOStateEventArgs e) {

            TreeNode tn = treeView1.GetNodeByTag(sender);

            if (tn != null) {
                if (e.State == DIDOState.On) {
                    tn.ImageIndex = treeView1.ImageList.Images.IndexOfKey(typeof(DODevice).Name + "Open");
                } else {
                    tn.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(DODevice));
                }
                tn.SelectedImageIndex = tn.ImageIndex;
            }
        }

        /// <summary>
        /// DoDragDrop blocks until the drop ends. Clearing m_MouseDown afterwards keeps further
        /// moves from starting a second drag for the same press.
        /// </summary>
        void treeView1_MouseMove(object sender, MouseEventArgs e) {
            //添加拖动选择的支持
            if (m_MouseDown && m_SelectedDevice is CameraDevice) {
                this.DoDragDrop(m_SelectedDevice.ID, DragDropEffects.Copy);
                m_MouseDown = false;
            }
        }

        /// <summary>
        /// Disarms a pending drag, so moving without the button down starts none.
        /// </summary>
        void treeView1_MouseUp(object sender, MouseEventArgs e) {
            m_MouseDown = false;
        }

        /// <summary>
        /// Forwards the module manager's load percentage to the status bar progress monitor's
        /// current task.
        /// </summary>
        void Instance_LoadPercent(object sender, LoadEventArgs e) {
            StatusBarService.ProgressMonitor.WorkDone = e.Percent;
        }

        /// <summary>
        /// A left single click on a camera selects it and arms a drag, and a left double click
        /// raises ItemDoAction. A left click on a route node without children triggers its device
        /// load. A right click selects the node so the context menu acts on it.
        /// </summary>
        void treeView1_MouseDown(object sender, MouseEventArgs e) {
            TreeNode tn = treeView1.GetNodeAt(e.X, e.Y);

            if (tn != null) {
                if (e.Button == MouseButtons.Left) {
                    if (tn.Tag is CameraDevice) {
                        // SelectedItem only stores the device and raises no event; ItemSelected
                        // comes from AfterSelect.
                        SelectedItem = tn.Tag as CameraDevice;
                        if (e.Clicks == 1) {
                            m_MouseDown = true;
                        } else if (e.Clicks == 2) {
                            // m_SelectedDevice was set just above, so the equality check in
                            // OnTreeView1_NodeMouseDoubleClick passes for this node.
                            OnTreeView1_NodeMouseDoubleClick(tn);
                        }
                    } else if (tn.Tag is Route && tn.Nodes.Count == 0) {
                        try {
                            StatusBarService.ProgressMonitor.BeginTask("Loading...", 100, false);
                            (tn.Tag as Route).LoadDevice();
                        } catch (Exception vEx) {
                            LoggingService.Error(vEx.ToString());
                            MessageService.ShowError(vEx.Message);
                        } finally {
                            StatusBarService.ProgressMonitor.Done();
                        }
                    }
                } else if (e.Button == MouseButtons.Right) {
                    //右键增加选中节点
                    (sender as TreeView).SelectedNode = tn;
                }
            }
        }

        /// <summary>
        /// Compares each node's tag with the alarm's device by reference and refreshes the icon of
        /// every match. The whole tree is scanned on each alarm.
        /// </summary>
        void Instance_AlarmRaised(object sender, AlarmEventArgs e) {

            //增加到时图标更新的处理
            #region//图标变换
            foreach (TreeNode vTreeNode in treeView1.GetAllNodes()) {
                if (vTreeNode.Tag == e.Alarm.Device) {
                    UpdateTreeView(vTreeNode);
                }
            }
            #endregion
        }

        /// <summary>
        /// Raises ItemDoAction only when the node's tag equals the current device; otherwise
        /// nothing happens.
        /// </summary>
        private void OnTreeView1_NodeMouseDoubleClick(TreeNode tn) {
            if (m_SelectedDevice != null && m_SelectedDevice.Equals(tn.Tag)) {
                OnItemDoAction(this, new IDNameEventArgs(m_SelectedDevice));
            }
        }

        #endregion

        #region 树节点装载

        /// <summary>
        /// 创建树根节点图标
        /// </summary>
        private void BuildIcon()
        {
            // Refreshes every node's icon through UpdateTreeView. The constructor and the
            // parameterless FillTreeView call it after building.
            foreach (TreeNode vNode in treeView1.GetAllNodes())
            {
                UpdateTreeView(vNode);
            }
        }

        #region//设备图标状态配置
        /// <summary>
        /// Overridable. SubItem tags get the item-specific 16x16 icon, with DO devices overridden
        /// by their on/off state, and Route tags get the route's icon; other tags keep their icon.
        /// Both image indexes are set together so a selected node shows the same icon. Errors are
        /// logged at debug level only, leaving the previous icon.
        /// </summary>
        public virtual void UpdateTreeView(TreeNode Node)
        {
            try
            {
                SubItem vRelationItem = Node.Tag as SubItem;
                if (vRelationItem != null)
                {
                    Node.ImageIndex = ImageListHelperEx.GetImageIndex16X16(vRelationItem);
                    Node.SelectedImageIndex = Node.ImageIndex;
                    if (vRelationItem is TORTAVIA.NetView.Module.Entity.DODevice)
                    {
                        if ((vRelationItem as TORTAVIA.NetView.Module.Entity.DODevice).State == DIDOState.On)
                        {
                            Node.ImageIndex = treeView1.ImageList.Images.IndexOfKey(typeof(TORTAVIA.NetView.Module.Entity.DODevice).Name + "Open");
                        }
                        else
                        {
                            Node.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Entity.DODevice));
                        }
                        Node.SelectedImageIndex = Node.ImageIndex;
                    }
                }
                else if (Node.Tag is Route)
                {//路由节点
                    Node.ImageIndex = ImageListHelperEx.GetImageIndex16X16((Node.Tag as Route));
                    Node.SelectedImageIndex = Node.ImageIndex;
                }
            }
            catch (Exception vEx)
            {
                LoggingService.Debug(vEx.ToString());
            }

        }
        
        #endregion


        #endregion

        #region events
        /// <summary>
        /// A Device tag that differs from the current one is stored and reported. Otherwise a
        /// SubItem tag is reported without touching m_SelectedDevice, so reselecting the current
        /// device reports it again only if that device is also a SubItem.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
                if (e.Node.Tag is Device && m_SelectedDevice != e.Node.Tag)
                {
                    m_SelectedDevice = e.Node.Tag as Device;
                    OnItemSelected(this, new IDNameEventArgs(m_SelectedDevice));
                }
                else if (e.Node.Tag is SubItem)
                {
                    OnItemSelected(this, new IDNameEventArgs(e.Node.Tag as SubItem));
                }
        }

        /// <summary>
        /// Read once in the base constructor, so an override must not depend on fields set by a
        /// derived constructor, which has not run yet.
        /// </summary>
        protected virtual string ContextMenuPath
        {
            get { return @"/Zxvnms/Workbench/SixteenVideos/DeviceExplorer/NewContextMenu"; }
        }

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed in between
        /// cannot cause a call on null.
        /// </summary>
        protected virtual void OnItemSelected(object sender, IDNameEventArgs e)
        {
            EventHandler<IDNameEventArgs> vEvent = ItemSelected;
            if (vEvent != null)
            {
                vEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses the same local-copy pattern as OnItemSelected; each subscriber decides what the
        /// action on the device is.
        /// </summary>
        protected virtual void OnItemDoAction(object sender, IDNameEventArgs e)
        {
            EventHandler<IDNameEventArgs> vEvent = ItemDoAction;
            if (vEvent != null)
            {
                vEvent(sender, e);
            }
        }

        /// <summary> 
        /// 根据Office节点获取子节点的集合（只包括有通信管理机的的机构（车站）和机构）,给OfficeTreeNode的子树赋值
        /// </summary>
        /// <param name="n">Office节点</param>
        /// <param name="AOffice">xml节点</param>
        /// <returns>通过参数返回值，所以此方法无返回</returns>
        protected virtual void FillOfficeTreeNode(TreeNode n, Office AOffice)
        {
            // Tagging here as well as in the callers leaves any node passed in tagged with its
            // office.
            n.Tag = AOffice;
            // A child office gets a node and recursion only if it is a LocalOffice or has at least
            // one encoder, annunciate or AI device. An office with counts 0, 0 and 0 is left out
            // along with its whole subtree.
            foreach (Office vOffice in AOffice.Items.GetItems<Office>())
            {
                //因为进行数据库装载的时候装载的为本地机构，是一个虚机构和车站，注意排除
                //正常的远端要有三大设备之一
                if (vOffice is LocalOffice || ModuleManagerHelper.GetItems<EncoderDevice>(vOffice).Count + ModuleManagerHelper.GetItems<AnnunciateDevice>(vOffice).Count + ModuleItemHelper.GetItems<AIDevice>(vOffice).Count > 0)
                {
                    TreeNode treeNode = n.Nodes.Add(vOffice.Name);
                    treeNode.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(Office));
                    treeNode.SelectedImageIndex = treeNode.ImageIndex;
                    treeNode.Tag = vOffice;
                    FillOfficeTreeNode(treeNode, vOffice);//递归
                }
            }

                // Encoder devices follow the child offices, each with one node per MasterRelation
                // child device beneath it.
                foreach (EncoderDevice vEncoderDevice in AOffice.Items.GetItems<EncoderDevice>())
                {
                    TreeNode treeNode = n.Nodes.Add(vEncoderDevice.Name);
                    treeNode.Tag = vEncoderDevice;
                    treeNode.ImageIndex = ImageListHelper.GetImageIndex16X16(vEncoderDevice.GetType());
                    treeNode.SelectedImageIndex = treeNode.ImageIndex;

                    // The camera's PlayingChanged subscription lets the icon follow its playing
                    // state; a rebuild replaces it. Dispose removes it by walking all cameras
                    // known to the module manager.
                    foreach (MasterRelation vMasterRelation in vEncoderDevice.Children.GetItems<MasterRelation>())
                    {
                        Device vEncoder = vMasterRelation.ChildDevice;
                        TreeNode treeNodeEncoder = treeNode.Nodes.Add(vEncoder.Name);
                        treeNodeEncoder.Tag = vEncoder;
                        // The chained assignment gives each child device the same normal and
                        // selected image.
                        treeNodeEncoder.ImageIndex = treeNodeEncoder.SelectedImageIndex = ImageListHelperEx.GetImageIndex16X16(vEncoder.GetType());
                        if (vEncoder is TORTAVIA.NetView.Module.Entity.CameraDevice)
                        {
                            (vEncoder as TORTAVIA.NetView.Module.Entity.CameraDevice).PlayingChanged -= new EventHandler<EventArgs>(ClassicalStyleExplorerControl_PlayingChanged);
                            (vEncoder as TORTAVIA.NetView.Module.Entity.CameraDevice).PlayingChanged += new EventHandler<EventArgs>(ClassicalStyleExplorerControl_PlayingChanged);
                        }
                    }
                }

                // Annunciators nest three levels deep: receiver, its hosts, then their
                // annunciators. No SelectedImageIndex is set here; BuildIcon later sets both
                // indexes through UpdateTreeView when the tag is a SubItem.
                foreach (AnnunciatorReceiver vAnnunciatorReceiver in AOffice.Items.GetItems<AnnunciatorReceiver>())
                {
                    TreeNode pTreeNodeAnnunciator = n.Nodes.Add(vAnnunciatorReceiver.Name);
                    pTreeNodeAnnunciator.Tag = vAnnunciatorReceiver;
                    pTreeNodeAnnunciator.ImageIndex = ImageListHelperEx.GetImageIndex16X16(vAnnunciatorReceiver.GetType());

                    foreach (AnnunciatorHost vAnnunciatorHost in vAnnunciatorReceiver.ChildAnnunciatorHost)
                    {
                        TreeNode pTreeNodeAnnunciatorHost = pTreeNodeAnnunciator.Nodes.Add(vAnnunciatorHost.Name);
                        pTreeNodeAnnunciatorHost.Tag = vAnnunciatorHost;
                        pTreeNodeAnnunciatorHost.ImageIndex = ImageListHelperEx.GetImageIndex16X16(vAnnunciatorHost.GetType());

                        foreach (Annunciator vAnnunciator in vAnnunciatorHost.ChildAnnunciator)
                        {
                            TreeNode treeNodeAn = pTreeNodeAnnunciatorHost.Nodes.Add(vAnnunciator.Name);
                            treeNodeAn.Tag = vAnnunciator;
                            treeNodeAn.ImageIndex = ImageListHelperEx.GetImageIndex16X16(vAnnunciator.GetType());
                        }
                    }
                }
        }

        /// <summary>
        /// 装载播放状态
        /// </summary>
        public void ClassicalStyleExplorerControl_PlayingChanged(Object sender, EventArgs e) {            
            // Finds the node for the camera that raised PlayingChanged and refreshes its icon.
            // Cameras not in the tree are ignored.
            TreeNode node = treeView1.GetNodeByTag(sender);
            if (node != null)
            {
                UpdateTreeView(node);
            }
        }

        #endregion

        #region//批量操作支持
        /// <summary>
        /// Stops all playing views, switches to the single-window layout and pumps messages. It
        /// then raises ItemDoAction for cameras under tn in GetAllNodes order, pumping after each.
        /// The count is checked after every node, so with 20 cameras the loop breaks right after
        /// the 16th.
        /// </summary>
        public void PlayAllCamera(TreeNode tn)
        {
            EndPlayCamera();
            ReturnOneWindow();
            Application.DoEvents();
            int count=0;
            foreach (TreeNode camerNode in tn.GetAllNodes())
            {
                if (camerNode.Tag is CameraDevice)
                {
                    OnItemDoAction(this, new IDNameEventArgs(camerNode.Tag as CameraDevice));
                    Application.DoEvents();
                    count++;
                }
                if (count == 16)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Picks the first normal layout whose ID is LayoutOne; if none matches, the current layout
        /// stays.
        /// </summary>
        private void ReturnOneWindow()
        {
            foreach (AbstractLayoutEngine item in LayoutServices.NormalLayouts)
            {
                if (item.ID == "LayoutOne")
                {
                    SixteenVideoViewContentHelper.CurrentLayout = item;
                    break;
                }
            }
            
        }

        /// <summary>
        /// Stops every ControlViewPlay in the view group that is playing; other controls are
        /// skipped.
        /// </summary>
        private void EndPlayCamera()
        {
            foreach (Control item in VideoViewContent.Instance.ViewGroup.Manager.Controls)
            {
                ControlViewPlay player = item as ControlViewPlay;
                if (player != null)
                {
                    if (player.IsPlaying)
                    {
                        player.Stop();
                    }
                }
            }
        }
        #endregion
        #region//End
        /// <summary>
        /// Runs a full rebuild, then the local-login trim. Unlike the constructor, it also fills
        /// the first route node's devices before expanding it, then refreshes all icons.
        /// </summary>
        public void FillTreeView()
        {
            FillTreeView(treeView1);
            if (ModuleManager.Instance.IsLocalLogin) {
                treeView1.Nodes[0].Remove();
                TreeNode tn = treeView1.Nodes[0];
                FillRouteDevice(tn.Tag as Route, tn);
                tn.Expand();
            }
            BuildIcon();
        }

        /// <summary>
        /// BeginUpdate, with EndUpdate in finally, suspends repainting during the rebuild.
        /// Top-level nodes come in this order: root office, child routes with CmsType other than
        /// None, then SubClient neighbor routes. An exception is logged by message only, and nodes
        /// added before it stay.
        /// </summary>
        public void FillTreeView(TreeView tv)
        {
            tv.BeginUpdate();
            try
            {
                tv.Nodes.Clear();
                tv.ImageList = ImageListHelperEx.ImageList16X16;
                Office rootOffice = ModuleManager.Instance.RootOffice;
                TreeNode rootNode = tv.Nodes.Add(rootOffice.Name);
                rootNode.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Entity.Office));
                rootNode.SelectedImageIndex = rootNode.ImageIndex;
                rootNode.Tag = rootOffice;
                FillOfficeTreeNode(rootNode, rootOffice);

                rootNode.Expand();

                // Removing before adding keeps a single AddNeighborRoute subscription however
                // often the tree is rebuilt.
                ModuleManager.Instance.LocalRoute.AddNeighborRoute -= new EventHandler<RouteEventArgs>(LocalRoute_AddNeighborRoute);
                ModuleManager.Instance.LocalRoute.AddNeighborRoute += new EventHandler<RouteEventArgs>(LocalRoute_AddNeighborRoute);
                //加载上下级路由节点


                TreeNode tn;
                if (ModuleManager.Instance.LocalRoute.ChildrenRoutes != null)
                {
                    foreach (Route r in ModuleManager.Instance.LocalRoute.ChildrenRoutes)
                    {
                        if (r.CmsType != CmsRelation.None)
                        {
                            tn = tv.Nodes.Add(r.RouteName);
                            tn.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Route));
                            tn.SelectedImageIndex = tn.ImageIndex;
                            tn.Tag = r;
                            FillRouteDevice(r, tn);
                        }
                    }
                }
                
                foreach (Route r in ModuleManager.Instance.LocalRoute.NeighborRoutes)
                {
                    if (r.CmsType == CmsRelation.SubClient)
                    {
                        tn = tv.Nodes.Add(r.RouteName);
                        tn.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Route));
                        tn.SelectedImageIndex = tn.ImageIndex;
                        tn.Tag = r;
                        FillRouteDevice(r, tn);
                    }
                }            
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
            finally
            {
                tv.EndUpdate();
            }
        }
  
        /// <summary>
        /// Adds a SubClient neighbor as a top-level node without devices. Having no children, it is
        /// loaded through LoadDevice on its first left click in treeView1_MouseDown.
        /// </summary>
        private void LocalRoute_AddNeighborRoute(object sender, RouteEventArgs e) {
            Route r = e.Route;
            if (r != null && r.CmsType == CmsRelation.SubClient) {
                TreeNode tn;
                tn = treeView1.Nodes.Add(r.RouteName);
                tn.ImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(TORTAVIA.NetView.Module.Route));
                tn.SelectedImageIndex = tn.ImageIndex;
                tn.Tag = r;
            }
            
        }
        #endregion

        #region//公共方法
        /// <summary>
        /// The setter stores the device only. It raises no event and does not change the tree's
        /// selected node.
        /// </summary>
        public Device SelectedItem
        {
            get
            {
                return m_SelectedDevice;
            }
            set
            {
                if (m_SelectedDevice != value)
                {
                    m_SelectedDevice = value;
                }
            }
        }
        #endregion

        #region 释放本实体

        #region IDisposable 成员

        /// <summary>
        /// Detaches every handler this control attached. Cameras come from the module manager's
        /// full list, and removing a handler that was never added is a no-op in C#, so cameras
        /// never shown in the tree need no special case.
        /// </summary>
        public void Dispose()
        {
            ModuleManager.Instance.AlarmRaised -= new EventHandler<AlarmEventArgs>(Instance_AlarmRaised);
            foreach (DODevice vDODevice in ModuleManagerHelper.GetItems<DODevice>())
            {
                vDODevice.StateChanged -= new EventHandler<DIDOStateEventArgs>(DO_StateChanged);
            }
            foreach (CameraDevice camera in ModuleManagerHelper.GetItems<CameraDevice>()) {
                camera.PlayingChanged -= new EventHandler<EventArgs>(ClassicalStyleExplorerControl_PlayingChanged);
            }
            ModuleManager.Instance.LocalRoute.AddNeighborRoute -= new EventHandler<RouteEventArgs>(LocalRoute_AddNeighborRoute);
            ModuleManager.Instance.RouteDeviceRefrsh -= new EventHandler<RouteEventArgs>(Instance_RouteDeviceRefrsh);
            ModuleManager.Instance.LoadPercent -= new EventHandler<LoadEventArgs>(Instance_LoadPercent);
            TreeSortService.Instance.CheckedEvent -= new EventHandler<EventArgs>(Instance_CheckedEvent);
        }

        #endregion
        #endregion
    }
}
