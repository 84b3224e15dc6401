/*
 * Hosts a set of add-in supplied explorer views in one user control, with a search bar docked at
 * the top and tool bars built from a second add-in path. Every view is docked to fill, so they
 * stack, and ShowView picks the visible one by bringing it to the front and pointing the search
 * bar at it when it is searchable. Views are added once, and each one's ItemSelected and
 * ItemDoAction events are re-raised as this control's own events. A timer re-evaluates the tool
 * bar state every 500 ms. Dispose disposes all views and then clears the collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using System.Resources;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.AddIn.Helpers;
using TORTAVIA.NetView.Module;
using System.Collections;
using TORTAVIA.NetView.Utility;
using TORTAVIA.ViewPlay;

namespace SixteenVideo
{
    public partial class Explorer : UserControl, IExplorer
    {
        /// <summary>
        /// Created at field initialization and added in the constructor before the tool bars and
        /// views, hidden until a searchable view is shown.
        /// </summary>
        private SearchControl m_SearchControl = new SearchControl();

        /// <summary>
        /// Last view passed to ShowView, whether it was new or already present.
        /// </summary>
        private IExplorerViewContent m_SelectedViewContent;
        /// <summary>
        /// Holds each view once, in the order it was first shown; set to null by Dispose.
        /// </summary>
        private List<IExplorerViewContent> workbenchContentCollection
            = new List<IExplorerViewContent>();

        // 工具条
        private ToolStrip[] TreeViewToolBars;

        /// <summary>
        /// Views are shown in build order, so the last one built is on top until the default view
        /// is chosen.
        /// </summary>
        public Explorer()
        {
            InitializeComponent();
            m_SearchControl.Dock = DockStyle.Top;
            m_SearchControl.Visible = false;
            this.Controls.Add(m_SearchControl);

            // Stays null when no tool bars are configured, which UpdateToolbar checks for.
            TreeViewToolBars = CreateToolBars(ToolBarsPath);

            IExplorerViewContent defaultViewContent = null;
            // Builds the view contents registered under ViewContentPath, with this explorer as the
            // owner.
            ArrayList contents
                = AddInTree.BuildItems(ViewContentPath, this, false);
            foreach (IExplorerViewContent content in contents)
            {
                if (content != null)
                {
                    ShowView(content);
                }

                // If several views use ClassicalStyleExplorerControl, the last one found becomes
                // the default.
                if (content != null && content.Control is ClassicalStyleExplorerControl)
                {
                    defaultViewContent = content;
                }

            }

            // The default view is already in the collection, so this second ShowView only selects
            // it and brings it forward.
            if (defaultViewContent != null)
            {
                ShowView(defaultViewContent);
            }
        }

        /// <summary>
        /// 资源管理器视图内容集合的路径。
        /// </summary>
        protected virtual string ViewContentPath
        {
            get
            {
                return "/Zxvnms/Workbench/VideoView/Explorer/ViewContent";
            }
        }

        public SearchControl SearchControl
        {
            get
            {
                return m_SearchControl;
            }
        }

        #region IExplorer 成员

        /// <summary>
        /// 资源管理器中Tab页的集合。
        /// </summary>
        public List<IExplorerViewContent> ViewContentCollection
        {
            get
            {
                return workbenchContentCollection;
            }
        }

        /// <summary>
        /// 增加内容到资源管理器中。
        /// </summary>
        /// <param name="content">要增加的视图。</param>
        public virtual void ShowView(IExplorerViewContent content)
        {
            // A null content is ignored and leaves the selection unchanged.
            if (content != null)
            {
                // Views are matched by reference. A view that is already present is only
                // re-selected, so its control and event handlers are never added twice.
                foreach (IExplorerViewContent viewContent in this.ViewContentCollection)
                {
                    if (viewContent == content)
                    {
                        this.m_SelectedViewContent = viewContent;

                        viewContent.Control.BringToFront();
                        
                        ISearchable searchable = viewContent as ISearchable;
                        if (searchable != null)
                        {
                            this.SearchControl.Searchable = searchable;
                            // The search bar follows the view's own Visible flag instead of being
                            // shown every time.
                            this.SearchControl.Visible = searchable.Visible;
                        }
                        else
                        {
                            this.SearchControl.Visible = false;
                        }
                        return;
                    }
                }

                // 如果不存在，则将其增加到列表中。
                this.ViewContentCollection.Add(content);

                // 在资源管理器中显示。
                content.Control.Dock = DockStyle.Fill;
                // The view is added after the search bar and tool bars, so BringToFront is what
                // puts it over the views added earlier.
                Controls.Add(content.Control);
                content.Control.BringToFront();

                m_SelectedViewContent = content;

                // 搜索控件的设置。
                if (content is ISearchable)
                {
                    // The cast is captured by the handler below, so each view's handler checks
                    // against that view alone.
                    ISearchable searchable = content as ISearchable;
                    this.SearchControl.Searchable = searchable;
                    this.SearchControl.Visible = searchable.Visible;

                    // This is attached once per view, when it is first added, and keeps the search
                    // bar's visibility in step with the Visible flag of the view it searches.
                    searchable.VisibleChanged += delegate(object c, EventArgs e)
                    {
                        // Only the view that currently owns the search bar may change its
                        // visibility; events from views in the background are ignored.
                        if (this.SearchControl.Searchable == searchable)
                            this.SearchControl.Visible = searchable.Visible;
                    };
                }
                else
                {
                    this.SearchControl.Visible = false;
                }

                // 为内容设置事件。
                content.ItemSelected += new EventHandler<IDNameEventArgs>(content_ItemSelected);
                // Both handlers are attached only here, on first add, and forward to
                // OnItemSelected and OnItemDoAction with the view as sender.
                content.ItemDoAction += new EventHandler<IDNameEventArgs>(content_ItemDoAction);
            }
        }

        void content_ItemDoAction(object sender, IDNameEventArgs e)
        {
            this.OnItemDoAction(sender, e);
        }

        void content_ItemSelected(object sender, IDNameEventArgs e)
        {
            this.OnItemSelected(sender, e);
        }

        /// <summary>
        /// 当前被选中的内容。
        /// </summary>
        public IExplorerViewContent SelectedViewContent
        {
            get
            {
                return m_SelectedViewContent;
            }
        }

        #endregion

        /// <summary>
        /// 工具条集合的路径。
        /// </summary>
        protected virtual string ToolBarsPath
        {
            get
            {
                return "/Zxvnms/Workbench/SixteenVideos/Explorer/ToolBars";
            }
        }

        /// <summary>
        /// 创建上下文菜单。
        /// 当行在路径path中配置过上下文菜单集合时菜单有效。
        /// </summary>
        /// <param name="c">绑定菜单控件。</param>
        /// <param name="path">上下文菜单配置集合的路径。</param>
        private void CreateContextMenuStrip(Control c, string path)
        {
            // 检查该目录下是否有配置文件
            if (AddInTree.ExistsTreeNode(path))
            {

                ContextMenuStrip menu = MenuService.CreateContextMenu(c, path);
                // A menu with no items is not attached, so the control keeps whatever context menu
                // it already had.
                if (menu != null && menu.Items.Count > 0)
                {
                    c.ContextMenuStrip = menu;
                }

            }
        }

        /// <summary>
        /// 创建工具条并添加到资源管理器中。
        /// </summary>
        /// <param name="path">工具条配置集合的路径。</param>
        /// <returns>工具条集合</returns>
        private ToolStrip[] CreateToolBars(string path)
        {
            // Each tool bar is added to Controls as soon as it is created.
            ToolStrip[] toolBars = ToolbarService.CreateToolbars(this, path);
            if (toolBars != null)
            {
                foreach (ToolStrip toolBar in toolBars)
                {
                    Controls.Add(toolBar);
                }
            }
            return toolBars;
        }

        /// <summary>
        /// Re-evaluates each tool bar's item states and then redraws it. The timer calls this every
        /// 500 ms.
        /// </summary>
        protected internal void UpdateToolbar()
        {
            // CreateToolbars gives null when no tool bars are configured.
            if (TreeViewToolBars == null)
                return;
            foreach (ToolStrip toolBar in TreeViewToolBars)
            {
                ToolbarService.UpdateToolbar(toolBar);
                toolBar.Refresh();
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// This hides Control.Dispose; a parent disposing the explorer reaches it through
        /// Dispose(bool). Afterwards ViewContentCollection returns null.
        /// </summary>
        public new void Dispose()
        {
            // Each view is disposed before the collection is dropped. This needs the collection to
            // be non-null, so a second call would throw.
            foreach (IExplorerViewContent content in this.ViewContentCollection)
            {
                content.Dispose();
            }

            // Setting the field to null is what sends Dispose(bool) past the view disposal, to the
            // components cleanup, when base.Dispose calls back into it.
            workbenchContentCollection = null;

            base.Dispose();
        }

        #endregion

        #region Events

        public event EventHandler<IDNameEventArgs> ItemSelected;

        /// <summary>
        /// Copying the delegate first means a subscriber removed on another thread cannot null it
        /// between the check and the call.
        /// </summary>
        protected virtual void OnItemSelected(object sender, IDNameEventArgs e)
        {
            EventHandler<IDNameEventArgs> handler = ItemSelected;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion

        #region Events

        public event EventHandler<IDNameEventArgs> ItemDoAction;

        protected virtual void OnItemDoAction(object sender, IDNameEventArgs e)
        {
            EventHandler<IDNameEventArgs> handler = ItemDoAction;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Polls tool bar state instead of reacting to events, so item enablement can lag by up to
        /// one interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateToolbar();
        }
    }
}
