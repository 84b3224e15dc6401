/*
 * Builds a video-window group: a fixed-height tool panel sits above a ViewPlayManager, whose
 * ControlViewPlay children are the video windows. The constructor wires each window to one shared
 * context menu, to the add-in key strokes and to the group's own events. Play first chooses a
 * target window and moves the layout to it. It then raises BeforePlayAction with that window and
 * starts playback there. The windows' after-play and after-stop events and the manager's selection
 * change are raised again from this group. Layout, screen mode and selection are read and written
 * through the manager, and SwitchToIViewGroup maps a control inside the group back to the group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;

namespace SixteenVideo
{
    /// <summary>
    /// The group of video windows over the framework's ViewPlayManager, which sits three parents
    /// below it (split container, panel, manager) under the PlayerToolPanel.
    /// </summary>
    public class ViewGroup : Control, IViewGroup
    {
        const string ContextMenuPath = "/Zxvnms/Workbench/SixteenVideos/VideoView/ContextMenu";
        const string KeyStrokePath = "/Zxvnms/Workbench/SixteenVideos/VideoView/KeyStrokes";

        SplitContainer m_Split = new SplitContainer();
        ViewPlayManager m_Manager = new ViewPlayManager();
        List<AbstractKeyStoke> m_KeyStrokes;

        public ViewGroup()
        {
            PlayerToolPanel toolPanel = new PlayerToolPanel();
            toolPanel.Dock = DockStyle.Fill;
            // This gives the split room before the splitter distance is set. With horizontal
            // orientation the distance is measured against this height, and SplitContainer rejects
            // a distance that does not fit its current size.
            m_Split.Size = new System.Drawing.Size(800, 600);
            m_Split.Dock = DockStyle.Fill;
            m_Split.Orientation = Orientation.Horizontal;
            // Together with the fixed splitter, this keeps the top panel at the tool panel's
            // height when the group resizes, so only the video area grows or shrinks.
            m_Split.FixedPanel = FixedPanel.Panel1;
            m_Split.IsSplitterFixed = true;
            m_Split.SplitterDistance = toolPanel.Height;
            m_Split.Panel1.Controls.Add(toolPanel);
            m_Manager.Dock = DockStyle.Fill;
            m_Split.Panel2.Controls.Add(m_Manager);
            Controls.Add(m_Split);

            // A single context menu is shared by every window. It is built with this group as
            // owner, so menu conditions and commands receive the group as their caller.
            ContextMenuStrip menu = MenuService.CreateContextMenu(this, ContextMenuPath);
            // The key strokes are built with this group as caller, but each one's Owner becomes
            // the manager. Because throwOnNotFound is false, a missing path gives an empty list
            // and no key handling.
            m_KeyStrokes = AddInTree.BuildItems<AbstractKeyStoke>(KeyStrokePath, this, false);
            foreach (AbstractKeyStoke keyStroke in m_KeyStrokes)
                keyStroke.Owner = m_Manager;
            // Only the windows that exist in the manager at this point get the menu and these
            // handlers.
            foreach (ControlViewPlay play in m_Manager.Controls)
            {
                play.ContextMenuStrip = menu;
                play.KeyDown += new KeyEventHandler(Play_KeyDown);
                // The window is passed on as sender, so AfterPlayAction and AfterStopAction
                // handlers receive the ControlViewPlay. SelectedChanged below passes the group
                // instead.
                play.AfterPlayAction += delegate(object sender, EventArgs e) { Raise(AfterPlayAction, sender); };
                play.AfterStopAction += delegate(object sender, EventArgs e) { Raise(AfterStopAction, sender); };
            }
            m_Manager.SelectedChanged += delegate(object sender, EventArgs e) { Raise(SelectedChanged, this); };
        }

        void Play_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier flags, so a stroke bound to Ctrl+F does not fire on
            // plain F. The loop does not stop at the first match: every stroke bound to the same
            // keys runs.
            foreach (AbstractKeyStoke keyStroke in m_KeyStrokes)
                if (keyStroke.Keys == e.KeyData)
                {
                    keyStroke.Run();
                    e.Handled = true;
                }
        }

        void Raise(EventHandler handler, object sender)
        {
            // The handler is the event's delegate value at the moment of the call, and it is null
            // when nobody has subscribed.
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }

        public IList<IPlay> SelectedItems
        {
            get
            {
                // A new list is built on each read, holding at most one window; it is empty when
                // nothing is selected.
                List<IPlay> selected = new List<IPlay>();
                if (m_Manager.SelectedPlay != null)
                    selected.Add(m_Manager.SelectedPlay);
                return selected;
            }
        }

        public IList<IPlay> Items
        {
            get
            {
                // Each read returns a new list of every window in the manager's control order.
                List<IPlay> items = new List<IPlay>();
                foreach (ControlViewPlay play in m_Manager.Controls)
                    items.Add(play);
                return items;
            }
        }

        public ViewPlayManager Manager
        {
            get { return m_Manager; }
        }

        public LayoutEngine CurrentLayout
        {
            get { return m_Manager.CurrentLayout; }
            set { m_Manager.CurrentLayout = value; }
        }

        public ScreenMode ScreenMode
        {
            get { return m_Manager.StrategyManager.ScreenMode; }
            set
            {
                // ScreenModeChanged is raised on every set, even when the value is unchanged.
                m_Manager.StrategyManager.ScreenMode = value;
                if (ScreenModeChanged != null)
                    ScreenModeChanged(this, new ScreenModeChangedEventArgs(value));
            }
        }

        public MouseFunction MouseState { get; set; }

        /// <summary>The normal layout after the current one, the first after the last.</summary>
        public LayoutEngine CycleNextLayout
        {
            get { return CycleLayout(1); }
        }

        public LayoutEngine CyclePreviewLayout
        {
            // Stepping by Count - 1 instead of -1 keeps the index from going negative. For
            // example, with 4 layouts and the current one at index 0, (0 + 3) % 4 = 3, which is
            // the last layout.
            get { return CycleLayout(LayoutServices.NormalLayouts.Count - 1); }
        }

        LayoutEngine CycleLayout(int step)
        {
            // Layouts are matched by ID, so the current layout and every normal layout must cast
            // to AbstractLayoutEngine. If the current one is not in the list, index is -1: the
            // next layout is then (-1 + 1) % n = 0 and the previous is n - 2. An empty list makes
            // the modulo divide by zero.
            int index = LayoutServices.NormalLayouts.FindIndex(l => ((AbstractLayoutEngine)l).ID == ((AbstractLayoutEngine)CurrentLayout).ID);
            return LayoutServices.NormalLayouts[(index + step) % LayoutServices.NormalLayouts.Count];
        }

        public bool IsLockLayout { get; set; }
        public bool IsFocusedPlay { get; set; }

        public void ReStoreOrder()
        {
        }

        /// <summary>
        /// Plays in the selected window when it is free, else in the first free window that the
        /// play queue may use, else in the selected (or first) window; the layout grows to show it.
        /// </summary>
        ControlViewPlay TargetWindow()
        {
            ControlViewPlay target = m_Manager.SelectedPlay;
            if (target == null || target.IsPlaying)
                foreach (ControlViewPlay play in m_Manager.Controls)
                    if (!play.IsPlaying && !QueueManager.ExcludeList.Contains(play.VideoNo))
                    {
                        target = play;
                        break;
                    }
            // If every window is busy or excluded, a selected window stays the target, so its
            // playback is replaced. With nothing selected the first window is used, which needs at
            // least one window in the manager.
            target = target ?? (ControlViewPlay)m_Manager.Controls[0];
            // The layout is moved to the target before the caller raises BeforePlayAction or
            // starts playback.
            m_Manager.StrategyManager.GotoLayout(target);
            return target;
        }

        public IPlay Play(CameraDevice cameradevice)
        {
            ControlViewPlay play = TargetWindow();
            // BeforePlayAction carries the chosen window as sender. The matching AfterPlayAction
            // comes from the window's own event, wired in the constructor.
            Raise(BeforePlayAction, play);
            play.Play(cameradevice);
            return play;
        }

        public IPlay Play(VideoFile VideoFile)
        {
            ControlViewPlay play = TargetWindow();
            Raise(BeforePlayAction, play);
            play.Play(VideoFile);
            return play;
        }

        public void SelectPlayer(CameraDevice CameraDevice)
        {
            // The loop does not stop at a match, so if several windows show the camera the last
            // one in control order is selected. If none match, the selection is left as it was.
            foreach (ControlViewPlay play in m_Manager.Controls)
                if (play.Player is IViewPlay && (play.Player as IViewPlay).CameraDevice == CameraDevice)
                    m_Manager.SelectedPlay = play;
        }

        public event EventHandler<ScreenModeChangedEventArgs> ScreenModeChanged;
        public event EventHandler SelectedChanged;
        public event EventHandler BeforePlayAction;
        public event EventHandler AfterPlayAction;
        public event EventHandler BeforeStopAction;
        public event EventHandler AfterStopAction;
    }

    public static class SwitchToIViewGroup
    {
        /// <summary>The view group that a menu or condition caller stands for: the group itself, a control inside it, or null.</summary>
        public static IViewGroup SwitchCaller(object caller)
        {
            // The walk starts at the caller itself and climbs its parents, so a group wins at once
            // and a child control finds its nearest enclosing group. A control outside any group
            // falls through to the cast below and gives null.
            for (Control control = caller as Control; control != null; control = control.Parent)
                if (control is IViewGroup)
                    return (IViewGroup)control;
            return caller as IViewGroup;
        }
    }
}
