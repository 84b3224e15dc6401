/*
 * Builds a tree of the module manager's categories once, in the constructor, with each category's
 * child categories nested under it and then its devices, and tags every node with its entity. Node
 * events become the control's own events: selecting a device node raises ItemSelected,
 * double-clicking a camera node raises ItemDoAction, and category nodes raise neither. A right
 * click first selects the node under the pointer, so the context menu acts on that node.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Resource;

namespace SixteenVideo
{
    /// <summary>
    /// The category tree: the server's categories, nested, each with its devices. Selecting a
    /// device raises ItemSelected; double-clicking a camera raises ItemDoAction.
    /// </summary>
    public class CategoryExplorerControl : UserControl
    {
        public TreeView treeView1 = new TreeView();
        public event EventHandler<IDNameEventArgs> ItemSelected;
        public event EventHandler<IDNameEventArgs> ItemDoAction;

        public CategoryExplorerControl()
        {
            treeView1.Dock = DockStyle.Fill;
            // Keeps the selected node highlighted after focus moves to another control.
            treeView1.HideSelection = false;
            treeView1.ImageList = ImageListHelperEx.ImageList16X16;
            Controls.Add(treeView1);
            // The tree is filled only here, so categories or devices added later appear only in a
            // newly made control.
            foreach (Category category in ModuleManager.Instance.Categories)
                FillCategory(treeView1.Nodes, category);
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseDoubleClick);
            treeView1.ContextMenuStrip = MenuService.CreateContextMenu(treeView1, "/Zxvnms/Workbench/SixteenVideos/DeviceExplorer/NewContextMenu");
            treeView1.MouseDown += new MouseEventHandler(treeView1_MouseDown);
        }

        void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView1.GetNodeAt(e.X, e.Y);
            // Selecting the node also raises AfterSelect, so a right click on a device raises
            // ItemSelected as well.
            if (node != null && e.Button == MouseButtons.Right)
                treeView1.SelectedNode = node;
        }

        void FillCategory(TreeNodeCollection nodes, Category category)
        {
            TreeNode node = nodes.Add(category.Name);
            node.Tag = category;
            // All category nodes share one icon, looked up by type, while each device gets an icon
            // looked up from the device itself.
            node.ImageIndex = node.SelectedImageIndex = ImageListHelperEx.GetImageIndex16X16(typeof(Office));
            // Child categories are added before the category's own devices, so under each node the
            // sub-categories come first.
            foreach (Category child in category.Categories)
                FillCategory(node.Nodes, child);
            foreach (Device device in category.Devices)
            {
                TreeNode deviceNode = node.Nodes.Add(device.Name);
                deviceNode.Tag = device;
                deviceNode.ImageIndex = deviceNode.SelectedImageIndex = ImageListHelperEx.GetImageIndex16X16(device);
            }
        }

        void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Category nodes carry a Category tag and fail this cast, so only device nodes raise
            // ItemSelected.
            Device device = e.Node.Tag as Device;
            if (device != null && ItemSelected != null)
                ItemSelected(this, new IDNameEventArgs(device));
        }

        void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            CameraDevice camera = e.Node.Tag as CameraDevice;
            if (camera != null && ItemDoAction != null)
                ItemDoAction(this, new IDNameEventArgs(camera));
        }
    }
}
