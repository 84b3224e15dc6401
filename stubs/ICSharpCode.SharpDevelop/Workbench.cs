// Stand-in for the host's workbench window: a main menu from /Workbench/MainMenu, a big tool bar
// of IPictrueShow tiles from /Workbench/BigToolBar, an options dialog of the ISetting pages in
// /Workbench/Options (prepared at the start), and a tab per view content.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;

namespace ICSharpCode.SharpDevelop.Gui
{
    public class DefaultWorkbench : Form, IWorkbench
    {
        readonly List<IViewContent> viewContents = new List<IViewContent>();
        readonly MenuStrip mainMenu = new MenuStrip();
        readonly ToolStrip bigToolBar = new ToolStrip();
        readonly TabControl tabs = new TabControl();
        bool fullScreen;

        public DefaultWorkbench()
        {
            Text = "Workbench";
            Size = new Size(1024, 768);
            WindowState = FormWindowState.Maximized;
            WorkbenchSingleton.Workbench = this;

            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            // The option pages are prepared first: building them registers the add-in's string table.
            foreach (ISetting setting in AddInTree.BuildItems<ISetting>("/Workbench/Options", this, false))
                setting.InitControl();
            bigToolBar.Dock = DockStyle.Top;
            bigToolBar.ImageScalingSize = new Size(24, 24);
            foreach (object item in AddInTree.BuildItems("/Workbench/BigToolBar", this, false))
            {
                IPictrueShow tile = item as IPictrueShow;
                if (tile == null)
                    continue;
                ToolStripButton button = new ToolStripButton(tile.Title, tile.SmallImage);
                button.ToolTipText = tile.Description;
                button.Click += delegate { ((ICommand)tile).Run(); };
                bigToolBar.Items.Add(button);
            }
            Controls.Add(bigToolBar);

            mainMenu.Dock = DockStyle.Top;
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Options...", null, delegate { ShowOptions(); });
            file.DropDownItems.Add("&Close view", null, delegate { if (ActiveWorkbenchWindow != null) ActiveWorkbenchWindow.CloseWindow(false); });
            file.DropDownItems.Add("E&xit", null, delegate { Close(); });
            mainMenu.Items.Add(file);
            mainMenu.Items.AddRange(MenuService.CreateMenuItems(AddInTree.BuildItems("/Workbench/MainMenu", this, false)));
            MenuService.UpdateStatus(mainMenu.Items);
            Controls.Add(mainMenu);
            MainMenuStrip = mainMenu;
        }

        public MenuStrip MainMenu { get { return mainMenu; } }
        public ToolStrip BigToolBar { get { return bigToolBar; } }

        public IList<IViewContent> ViewContentCollection { get { return viewContents; } }

        public IWorkbenchWindow ActiveWorkbenchWindow
        {
            get { return tabs.SelectedTab == null ? null : (IWorkbenchWindow)tabs.SelectedTab.Tag; }
        }

        public bool FullScreen
        {
            get { return fullScreen; }
            set
            {
                fullScreen = value;
                mainMenu.Visible = bigToolBar.Visible = !value;
                FormBorderStyle = value ? FormBorderStyle.None : FormBorderStyle.Sizable;
                WindowState = FormWindowState.Maximized;
            }
        }

        public void ShowView(IViewContent content)
        {
            TabPage page = new TabPage(StringParser.Parse(content.TitleName));
            content.Control.Dock = DockStyle.Fill;
            page.Controls.Add(content.Control);
            page.Tag = content.WorkbenchWindow = new WorkbenchWindow(this, page, content);
            viewContents.Add(content);
            tabs.TabPages.Add(page);
            tabs.SelectedTab = page;
        }

        /// <summary>The options dialog: one entry per ISetting page; OK hands each opened page its SetInformation.</summary>
        public OptionsDialog ShowOptions()
        {
            OptionsDialog dialog = new OptionsDialog(AddInTree.BuildItems<ISetting>("/Workbench/Options", this, false));
            dialog.ShowDialog(this);
            return dialog;
        }

        sealed class WorkbenchWindow : IWorkbenchWindow
        {
            readonly DefaultWorkbench workbench;
            readonly TabPage page;
            readonly IViewContent content;

            public WorkbenchWindow(DefaultWorkbench workbench, TabPage page, IViewContent content)
            {
                this.workbench = workbench;
                this.page = page;
                this.content = content;
            }

            public IViewContent ActiveViewContent { get { return content; } }

            public event EventHandler CloseEvent;

            public void SelectWindow()
            {
                workbench.tabs.SelectedTab = page;
            }

            /// <summary>
            /// The force argument is ignored here and the window always closes and returns true,
            /// whereas SharpDevelop's workbench windows, when not forced, can ask to save changed
            /// content and return false if the user cancels.
            /// </summary>
            public bool CloseWindow(bool force)
            {
                // Focus leaves the page first: Mono's tab control fails when the focused page goes.
                workbench.tabs.Focus();
                workbench.tabs.TabPages.Remove(page);
                workbench.viewContents.Remove(content);
                if (CloseEvent != null)
                    CloseEvent(this, EventArgs.Empty);
                content.WorkbenchWindow = null;
                content.Dispose();
                page.Dispose();
                return true;
            }
        }
    }

    public class OptionsDialog : Form
    {
        readonly List<ISetting> settings;
        readonly ListBox pages = new ListBox();
        readonly Panel pageArea = new Panel();

        public OptionsDialog(List<ISetting> settings)
        {
            this.settings = settings;
            Text = "Options";
            Size = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;
            pageArea.Dock = DockStyle.Fill;
            pageArea.AutoScroll = true;
            Controls.Add(pageArea);
            pages.Dock = DockStyle.Left;
            pages.Width = 180;
            foreach (ISetting setting in settings)
                pages.Items.Add(setting.Title);
            pages.SelectedIndexChanged += delegate { ShowPage(pages.SelectedIndex); };
            Controls.Add(pages);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "OK";
            ok.Click += delegate { Accept(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            if (settings.Count > 0)
                pages.SelectedIndex = 0;
        }

        public IList<ISetting> Settings { get { return settings; } }

        public void ShowPage(int index)
        {
            pages.SelectedIndex = index;
            ISetting setting = settings[index];
            if (!setting.Inited)
                setting.InitControl();
            pageArea.Controls.Clear();
            pageArea.Controls.Add(setting.Control);
        }

        public void Accept()
        {
            foreach (ISetting setting in settings)
                if (setting.Inited && !setting.SetInformation())
                    return;
            DialogResult = DialogResult.OK;
        }
    }
}
