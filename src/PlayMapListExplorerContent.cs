/*
 * Wraps a PlayMapListExplorerControl as an explorer view over play lists. The constructor sets the
 * title from the resource service and hooks the tree's mouse and selection events. It also
 * forwards the control's own item events with this wrapper as the sender. Selecting a camera entry
 * raises ItemSelected, and double-clicking one raises ItemDoAction. Pressing on a camera node and
 * then moving starts a copy drag that carries the camera's ID. A view group assigned here is
 * passed on to the inner control.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TORTAVIA.NetView.AddIn;
using SixteenVideo;
using System.Resources;
using ICSharpCode.Core;
using TORTAVIA.NetView.Utility;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
	public class PlayMapListExplorerContent : TreeViewSearchable, IExplorerViewContent, IDisposable, ICSharpCode.Core.ICommand
	{
		private IViewGroup m_ViewGroup;

		public IViewGroup ViewGroup
		{
			get { return m_ViewGroup; }
			set
			{
				// The group is forwarded only when it differs from the current one, so assigning
				// the same group again leaves the control untouched.
				if (m_ViewGroup != value)
				{
					m_ViewGroup = value;
					pmec.ViewGroup = m_ViewGroup;
				}
			}
		}
		#region IExplorerViewContent 成员
		private string m_title;
		/// <summary>
		/// Drag state shared between press and move: set together on a press over a camera node,
		/// and cleared together on release or once a drag has started.
		/// </summary>
		private bool m_MouseDown = false;
		private CameraDevice m_Camera = null;

		public PlayMapListExplorerContent()
		{
			// The title is set by the language-change handler, now and on each language change.
			ResourceService.LanguageChanged += new EventHandler(this.ResourceService_LanguageChanged);
			ResourceService_LanguageChanged(this, EventArgs.Empty);

			// this.TreeView reads pmec, which is already built because its field initializer runs
			// before this constructor body.
			this.TreeView.MouseDown +=new MouseEventHandler(TreeView_MouseDown);
			this.TreeView.MouseUp += new MouseEventHandler(this.TreeView_MouseUp);
			this.TreeView.MouseMove += new MouseEventHandler(this.TreeView_MouseMove);
            this.TreeView.MouseDoubleClick += new MouseEventHandler(TreeView_MouseDoubleClick);
			this.TreeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
			// Forwards the inner control's events with this wrapper as the sender. The null checks
			// mean an event with no subscriber is simply skipped.
			pmec.ItemSelected += delegate(object sender, IDNameEventArgs e) { if (ItemSelected != null) ItemSelected(this, e); };
			pmec.ItemDoAction += delegate(object sender, IDNameEventArgs e) { if (ItemDoAction != null) ItemDoAction(this, e); };
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The as-cast yields null for nodes whose tag is not a PlayListItem, so selecting
			// those nodes raises nothing.
			PlayListItem PlayItem = e.Node.Tag as PlayListItem;
			if (PlayItem != null)
			{
				//设置状态栏资源信息
				if (PlayItem.Item is CameraDevice)
				{
					CameraDevice itemDevice = PlayItem.Item as CameraDevice;
					if (ItemSelected != null)
					{
						IDNameEventArgs e1 = new IDNameEventArgs(itemDevice);
						ItemSelected(this, e1);
					}
				}
			}
		}
		private void TreeView_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_MouseDown && m_Camera != null)
			{
				// DoDragDrop runs the drag loop until the drop ends, and the data is just the
				// camera's ID. Clearing the state afterwards means one press starts at most one
				// drag, on the first move after that press.
				pmec.DoDragDrop(m_Camera.ID, DragDropEffects.Copy);
				m_MouseDown = false;
				m_Camera = null;
			}
		}
		private void TreeView_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing without moving clears the pending drag, so a plain click never starts one.
			m_MouseDown = false;
			m_Camera = null;
		}
		private void TreeView_MouseDown(object sender, MouseEventArgs e)
		{
			// GetNodeAt takes the press point in tree client coordinates and returns null over
			// empty space, which leaves the drag state unset.
			TreeNode node = TreeView.GetNodeAt(e.X, e.Y);
			if (node != null)
			{
				if (node.Tag is PlayListItem && (node.Tag as PlayListItem).Item is CameraDevice)
				{
					m_Camera = (node.Tag as PlayListItem).Item as CameraDevice;
					m_MouseDown = true;
				}
			}
		}

        private void TreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts on the selected node, not the node under the pointer, and only for camera
            // entries wrapped in a PlayListItem.
            if(TreeView.SelectedNode!=null)
			{
				if (TreeView.SelectedNode.Tag is PlayListItem)
				{
					PlayListItem PlayItem = TreeView.SelectedNode.Tag as PlayListItem;
					//针对摄像机
					if (PlayItem.Item is CameraDevice)
					{
					   CameraDevice itemDevice=PlayItem.Item as CameraDevice;
					   if (ItemDoAction != null)
					   {
						   IDNameEventArgs e1 = new IDNameEventArgs(itemDevice);
						   ItemDoAction(this, e1);
					   }
					}
				} 
			}
        }


		/// <summary>
		/// The searchable base searches the inner control's tree.
		/// </summary>
		public override TreeView TreeView
		{
			get { return pmec.treeview; }
		}

		public Control Control
		{
			get { return pmec; }
		}

		public string TitleName
		{
			get { return m_title; }
		}
		private PlayMapListExplorerControl pmec = new PlayMapListExplorerControl();

		public void SelectItem(TORTAVIA.NetView.Module.IIDName item)
		{
			
		}

		public event EventHandler<IDNameEventArgs> ItemSelected;

		public event EventHandler<IDNameEventArgs> ItemDoAction;

		private void ResourceService_LanguageChanged(object sender, EventArgs e)
		{
			m_title = ResourceService.GetString("ZTE.NetView.AddIn.SixteenVideo.PlayMapList.PlayMapList");
		}

		public TORTAVIA.NetView.Module.IIDName TagConvertToItem(object tag)
		{
			// Tags are compared by reference. If any node's tag is the very object passed in and
			// implements IIDName, that object is returned; an equal but distinct object, or no
			// match, gives null.
			foreach (TreeNode node in TreeViewHelper.GetAllNodes(pmec.treeview))
			{
				if (node.Tag is TORTAVIA.NetView.Module.IIDName && node.Tag == tag)
				{
					return node.Tag as TORTAVIA.NetView.Module.IIDName;
				}
			}
			return null;
		}
		#endregion

		
		
		#region IDisposable 成员

		public void Dispose()
		{
			// Unsubscribes from the static resource service so it no longer references this
			// wrapper, then disposes the inner control.
			ResourceService.LanguageChanged -= new EventHandler(this.ResourceService_LanguageChanged);
			pmec.Dispose();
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
