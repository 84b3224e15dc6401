/*
 * Wraps a CategoryExplorerControl so it can serve as an explorer view. The wrapper subscribes to
 * the control's ItemSelected and ItemDoAction events and re-raises each one with itself as the
 * sender. It hands the control's tree to the TreeViewSearchable base, and it removes both
 * subscriptions in Dispose.
 */
using System;
using TORTAVIA.NetView.AddIn;
using System.Windows.Forms;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;
namespace SixteenVideo
{
	class CategoryExplorerContent : TreeViewSearchable, IExplorerViewContent, IDisposable, ICSharpCode.Core.ICommand
	{
        #region IExplorerViewContent 成员

        public Control Control
        {
            get { return vc; }
        }
        /// <summary>
        /// Created by a field initializer, which runs before the constructor body, so the
        /// constructor can subscribe to it right away.
        /// </summary>
        CategoryExplorerControl vc = new CategoryExplorerControl();
        public CategoryExplorerContent()
        {
            vc.ItemSelected += new EventHandler<IDNameEventArgs>(vc_ItemSelected);
            vc.ItemDoAction += new EventHandler<IDNameEventArgs>(vc_ItemDoAction);

        }

        /// <summary>
        /// Re-raises the control's action with this wrapper as the sender, so listeners see the
        /// explorer content and not the inner control.
        /// </summary>
        void vc_ItemDoAction(object sender, IDNameEventArgs e)
        {
            OnItemDoAction(this, e);
        }

        /// <summary>
        /// Same forwarding as for actions: the inner control's selection is passed on with this
        /// wrapper as the sender.
        /// </summary>
        void vc_ItemSelected(object sender, IDNameEventArgs e)
        {
            OnItemSelected(this, e);
        }

        public string TitleName
        {
            get { return "分类浏览"; }
        }

        public event EventHandler<IDNameEventArgs> ItemSelected;
        protected virtual void OnItemSelected(object sender, IDNameEventArgs e)
        {
            if (ItemSelected != null)
            {
                ItemSelected(sender, e);
            }
        }
        public event EventHandler<IDNameEventArgs> ItemDoAction;
        protected virtual void OnItemDoAction(object sender, IDNameEventArgs e)
        {
            if (ItemDoAction != null)
            {
                ItemDoAction(sender, e);
            }
        }

        public void SelectItem(TORTAVIA.NetView.Module.IIDName item)
        {
           
        }

        public TORTAVIA.NetView.Module.IIDName TagConvertToItem(object tag)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method. The control then no longer holds a reference back to this wrapper.
            vc.ItemSelected -= new EventHandler<IDNameEventArgs>(vc_ItemSelected);
            vc.ItemDoAction -= new EventHandler<IDNameEventArgs>(vc_ItemDoAction);
        }

        #endregion

        #region IExplorerViewContent 成员

        /// <summary>
        /// Gives the searchable base class the control's own tree, so searches run over the
        /// category nodes.
        /// </summary>
        public override TreeView TreeView
        {
            get { return vc.treeView1; }
        }

        #endregion
        #region ICommand 成员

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

        public event EventHandler OwnerChanged;

        #endregion
    }
}
