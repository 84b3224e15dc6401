// Stand-in for the client framework's explorer contracts and search bar
// (TORTAVIA.NetView.AddIn, .AddIn.Helpers).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;

namespace TORTAVIA.NetView.AddIn
{
    public class IDNameEventArgs : EventArgs
    {
        public IDNameEventArgs(IIDName item) { Item = item; }
        public IIDName Item { get; private set; }
    }

    public interface IExplorerViewContent : IDisposable
    {
        Control Control { get; }
        string TitleName { get; }
        event EventHandler<IDNameEventArgs> ItemSelected;
        event EventHandler<IDNameEventArgs> ItemDoAction;
        void SelectItem(IIDName item);
        IIDName TagConvertToItem(object tag);
    }

    /// <summary>A page of the video view's navigation pane; it is told the selected windows.</summary>
    public interface INavigationViewContent : IDisposable
    {
        Control Control { get; }
        string TitleName { get; set; }
        object NavigateBarButton { get; set; }
        event EventHandler<IDNameEventArgs> ItemDoAction;
        event EventHandler<IDNameEventArgs> ItemStopAction;
        void SelectItem(IList<object> items);
        void StopItem(object item);
    }

    public interface IExplorer : IDisposable
    {
        List<IExplorerViewContent> ViewContentCollection { get; }
        IExplorerViewContent SelectedViewContent { get; }
        void ShowView(IExplorerViewContent content);
        event EventHandler<IDNameEventArgs> ItemSelected;
        event EventHandler<IDNameEventArgs> ItemDoAction;
    }

    public interface ISearchable
    {
        bool Visible { get; }
        event EventHandler VisibleChanged;
        /// <summary>Selects the next item whose text contains the text; false when there is none.</summary>
        bool FindNext(string text);
    }

    public abstract class TreeViewSearchable : ISearchable
    {
        public abstract TreeView TreeView { get; }

        public virtual bool Visible { get { return true; } }

        public event EventHandler VisibleChanged;

        public bool FindNext(string text)
        {
            List<TreeNode> nodes = Utility.TreeViewHelper.GetAllNodes(TreeView);
            int start = TreeView.SelectedNode == null ? 0 : nodes.IndexOf(TreeView.SelectedNode) + 1;
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNode node = nodes[(start + i) % nodes.Count];
                if (node.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    TreeView.SelectedNode = node;
                    node.EnsureVisible();
                    return true;
                }
            }
            return false;
        }
    }
}

namespace TORTAVIA.NetView.AddIn.Helpers
{
    /// <summary>A search bar: a text box whose Enter (or the button) finds the next match.</summary>
    public class SearchControl : UserControl
    {
        readonly TextBox text = new TextBox();

        public SearchControl()
        {
            Height = 24;
            Button find = new Button();
            find.Text = "Find";
            find.Dock = DockStyle.Right;
            find.Width = 50;
            find.Click += delegate { Search(text.Text); };
            text.Dock = DockStyle.Fill;
            text.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Search(text.Text); };
            Controls.Add(text);
            Controls.Add(find);
        }

        public ISearchable Searchable { get; set; }

        public bool Search(string what)
        {
            text.Text = what;
            return Searchable != null && what.Length > 0 && Searchable.FindNext(what);
        }
    }
}
