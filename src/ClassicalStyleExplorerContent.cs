/*
 * Adapts a ClassicalStyleExplorerControl to the explorer-view contract. It hands out the control
 * and its tree for searching, and forwards the control's selection and action events with this
 * object as sender. It also selects tree nodes for camera or office items. The constructor
 * subscribes to the control and Dispose unsubscribes the same two handlers before disposing it, so
 * the two lists of handlers must stay paired.
 */
using System;
using System.Text;
using System.Windows.Forms;

using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.Utility;
using ICSharpCode.Core;

namespace SixteenVideo
{
    class ClassicalStyleExplorerContent : TreeViewSearchable, IExplorerViewContent, IDisposable
    {
        /// <summary>
        /// Created with the instance and owned by it; Control, TreeView, SelectItem and Dispose all
        /// work on this same control.
        /// </summary>
        ClassicalStyleExplorerControl vc = new ClassicalStyleExplorerControl();

        public ClassicalStyleExplorerContent()
        {
            vc.ItemSelected += new EventHandler<IDNameEventArgs>(vc_ItemSelected);
            vc.ItemDoAction += new EventHandler<IDNameEventArgs>(vc_ItemDoAction);
        }

        /// <summary>
        /// Re-raised through OnItemDoAction so subscribers see this content object, not the inner
        /// control, as the sender; vc_ItemSelected does the same for selection.
        /// </summary>
        void vc_ItemDoAction(object sender, IDNameEventArgs e)
        {
            this.OnItemDoAction(this, e);
        }

        void vc_ItemSelected(object sender, IDNameEventArgs e)
        {
            this.OnItemSelected(this, e);
        }

        #region IExplorerViewContent Members

        public System.Windows.Forms.Control Control
        {
            get { return vc; }
        }

        public string TitleName
        {
            get {return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.DeviceRelation.Classical"); }
        }

        public event EventHandler<IDNameEventArgs> ItemSelected;

        protected virtual void OnItemSelected(object sender, IDNameEventArgs e)
        {
            if (this.ItemSelected != null)
                this.ItemSelected(sender, e);
        }

        public event EventHandler<IDNameEventArgs> ItemDoAction;

        protected virtual void OnItemDoAction(object sender, IDNameEventArgs e)
        {
            if (this.ItemDoAction != null)
                this.ItemDoAction(sender, e);
        }

        /// <summary>
        /// Only CameraDevice and Office items are looked up; any other item leaves the current tree
        /// selection as it is. The node is matched by the item stored in its Tag.
        /// </summary>
        public void SelectItem(IIDName item)
        {
            if (item is CameraDevice || item is Office)
            {
                TreeNode node = TreeViewHelper.GetNodeByTag(vc.treeView1, item);
                vc.treeView1.SelectedNode = node;
            }
        }

#pragma warning disable 67
        /// <summary>
        /// Event is called when Owner property
        /// </summary>
        public event EventHandler OwnerChanged;
#pragma warning restore 67

        public object Owner
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public void Run()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IExplorerViewContent Members


        public IIDName TagConvertToItem(object tag)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Removing with new delegate instances still detaches the handlers added in the
        /// constructor, because delegate equality compares target and method.
        /// </summary>
        public void Dispose()
        {
            vc.ItemSelected -= new EventHandler<IDNameEventArgs>(vc_ItemSelected);
            vc.ItemDoAction -= new EventHandler<IDNameEventArgs>(vc_ItemDoAction);
            vc.Dispose();
        }

        #endregion

        /// <summary>
        /// Gives the searchable base class the inner tree, so searches run over the same nodes that
        /// SelectItem selects.
        /// </summary>
        public override TreeView TreeView
        {
            get { return vc.treeView1; }
        }
    }
}
