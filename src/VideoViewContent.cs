using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.SharpDevelop.Gui;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;

namespace SixteenVideo
{
    /// <summary>
    /// The sixteen-window view as a workbench view content. One instance at a time: made on first
    /// use, and again after its window was closed.
    /// </summary>
    public class VideoViewContent : AbstractBaseViewContent
    {
        static VideoViewContent m_Instance;
        ViewControl m_ViewControl = new ViewControl();

        public static VideoViewContent Instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new VideoViewContent();
                return m_Instance;
            }
        }

        VideoViewContent()
        {
            TitleName = "${res:TORTAVIA.NetView.Zxvnms.SixteenVideo.Video}";
        }

        public override Control Control
        {
            get { return m_ViewControl; }
        }

        public IViewGroup ViewGroup
        {
            get { return m_ViewControl.ViewGroup; }
        }

        public Explorer Explorer
        {
            get { return m_ViewControl.Explorer; }
        }

        public override void Dispose()
        {
            if (m_Instance == this)
                m_Instance = null;
            m_ViewControl.Explorer.Dispose();
            m_ViewControl.Navigation.Dispose();
            m_ViewControl.Dispose();
        }
    }

    /// <summary>
    /// The explorer on the left, the video group in the centre and the navigation pane on the
    /// right. The group sits three parents below this control (split container, panel, group).
    /// </summary>
    public class ViewControl : UserControl
    {
        SplitContainer m_Split = new SplitContainer();
        Explorer m_Explorer = new Explorer();
        ViewGroup m_ViewGroup = new ViewGroup();
        Navigation m_Navigation = new Navigation();
        WorkArea m_WorkArea = new WorkArea();

        public ViewControl()
        {
            Size = new System.Drawing.Size(1000, 700);
            m_Split.Size = Size;
            m_Split.Dock = DockStyle.Fill;
            m_Split.FixedPanel = FixedPanel.Panel1;
            m_Split.SplitterDistance = 220;
            m_Explorer.Dock = DockStyle.Fill;
            m_Split.Panel1.Controls.Add(m_Explorer);
            m_ViewGroup.Dock = DockStyle.Fill;
            m_Split.Panel2.Controls.Add(m_ViewGroup);
            m_Navigation.Dock = DockStyle.Right;
            // The PTZ page is drawn 264 px wide under Mono's font scaling.
            m_Navigation.Width = 270;
            m_Split.Panel2.Controls.Add(m_Navigation);
            Controls.Add(m_Split);

            // The pages are told the selection again when a window starts playing, as what it shows changed.
            m_ViewGroup.SelectedChanged += delegate { ShowSelection(); };
            foreach (ControlViewPlay window in m_ViewGroup.Items)
            {
                ControlViewPlay stopped = window;
                window.AfterPlayAction += delegate { ShowSelection(); };
                window.AfterStopAction += delegate { m_Navigation.StopItem(stopped); };
            }
            m_Navigation.ItemDoAction += delegate(object sender, IDNameEventArgs e)
            {
                if (e.Item is VideoFile)
                    m_ViewGroup.Play((VideoFile)e.Item);
            };
            m_Navigation.ItemStopAction += delegate(object sender, IDNameEventArgs e)
            {
                foreach (ControlViewPlay window in m_ViewGroup.Items)
                    if (window.Player is IFilePlayBack && ((IFilePlayBack)window.Player).VideoFile == e.Item)
                        window.Stop();
            };
            ShowSelection();

            m_Explorer.ItemDoAction += new EventHandler<IDNameEventArgs>(Explorer_ItemDoAction);
            foreach (IExplorerViewContent content in m_Explorer.ViewContentCollection)
                if (content is PlayMapListExplorerContent)
                    ((PlayMapListExplorerContent)content).ViewGroup = m_ViewGroup;
            foreach (IWorkAreaControl control in m_WorkArea.WorkAreaControls)
            {
                m_Explorer.ItemDoAction += new EventHandler<IDNameEventArgs>(control.OnExplorerDoAction);
                m_Explorer.ItemSelected += new EventHandler<IDNameEventArgs>(control.OnExplorerSelected);
            }
        }

        /// <summary>The pages get the selected windows and the cameras that they play.</summary>
        void ShowSelection()
        {
            List<object> items = new List<object>(m_ViewGroup.SelectedItems);
            foreach (IPlay play in m_ViewGroup.SelectedItems)
            {
                ControlViewPlay window = play as ControlViewPlay;
                if (window != null && window.Player is IViewPlay)
                    items.Add(((IViewPlay)window.Player).CameraDevice);
            }
            m_Navigation.SelectedItems = items;
        }

        void Explorer_ItemDoAction(object sender, IDNameEventArgs e)
        {
            CameraDevice camera = e.Item as CameraDevice;
            if (camera != null)
                m_ViewGroup.Play(camera);
        }

        public IViewGroup ViewGroup
        {
            get { return m_ViewGroup; }
        }

        public Explorer Explorer
        {
            get { return m_Explorer; }
        }

        public Navigation Navigation
        {
            get { return m_Navigation; }
        }

        public WorkArea WorkArea
        {
            get { return m_WorkArea; }
        }

        public bool IsShowDeviceTree
        {
            get { return !m_Split.Panel1Collapsed; }
            set { m_Split.Panel1Collapsed = !value; }
        }

        /// <summary>Switches between the layout with the side panes and the video grid alone.</summary>
        public void ChangeLayout()
        {
            IsShowDeviceTree = !IsShowDeviceTree;
            m_Navigation.Visible = IsShowDeviceTree;
        }
    }
}
