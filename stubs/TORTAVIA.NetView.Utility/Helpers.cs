// Stand-ins for the client framework's tree and image helpers (TORTAVIA.NetView.Utility,
// .Resource, .NavigationPanel): the 16x16 device image list (blank placeholder images, one key per
// device type and state), tree node look-ups and the tree's sort order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.Utility
{
    public static class ImageListHelper
    {
        static readonly string[] keys =
        {
            "Office", "Route", "EncoderDevice", "CameraDevice", "CameraDevicePlaying", "CameraDeviceAlarm",
            "DIDevice", "DIDeviceAlarm", "DODevice", "DODeviceOpen", "OpenDO", "AIDevice", "AIDeviceAlarm",
            "AnnunciatorReceiver", "AnnunciatorHost", "Annunciator", "AnnunciatorAlarm", "EncoderDeviceAlarm",
        };
        static ImageList imageList;

        internal static ImageList ImageList16X16
        {
            get
            {
                if (imageList == null)
                {
                    imageList = new ImageList();
                    foreach (string key in keys)
                        imageList.Images.Add(key, new Bitmap(16, 16));
                }
                return imageList;
            }
        }

        internal static int IndexOf(string key)
        {
            return Array.IndexOf(keys, key);
        }

        /// <summary>The image of the type, or of its nearest base type that has one.</summary>
        public static int GetImageIndex16X16(Type type)
        {
            for (; type != null; type = type.BaseType)
                if (IndexOf(type.Name) >= 0)
                    return IndexOf(type.Name);
            return -1;
        }

        public static Image GetImage16X16(Type type)
        {
            int index = GetImageIndex16X16(type);
            return index < 0 ? null : ImageList16X16.Images[index];
        }
    }

    public static class TreeViewHelper
    {
        public static TreeNode GetNodeByTag(this TreeView tree, object tag)
        {
            foreach (TreeNode node in tree.GetAllNodes())
                if (node.Tag == tag)
                    return node;
            return null;
        }

        public static List<TreeNode> GetAllNodes(this TreeView tree)
        {
            return AllNodes(tree.Nodes);
        }

        /// <summary>The nodes below the node (not the node itself).</summary>
        public static List<TreeNode> GetAllNodes(this TreeView tree, TreeNode node)
        {
            return node.GetAllNodes();
        }

        public static List<TreeNode> GetAllNodes(this TreeNode node)
        {
            return AllNodes(node.Nodes);
        }

        /// <summary>The nodes and, after each, all the nodes below it.</summary>
        static List<TreeNode> AllNodes(TreeNodeCollection collection)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (TreeNode node in collection)
            {
                nodes.Add(node);
                nodes.AddRange(AllNodes(node.Nodes));
            }
            return nodes;
        }
    }
}

namespace TORTAVIA.NetView.Resource
{
    using TORTAVIA.NetView.Utility;

    /// <summary>Like ImageListHelper, with the image following the item's state.</summary>
    public static class ImageListHelperEx
    {
        public static ImageList ImageList16X16 { get { return ImageListHelper.ImageList16X16; } }

        public static int GetImageIndex16X16(Type type)
        {
            return ImageListHelper.GetImageIndex16X16(type);
        }

        public static int GetImageIndex16X16(SubItem item)
        {
            string type = item.GetType().Name;
            Device device = item as Device;
            if (device != null && device.IsAlarm && ImageListHelper.IndexOf(type + "Alarm") >= 0)
                return ImageListHelper.IndexOf(type + "Alarm");
            if (item is CameraDevice && ((CameraDevice)item).IsPlaying)
                return ImageListHelper.IndexOf(type + "Playing");
            return GetImageIndex16X16(item.GetType());
        }

        public static int GetImageIndex16X16(Route route)
        {
            return GetImageIndex16X16(typeof(Route));
        }
    }
}

namespace TORTAVIA.NetView.NavigationPanel
{
    /// <summary>The device tree's sort order; the stand-in keeps the order the nodes were added in.</summary>
    public class TreeSortService
    {
        public static readonly TreeSortService Instance = new TreeSortService();

        public IComparer SelectedCompare { get { return new AddedOrder(); } }

        public event EventHandler<EventArgs> CheckedEvent;

        sealed class AddedOrder : IComparer
        {
            /// <summary>All nodes rank the same, so the tree's stable sort keeps them as added.</summary>
            public int Compare(object x, object y)
            {
                return 0;
            }
        }
    }
}
