/*
 * A WinForms user control hosts a NavigateBar whose buttons are built from add-in tree items at a
 * path that subclasses can replace. Each built panel's view content is kept in a list. The control
 * re-raises each content's do and stop action events through its own events, and passes StopItem
 * calls and selection changes on to every content. The displayed button count is read from the
 * user's property service on Load and saved again on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using MT.WindowsUI.NavigationPane;
using TORTAVIA.NetView.UI;

namespace SixteenVideo
{
    public class Navigation : UserControl, IDisposable
    {
        public event EventHandler<IDNameEventArgs> ItemDoAction;
        public event EventHandler<IDNameEventArgs> ItemStopAction;

        private MT.WindowsUI.NavigationPane.NavigateBar navigateBar;
        private System.ComponentModel.IContainer components = null;

        private IList<object> m_SelectedItems = new List<object>();
        IList<INavigationViewContent> m_NavigationViewContentCollection = new List<INavigationViewContent>();

        public Navigation()
        {
            InitializeComponent();

            // The doozer registry is shared by every instance, so this check stops a second
            // Navigation from adding the key again. It runs before BuildItems below so that items
            // of this kind can be built.
            if (!AddInTree.Doozers.ContainsKey("Navigation"))
            {
                AddInTree.Doozers.Add("Navigation", new NavigationDoozer());
            }

            navigateBar = new MT.WindowsUI.NavigationPane.NavigateBar();
            // Layout stays suspended while the bar is set up and its buttons are added, and
            // resumes after AddRange.
            navigateBar.SuspendLayout();
            navigateBar.NavigateBarColorTable = MT.WindowsUI.NavigationPane.NavigateBarColorTable.Office2007Blue;
            this.navigateBar.IsCollapsible = false;
            this.navigateBar.Dock = DockStyle.Fill;
            this.Controls.Add(navigateBar);

            List<NavigateBarButton> navigateBarPanels = new List<NavigateBarButton>();

            // Null results are skipped. Each panel's content is stored so that StopItem,
            // SelectedItems and Dispose can reach it.
            foreach (NavigateBarPanel n in AddInTree.BuildItems(ViewContentPath, this, false))
            {
                if (n != null)
                {
                    m_NavigationViewContentCollection.Add(n.Content);
                    navigateBarPanels.Add(n);

                    n.Content.ItemDoAction += new EventHandler<IDNameEventArgs>(r_ItemDoAction);
                    n.Content.ItemStopAction += new EventHandler<IDNameEventArgs>(r_ItemStopAction);
                    // When the content's control is disposed, both handlers are detached and the
                    // content itself is disposed.
                    n.Content.Control.Disposed += delegate { n.Content.ItemDoAction -= new EventHandler<IDNameEventArgs>(r_ItemDoAction); n.Content.ItemStopAction -= new EventHandler<IDNameEventArgs>(r_ItemStopAction); n.Content.Dispose(); };
                }
            }
            navigateBar.NavigateBarButtons.AddRange(navigateBarPanels.ToArray());
            navigateBar.ResumeLayout();

            // The watcher is not stored in a field; its event subscriptions keep it reachable for
            // as long as the bar lives.
            new LanguageChangeWatcher(navigateBar);
            Load += new EventHandler(Navigation_Load);
       }
        /// <summary>
        /// This is read from the base constructor, so an override runs before a subclass
        /// constructor body and must not depend on subclass fields.
        /// </summary>
        protected virtual string ViewContentPath
        {
            get
            {
                return "/Zxvnms/Workbench/VideoView/Navigation/ViewContent";
            }
        }


        void Navigation_Load(object sender, EventArgs e)
        {
            // With no saved value this falls back to 0.
            navigateBar.DisplayedButtonCount = ModuleManager.Instance.Context.User.PropertyService.Get("DisplayedButtonCount", 0);
        }

        void r_ItemStopAction(object sender, IDNameEventArgs e)
        {
            // The content that raised the event is passed on as the sender, not this control.
            OnItemStopAction(sender, e);
        }
        protected void OnItemStopAction(object sender, IDNameEventArgs e)
        {
            // Copying the delegate to a local keeps it from becoming null between the check and
            // the call if another thread unsubscribes.
            EventHandler<IDNameEventArgs> hanlder = ItemStopAction;
            if (hanlder != null)
            {
                hanlder(sender, e);
            }
        }
        protected void OnItemDoaction(object sender, IDNameEventArgs e)
        {
            EventHandler<IDNameEventArgs> hanlder = ItemDoAction;
            if (hanlder != null)
            {
                hanlder(sender, e);
            }
        }

        void r_ItemDoAction(object sender, IDNameEventArgs e)
        {
            OnItemDoaction(sender, e);
        }

        /// <summary>
        /// The class lists IDisposable again, so this method implements IDisposable.Dispose. A call
        /// through a Control or Component reference, such as a parent disposing its child controls,
        /// skips it: the contents are then disposed with their controls, and Dispose(bool) saves
        /// the button count.
        /// </summary>
        public new void Dispose()
        {
            this.Load -= new EventHandler(Navigation_Load);
            foreach (INavigationViewContent c in m_NavigationViewContentCollection)
            {
                c.Dispose();
            }
            base.Dispose();
        }


        /// <summary>
        /// Every content receives the item; each one decides what stopping it means.
        /// </summary>
        public void StopItem(object Item)
        {
            foreach (INavigationViewContent c in m_NavigationViewContentCollection)
            {
                c.StopItem(Item);
            }
        }
        private void UpdateSelectedItems()
        {
            foreach (INavigationViewContent c in m_NavigationViewContentCollection)
            {
                c.SelectItem(m_SelectedItems);
            }
        }

        public IList<object> SelectedItems
        {
            get { return m_SelectedItems; }
            // Only assigning a new list notifies the contents; adding to or removing from the
            // returned list in place does not.
            set { m_SelectedItems = value; UpdateSelectedItems(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The count is saved only on explicit disposal and before base.Dispose, while
                // navigateBar is still usable.
                ModuleManager.Instance.Context.User.PropertyService.Set("DisplayedButtonCount", navigateBar.DisplayedButtonCount);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Explorer";
            this.Size = new System.Drawing.Size(208, 434);
            this.ResumeLayout(false);
        }

        #region 内部类

        // Set text in all menus when language is changed
        private class LanguageChangeWatcher
        {
            NavigateBar m_bar;

            public LanguageChangeWatcher(NavigateBar bar)
            {
                m_bar = bar;
                // Unhooking in Disposed lets the static LanguageChanged event release this watcher
                // and the bar.
                m_bar.Disposed += Disposed;
                ResourceService.LanguageChanged += OnLanguageChanged;
            }

            void OnLanguageChanged(object sender, EventArgs e)
            {
                m_bar.SuspendLayout();
                foreach (NavigateBarButton item in m_bar.NavigateBarButtons)
                {
                    // Only buttons that implement IStatusUpdate get their text refreshed; the
                    // others are left unchanged.
                    if (item is IStatusUpdate)
                    {
                        (item as IStatusUpdate).UpdateText();
                    }
                }
                m_bar.ResumeLayout();
            }

            void Disposed(object sender, EventArgs e)
            {
                ResourceService.LanguageChanged -= OnLanguageChanged;
            }
        }
        #endregion

    }
}
