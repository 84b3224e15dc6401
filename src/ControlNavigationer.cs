/*
 * Connects a panel of camera buttons to whichever players are currently selected. Pressing a move,
 * iris, zoom or focus button calls a Begin method on every selected controllable player, and
 * releasing it calls the matching End method. Power toggles, speed changes and cruise-track
 * requests are also sent to every selected player. Setting SelectedItems unhooks the old first
 * item, copies in the new list, hooks the new first item's play, stop and control-contest events,
 * and then recomputes whether the panel is enabled. Request, lock and cancel act only on the first
 * selected item, and the contest event handlers keep the apply, lock and cancel buttons in step
 * and show popups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PictureButton;
using TransParentHotPictureBox;
using TORTAVIA.NetView.UI;
using ICSharpCode.Core;
using TORTAVIA.ViewPlay;
using TORTAVIA.NetView.Proxy;
using System.Drawing;
using System.Threading;
using System.Data;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Controls;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
    public partial class ControlNavigationer : UserControl
    {

        /// <summary>
        /// One list instance lives for the whole life of the control. The SelectedItems setter
        /// clears and refills it rather than replacing it. Index 0 is the only item whose events
        /// get hooked and the only one that request, lock and cancel act on; the command handlers
        /// loop over every item.
        /// </summary>
        private IList<IPlay> m_SelectedItems = new List<IPlay>();

        /// <summary>
        /// Built once in the constructor from the path below and shown under btPOS on click. Its
        /// items come from whatever the menu service has registered at that path.
        /// </summary>
        private ContextMenuStrip menu;

        /// <summary>
        /// Tree path handed to MenuService.CreateContextMenu. The leading slash and segment layout
        /// must match where the menu entries are registered, or the menu comes back without those
        /// entries.
        /// </summary>
        private string path = @"/Zxvnms/Workbench/SixteenVideos/ControlNavigationer/Pos";

        /// <summary>
        /// Child panel that owns every button, the speed track bar and the track-line number box.
        /// It is created in the constructor and docked to fill panelBackGround.
        /// </summary>
        private CameraControls m_CameraControls;

        public ControlNavigationer()
        {
            // Must run before the child is added, because panelBackGround only exists once
            // InitializeComponent has created it.
            InitializeComponent();
            // Layout is suspended while the docked child is added, so the fill layout is computed
            // once at ResumeLayout instead of on each property change.
            this.SuspendLayout();
            m_CameraControls = new CameraControls();
            m_CameraControls.Dock = DockStyle.Fill;
            this.panelBackGround.Controls.Add(m_CameraControls);

            this.ResumeLayout();

            // The top strip holding the contest buttons is shown only when the module manager
            // reports a control-contest system. This is read once here and not re-read later.
            m_CameraControls.panelTop.Visible = ModuleManager.Instance.IsControlContestSystem;
            //事件绑定
            m_CameraControls.btMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBUp_MouseDown);
            // Each movement button works as a press-and-hold pair: MouseDown starts motion on all
            // selected players and MouseUp stops it. Its Click also goes to OnClick, which may
            // request control in contest mode.
            m_CameraControls.btMoveUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBUp_MouseUp);
            m_CameraControls.btMoveUp.Click += new EventHandler(OnClick);

            m_CameraControls.btMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBDown_MouseDown);
            m_CameraControls.btMoveDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBDown_MouseUp);
            m_CameraControls.btMoveDown.Click += new EventHandler(OnClick);

            m_CameraControls.btMoveLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBLeft_MouseDown);
            m_CameraControls.btMoveLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBLeft_MouseUp);
            m_CameraControls.btMoveLeft.Click += new EventHandler(OnClick);

            m_CameraControls.btMoveRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBRight_MouseDown);
            m_CameraControls.btMoveRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBRight_MouseUp);
            m_CameraControls.btMoveRight.Click += new EventHandler(OnClick);

            // Only MouseDown is wired for auto pan, so releasing the button sends no End call;
            // auto pan is started here and nothing in this control stops it.
            m_CameraControls.btPanAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBAutoRun_MouseDown);
            m_CameraControls.btPanAuto.Click += new EventHandler(OnClick);

            // The pan-left and pan-right buttons have only MouseDown handlers. They call BeginLeft
            // and BeginRight, the same calls the move-left and move-right buttons make, but no
            // matching End call is sent on release.
            m_CameraControls.btPanLeft.MouseDown += btPanLeft_MouseDown;
            m_CameraControls.btPanLeft.Click += new EventHandler(OnClick);
            m_CameraControls.btPanRight.MouseDown += btPanRight_MouseDown;
            m_CameraControls.btPanRight.Click += new EventHandler(OnClick);

            // The iris buttons call BeginIRISEnlarge/EndIRISEnlarge and
            // BeginIRISShring/EndIRISShring on press and release.
            m_CameraControls.btIncIris.MouseDown += new MouseEventHandler(this.tPBLightAdd_MouseDown);
            m_CameraControls.btIncIris.MouseUp += new MouseEventHandler(this.tPBLightAdd_MouseUp);
            m_CameraControls.btIncIris.Click += new EventHandler(OnClick);

            m_CameraControls.btDecIris.MouseDown += new MouseEventHandler(this.tPBLightMin_MouseDown);
            m_CameraControls.btDecIris.MouseUp += new MouseEventHandler(this.tPBLightMin_MouseUp);
            m_CameraControls.btDecIris.Click += new EventHandler(OnClick);

            // btZoomIn is wired to the tPBFocusMin handlers, which call BeginFocusIn and
            // EndFocusIn. btZoomOut below goes to tPBFocusAdd, which calls the FocusOut pair.
            m_CameraControls.btZoomIn.MouseDown += new MouseEventHandler(this.tPBFocusMin_MouseDown);
            m_CameraControls.btZoomIn.MouseUp += new MouseEventHandler(this.tPBFocusMin_MouseUp);
            m_CameraControls.btZoomIn.Click += new EventHandler(OnClick);

            m_CameraControls.btZoomOut.MouseDown += new MouseEventHandler(this.tPBFocusAdd_MouseDown);
            m_CameraControls.btZoomOut.MouseUp += new MouseEventHandler(this.tPBFocusAdd_MouseUp);
            m_CameraControls.btZoomOut.Click += new EventHandler(OnClick);

            // btFocusIn is wired to the tPBLarge handlers, which call BeginZoomIn and EndZoomIn.
            // btFocusOut below goes to tPBSmall, which calls the ZoomOut pair.
            m_CameraControls.btFocusIn.MouseDown += new MouseEventHandler(this.tPBLarge_MouseDown);
            m_CameraControls.btFocusIn.MouseUp += new MouseEventHandler(this.tPBLarge_MouseUp);
            m_CameraControls.btFocusIn.Click += new EventHandler(OnClick);

            m_CameraControls.btFocusOut.MouseDown += new MouseEventHandler(this.tPBSmall_MouseDown);
            m_CameraControls.btFocusOut.MouseUp += new MouseEventHandler(this.tPBSmall_MouseUp);
            m_CameraControls.btFocusOut.Click += new EventHandler(OnClick);

            // The apply, lock and cancel buttons drive control contest and act only on the first
            // selected item. Their enabled state is later set by RefreshUIState and by the
            // captured and locked change handlers.
            m_CameraControls.btApply.Click += tPBRequest_Click;
            m_CameraControls.btLockControl.Click += new EventHandler(this.tPBLock_Click);
            m_CameraControls.btCancelControl.Click += new EventHandler(this.tPBCancel_Click);

            // Each on/off pair calls OnOffPower with a fixed device index: light 0, wiper 1, fan
            // 2, heater 3, auxiliary 4.
            m_CameraControls.LightOn.Click += new EventHandler(this.tPBLightOn_Click);
            m_CameraControls.LightOff.Click += new EventHandler(this.tPBLightOff_Click);

            m_CameraControls.WiperOn.Click += new EventHandler(this.tPBWiperOn_Click);
            m_CameraControls.WiperOff.Click += new EventHandler(this.tPBWiperOff_Click);

            m_CameraControls.FanOn.Click += new EventHandler(this.tPBFanOn_Click);
            m_CameraControls.FanOff.Click += new EventHandler(this.tPBFanOff_Click);

            m_CameraControls.HotOn.Click += new EventHandler(this.tPBHotOn_Click);
            m_CameraControls.HotOff.Click += new EventHandler(this.tPBHotOff_Click);

            m_CameraControls.AuxOn.Click += new EventHandler(this.tPBAuxOn_Click);
            m_CameraControls.AuxOff.Click += new EventHandler(this.tPBAuxOff_Click);

            // Moving the track bar pushes the current ControlSpeed to every selected controllable
            // player.
            m_CameraControls.trackBar1.Scroll += new EventHandler(this.tBSpeed_Scroll);

            // The cruise button sends a protocol request per selected player, using the track-line
            // number box as its parameter.
            m_CameraControls.pb_TRACK_CRUISE.Click += new EventHandler(this.pb_TRACK_CRUISE_Click);

            // This loop runs once, so only PictureButtons already inside panelExtend at
            // construction get OnClick. Controls of any other type are skipped.
            foreach (Control control in m_CameraControls.panelExtend.Controls)
            {
                if (control is PictureButton.PictureButton)
                {
                    control.Click += new EventHandler(OnClick);
                }
            }


            //弹出菜单
            menu = MenuService.CreateContextMenu(this, path);

            //dropdown-menu设置事件
            m_CameraControls.btPOS.Click += (sender, e) =>
            {
                // Opens the menu with its corner at the button's top-left, since Point(0, 0) is
                // relative to btPOS.
                menu.Show(m_CameraControls.btPOS, new Point(0, 0));
            };

            // The control starts disabled. Only RefreshUIState, run after a selection or after a
            // player starts, can enable it.
            Enabled = false;
        }

        /// <summary>
        /// Starts a rightward move on each selected item that is a ControlViewPlay, reports
        /// IsIControlableViewPlay and whose Player implements IControlableViewPlay. Any other item
        /// is skipped silently.
        /// </summary>
        void btPanRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginRight();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same filtering as the right-pan handler, but calls BeginLeft on each qualifying player.
        /// </summary>
        void btPanLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginLeft();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared Click handler for movement, iris, zoom, focus and extension buttons. In a contest
        /// system it asks for control of the first selected item when its player holds neither
        /// capture nor lock. Touching a button while not in control therefore also sends a request.
        /// </summary>
        internal void OnClick(object sender, EventArgs e)
        {
            LoggingService.Debug("OnClick");
            // An empty selection or a non-contest system makes this a no-op. Only index 0 is
            // looked at, even with several items selected.
            if (ModuleManager.Instance.IsControlContestSystem && m_SelectedItems != null && m_SelectedItems.Count > 0)
            {
                ControlViewPlay cvp = m_SelectedItems[0] as ControlViewPlay;
                if (cvp.IsIControlContestViewPlay)
                {
                    var icp = cvp.Player as IControlableViewPlay;
                    // No request is sent if control is already captured or locked, so repeated
                    // clicks while in control send nothing.
                    if (!icp.Captured && !icp.Locked)
                        icp.Request();
                }
            }
        }

        /// <summary>
        /// Returns the live internal list, so callers can see later changes through it. Assigning a
        /// value copies its items into that list rather than keeping the caller's list.
        /// </summary>
        public IList<IPlay> SelectedItems
        {
            get { return m_SelectedItems; }
            set
            {
                //止链之前选中的摄像头
                LinkControlContest(m_SelectedItems, false);
                m_SelectedItems.Clear();
                foreach (IPlay p in value)
                {
                    this.m_SelectedItems.Add(p);
                }

                // Errors from hooking or refreshing are logged and swallowed. The copied selection
                // stays in place even when hooking the new first item fails partway.
                try
                {
                    //链接选中的摄像头
                    LinkControlContest(m_SelectedItems, true);

                    // Runs after hooking, so the enabled state and contest buttons reflect the new
                    // first item. With an empty value, RefreshUIState disables the control.
                    RefreshUIState();
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex);
                }
            }
        }

        /// <summary>
        /// Read from the camera panel, which owns the speed track bar. It is pushed to players on
        /// linking and on each scroll.
        /// </summary>
        public int ControlSpeed
        {
            get { return m_CameraControls.ControlSpeed; }
        }

        /// <summary>
        /// Hooks or unhooks this control's handlers on the first item only. On link it also copies
        /// the current speed to the player. An empty or null list, a non-ControlViewPlay first
        /// item, or a player without IControlableViewPlay returns without doing anything.
        /// </summary>
        private void LinkControlContest(IList<IPlay> Items, bool IsLink)
        {
            if (Items == null || Items.Count <= 0)
                return;
            ControlViewPlay cvp = Items[0] as ControlViewPlay;
            if ((cvp != null) && cvp.IsIControlableViewPlay)
            {
                IControlableViewPlay player = cvp.Player as IControlableViewPlay;
                if (player != null)
                {
                    if (IsLink)
                    {
                        // A newly selected player gets the speed currently shown on the track bar,
                        // so it moves at the same rate the user last set.
                        player.ControlSpeed = ControlSpeed;
                        //关联Player状态变化
                        cvp.AfterPlayAction += new EventHandler(cvp_AfterPlayAction);
                        cvp.AfterStopAction += new EventHandler(cvp_AfterStopAction);
                        // Contest events are hooked here only if the player is already playing in
                        // a contest system. For one not yet playing, cvp_AfterPlayAction hooks
                        // them when play starts.
                        if (cvp.IsPlaying && ModuleManager.Instance.IsControlContestSystem)
                        {
                            IControlableViewPlay icc = cvp.Player as IControlableViewPlay;
                            if (icc != null)
                            {
                                icc.CapturedChanged += new EventHandler<EventArgs>(ccvp_CapturedChanged);
                                icc.LockedChanged += new EventHandler<EventArgs>(ccvp_LockedChanged);
                                icc.Kicked += new EventHandler<KickedEventArgs>(ccvp_Kicked);
                                icc.RequestFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                                icc.LockFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
                                // MouseFunctionStateChanging is hooked only here and is not
                                // re-hooked in cvp_AfterPlayAction.
                                icc.MouseFunctionStateChanging += new EventHandler<MouseFunctionStateChangingEventArgs>(ccvp_MouseFunctionStateChanging);
                            }
                        }
                    }
                    else
                    {
                        // Removing with a new delegate works because C# delegates compare equal by
                        // target and method. Removing one that was never added does nothing.
                        cvp.AfterPlayAction -= new EventHandler(cvp_AfterPlayAction);
                        cvp.AfterStopAction -= new EventHandler(cvp_AfterStopAction);

                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        // Contest handlers are removed only when the system is a contest system,
                        // matching the condition under which they were added.
                        if (icp != null && ModuleManager.Instance.IsControlContestSystem)
                        {
                            icp.CapturedChanged -= new EventHandler<EventArgs>(ccvp_CapturedChanged);
                            icp.LockedChanged -= new EventHandler<EventArgs>(ccvp_LockedChanged);
                            icp.Kicked -= new EventHandler<KickedEventArgs>(ccvp_Kicked);
                            icp.RequestFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                            icp.LockFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
                            icp.MouseFunctionStateChanging -= new EventHandler<MouseFunctionStateChangingEventArgs>(ccvp_MouseFunctionStateChanging);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty body, so this event is received and ignored.
        /// </summary>
        void ccvp_MouseFunctionStateChanging(object sender, MouseFunctionStateChangingEventArgs e)
        {
        }

        /// <summary>
        /// Fires when the hooked first item stops. The control stays disabled until RefreshUIState
        /// runs again, either on play or on a new selection.
        /// </summary>
        void cvp_AfterStopAction(object sender, EventArgs e)
        {
            //Stop后不可控制
            this.Enabled = false;
        }

        /// <summary>
        /// After play starts, re-evaluates the enabled state and hooks the contest events. The
        /// sender is the ControlViewPlay whose AfterPlayAction was hooked in LinkControlContest.
        /// </summary>
        void cvp_AfterPlayAction(object sender, EventArgs e)
        {
            RefreshUIState();

            //控制权
            ControlViewPlay cvp = sender as ControlViewPlay;
            // The check here is the player's IsIControlContestViewPlay flag, not the module
            // manager's contest-system flag that LinkControlContest uses.
            if (cvp.IsIControlContestViewPlay)
            {
                IControlableViewPlay icc = cvp.Player as IControlableViewPlay;
                if (icc != null)
                {
                    // Linking this player may have hooked them already; they are hooked once.
                    icc.CapturedChanged -= new EventHandler<EventArgs>(ccvp_CapturedChanged);
                    icc.CapturedChanged += new EventHandler<EventArgs>(ccvp_CapturedChanged);
                    icc.LockedChanged -= new EventHandler<EventArgs>(ccvp_LockedChanged);
                    icc.LockedChanged += new EventHandler<EventArgs>(ccvp_LockedChanged);
                    icc.Kicked -= new EventHandler<KickedEventArgs>(ccvp_Kicked);
                    icc.Kicked += new EventHandler<KickedEventArgs>(ccvp_Kicked);
                    icc.RequestFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                    icc.RequestFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                    icc.LockFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
                    icc.LockFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
                }
            }
        }

        /// <summary>
        /// Builds a new notifier on every call with fixed colours, a 250x80 size and the add-in
        /// icon, then shows it. Title and content are used exactly as passed.
        /// </summary>
        private void Popup(string Title, string Content)
        {
            MessageNotifier notifier = new MessageNotifier();
            notifier.TitleColor = Color.Black;
            notifier.TitleText = Title;
            notifier.BodyColor = Color.Goldenrod;
            notifier.ContentText = Content;
            notifier.ContentColor = Color.Black;
            notifier.Image = ResourceService.GetBitmap("Icons.32x32.AddInIcon");
            notifier.Size = new Size(250, 80);
            notifier.Popup();
        }

        /// <summary>
        /// Fires when a lock attempt fails. The sender is the player and e.Entity is a Role. For
        /// camera "Gate" and role "Ops" the body is "&lt;Gate&gt;" + controlBy + "&lt;Ops&gt;" +
        /// control, with the two middle parts taken from resources.
        /// </summary>
        void ccvp_LockFailed(object sender, EntityEventArgs<Role> e)
        {
            LoggingService.Debug("LockFailed");
            IControlableViewPlay icc = sender as IControlableViewPlay;
            if (icc != null)
            {
                string Title = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.LockFailed");
                string controlBy = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlBy"); ;
                string control = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Control");
                Popup(Title, "<" + icc.CameraDevice.Name + ">" + controlBy + "<" + e.Entity.Name + ">" + control);
            }
        }

        /// <summary>
        /// Same message layout as the lock failure, under the ControlFailed title. Nothing on the
        /// panel changes.
        /// </summary>
        void ccvp_RequestFailed(object sender, EntityEventArgs<Role> e)
        {
            LoggingService.Debug("RequestFailed");
            IControlableViewPlay icc = sender as IControlableViewPlay;
            if (icc != null)
            {
                string Title = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlFailed");
                string controlBy = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlBy"); 
                string control = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Control");
                Popup(Title, "<" + icc.CameraDevice.Name + ">" + controlBy + "<" + e.Entity.Name + ">" + control);
            }
        }

        /// <summary>
        /// Handles kick notices from the player. When this client was kicked, apply and lock are
        /// re-enabled so control can be asked for again, and a popup explains the reason. When
        /// e.IsKicked is false, the popup names e.User and the camera under the
        /// ControlContestFailed title.
        /// </summary>
        void ccvp_Kicked(object sender, KickedEventArgs e)
        {
            LoggingService.Debug("Kicked");
            IControlableViewPlay icc = sender as IControlableViewPlay;
            if (icc != null)
            {
                if (e.IsKicked)
                {
                    this.m_CameraControls.btApply.Enabled = true;
                    this.m_CameraControls.btLockControl.Enabled = true;
                    // Only Timeout and Higher produce a popup. Any other KickType re-enables the
                    // buttons above and shows nothing.
                    switch (e.Reason)
                    {
                        case KickType.Timeout:
                            //控制超时
                            string TimeOutStr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.TimeOut");
                            string TimeOut = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.TimeOutReason");
                            string Callback = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.CallBack");
                            Popup(TimeOutStr, TimeOut + "<" + icc.CameraDevice.Name + ">" + Callback);
                            return;
                        case KickType.Higher:
                            //丢失控制权
                            string Losecontrol = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.LostControl");
                            string Losepopedom = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.lostpopedom");
                            string error = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.controlingby");
                            string getcontrol = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.gotcontrol"); ;
                            // e.User is the user named as now holding control. The body reads
                            // Losepopedom, then "<camera>", then the controlingby text, then
                            // "<user>", then the gotcontrol text.
                            Popup(Losecontrol, Losepopedom + "<" + icc.CameraDevice.Name + ">" + error + "<" + e.User.Name + ">" + getcontrol);
                            return;
                    }
                }
                else
                {
                    string Controlcontest = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlContestFailed");
                    string UserStr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.User");
                    string trycontrol = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.TryControl");
                    Popup(Controlcontest, UserStr + "<" + e.User.Name + ">" + trycontrol + "<" + icc.CameraDevice.Name + ">");
                }
            }
        }

        /// <summary>
        /// Recomputes the three contest buttons from the player's current flags. Example: Locked
        /// true and Captured false gives lock off, apply off, cancel on. Unlocking turns lock and
        /// apply back on, and cancel stays on only while still captured.
        /// </summary>
        void ccvp_LockedChanged(object sender, EventArgs e)
        {
            LoggingService.Debug("Locked or lost");
            IControlableViewPlay icc = sender as IControlableViewPlay;
            if (icc != null)
            {
                this.m_CameraControls.btLockControl.Enabled = !icc.Locked;
                this.m_CameraControls.btApply.Enabled = !icc.Locked;
                this.m_CameraControls.btCancelControl.Enabled = icc.Captured || icc.Locked;
                // A popup appears only on becoming locked. Losing the lock changes the buttons
                // silently.
                if (icc.Locked)
                {
                    string controllock = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Lock");
                    string success = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                    Popup(controllock, controllock + "<" + icc.CameraDevice.Name + ">" + success);

                }
            }
        }

        /// <summary>
        /// Apply stays off while captured and cancel is on while captured or locked. The lock
        /// button is left unchanged. Example: Captured true and Locked false gives apply off and
        /// cancel on.
        /// </summary>
        void ccvp_CapturedChanged(object sender, EventArgs e)
        {
            LoggingService.Debug("Captured or lost");
            IControlableViewPlay icc = sender as IControlableViewPlay;
            if (icc != null)
            {
                this.m_CameraControls.btApply.Enabled = !icc.Captured;
                this.m_CameraControls.btCancelControl.Enabled = icc.Captured || icc.Locked;
                if (icc.Captured)
                {
                    string controlrequest = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.RequestControl");
                    string success = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                    Popup(controlrequest, controlrequest + "<" + icc.CameraDevice.Name + ">" + success);
                }
            }
        }

        /// <summary>
        /// Enables the whole control only when the first selected item is a playing ControlViewPlay
        /// whose camera reports IsControl and grants Permission.Control. Every other path falls
        /// through and disables it. The other selected items are not checked, even though the
        /// command handlers act on all of them.
        /// </summary>
        private void RefreshUIState()
        {
            //刷新控制面板状态
            if ((m_SelectedItems).Count > 0)
            {
                ControlViewPlay player = m_SelectedItems[0] as ControlViewPlay;
                if (player != null && player.IsPlaying)
                {
                    // The player is checked against IViewPlay here for the camera device.
                    // IControlableViewPlay is tested later only for the contest buttons.
                    IViewPlay vp = player.Player as IViewPlay;
                    if (vp != null && vp.CameraDevice != null
                        && vp.CameraDevice.IsControl
                        && vp.CameraDevice.Permission[Permission.Control])
                    {
                        this.Enabled = true;
                        // In a contest system the three buttons follow the same rule as the change
                        // handlers: apply off when captured, lock off when locked, cancel on when
                        // either is held.
                        if (ModuleManager.Instance.IsControlContestSystem)
                        {
                            IControlableViewPlay icc = vp as IControlableViewPlay;
                            if (icc != null)
                            {
                                this.m_CameraControls.btApply.Enabled = !icc.Captured;
                                this.m_CameraControls.btLockControl.Enabled = !icc.Locked;
                                this.m_CameraControls.btCancelControl.Enabled = icc.Captured || icc.Locked;
                            }
                        }
                        // Returning here skips the disable at the end, which runs for every case
                        // that fails the checks above.
                        return;
                    }
                }
            }
            this.Enabled = false;
        }

        #region 摄象机操作response事件
        /// <summary>
        /// 动作点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tPBUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Press handler for up. Each move handler follows this pattern: filter the selection
            // to controllable players and call one Begin method on each.
            LoggingService.Debug("tPBUp_MouseDown");
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginUp();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Release handler for up; it sends EndUp to every player that received BeginUp under the
        /// same filter.
        /// </summary>
        private void tPBUp_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            LoggingService.Debug("tPBUp_MouseUp");
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndUp();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Press handler for down. It sends BeginDown to every selected controllable player.
        /// </summary>
        private void tPBDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginDown();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Release handler for down. It sends EndDown to every selected controllable player.
        /// </summary>
        private void tPBDown_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndDown();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Press handler for the move-left button. It calls BeginLeft, the same call made by
        /// btPanLeft_MouseDown.
        /// </summary>
        private void tPBLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginLeft();
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Release handler for left. It sends EndLeft; the pan-left button has no release handler
        /// that reaches this.
        /// </summary>
        private void tPBLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndLeft();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Press handler for the move-right button. It calls BeginRight, the same call made by
        /// btPanRight_MouseDown.
        /// </summary>
        private void tPBRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginRight();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Release handler for right. It sends EndRight to every selected controllable player.
        /// </summary>
        private void tPBRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndRight();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btIncIris. It starts opening the iris on each selected controllable player.
        /// </summary>
        private void tPBLightAdd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginIRISEnlarge();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btIncIris release. It stops the iris change started on press.
        /// </summary>
        private void tPBLightAdd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndIRISEnlarge();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btDecIris. It calls BeginIRISShring on each selected controllable player.
        /// </summary>
        private void tPBLightMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginIRISShring();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btDecIris release. It calls EndIRISShring.
        /// </summary>
        private void tPBLightMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndIRISShring();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btZoomOut press. It calls BeginFocusOut.
        /// </summary>
        private void tPBFocusAdd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginFocusOut();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btZoomOut release. It calls EndFocusOut.
        /// </summary>
        private void tPBFocusAdd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndFocusOut();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to btZoomIn press. It calls BeginFocusIn.
        /// </summary>
        private void tPBFocusMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginFocusIn();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btZoomIn release. It calls EndFocusIn.
        /// </summary>
        private void tPBFocusMin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndFocusIn();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to btFocusIn press. It calls BeginZoomIn.
        /// </summary>
        private void tPBLarge_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginZoomIn();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btFocusIn release. It calls EndZoomIn.
        /// </summary>
        private void tPBLarge_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndZoomIn();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btFocusOut press. It calls BeginZoomOut.
        /// </summary>
        private void tPBSmall_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginZoomOut();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wired to btFocusOut release. It calls EndZoomOut.
        /// </summary>
        private void tPBSmall_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.EndZoomOut();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters with an as cast and a null check instead of is, which gives the same result. It
        /// starts auto pan on each selected controllable player.
        /// </summary>
        private void tPBAutoRun_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                ControlViewPlay cvp = play as ControlViewPlay;
                if (cvp != null)
                {
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            icp.BeginPanAuto();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one protocol request per selected controllable player. Each request carries a
        /// camera node with PUID set to the player's camera ID and a PTZ node with nOpId "101" and
        /// nPara1 taken from the track-line number box. A failure for one player is logged as a
        /// warning, and the loop goes on to the next.
        /// </summary>
        private void pb_TRACK_CRUISE_Click(object sender, EventArgs e)
        {
            foreach (IPlay play in this.m_SelectedItems)
            {
                ControlViewPlay cvp = play as ControlViewPlay;
                if (cvp != null)
                {
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            // The builder is created with the fixed code 0xC5A9, and a new builder
                            // is made for each player, so each request carries only that player's
                            // camera ID.
                            ProtocolBuilder protocolBuilder = new ProtocolBuilder(0xC5A9);
                            ProtocolNode node = protocolBuilder.CreateNode("IE_CAMERAID");
                            node.AddAttribute("PUID", icp.CameraDevice.ID);
                            node = protocolBuilder.CreateNode("IE_PTZ");
                            node.AddAttribute("nOpId", "101");
                            // The box value is cast to int. For example, a box showing 3 sends
                            // nPara1 = 3.
                            node.AddAttribute("nPara1", (int)m_CameraControls.nmTrackLine.Value);
                            // The proxy timeout is shared state on DataService.Proxy. It is saved,
                            // set to 0 only for this call, and restored in finally, so a throwing
                            // request still leaves the previous value in place.
                            int TimeOut = DataService.Proxy.TimeOut;
                            DataService.Proxy.TimeOut = 0;
                            try
                            {
                                DataService.Proxy.ProcessToDataSet(protocolBuilder.GetXML());
                            }
                            catch (Exception Ex)
                            {
                                ICSharpCode.Core.LoggingService.Warn(Ex);
                            }
                            finally
                            {
                                DataService.Proxy.TimeOut = TimeOut;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Device index 0 in OnOffPower maps to LightPower.
        /// </summary>
        private void tPBLightOn_Click(object sender, EventArgs e)
        {
            OnOffPower(0, Power.On);
        }

        private void tPBLightOff_Click(object sender, EventArgs e)
        {
            OnOffPower(0, Power.Off);
        }

        /// <summary>
        /// Index 1 maps to WiperPower.
        /// </summary>
        private void tPBWiperOn_Click(object sender, EventArgs e)
        {
            OnOffPower(1, Power.On);
        }

        private void tPBWiperOff_Click(object sender, EventArgs e)
        {
            OnOffPower(1, Power.Off);
        }

        /// <summary>
        /// Index 2 maps to FanPower.
        /// </summary>
        private void tPBFanOn_Click(object sender, EventArgs e)
        {
            OnOffPower(2, Power.On);
        }

        private void tPBFanOff_Click(object sender, EventArgs e)
        {
            OnOffPower(2, Power.Off);
        }
        /// <summary>
        /// Index 3 maps to HeaterPower.
        /// </summary>
        private void tPBHotOn_Click(object sender, EventArgs e)
        {
            OnOffPower(3, Power.On);
        }

        private void tPBHotOff_Click(object sender, EventArgs e)
        {
            OnOffPower(3, Power.Off);
        }
        /// <summary>
        /// Index 4 maps to AUXPower.
        /// </summary>
        private void tPBAuxOn_Click(object sender, EventArgs e)
        {
            OnOffPower(4, Power.On);
        }

        private void tPBAuxOff_Click(object sender, EventArgs e)
        {
            OnOffPower(4, Power.Off);
        }

        /// <summary>
        /// Each scroll step writes the current track bar speed to every selected controllable
        /// player, not only the first one.
        /// </summary>
        private void tBSpeed_Scroll(object sender, EventArgs e)
        {
            foreach (IPlay play in m_SelectedItems)
            {
                ControlViewPlay cvp = play as ControlViewPlay;
                if (cvp != null && cvp.IsIControlableViewPlay)
                {
                    IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                    if (icp != null)
                        icp.ControlSpeed = this.ControlSpeed;
                }
            }
        }

        /// <summary>
        /// Asks for control of the first selected item, then sets apply and cancel from Captured as
        /// read right after Request returns. CapturedChanged also updates them when the player
        /// raises it. Any exception is shown to the user and logged.
        /// </summary>
        private void tPBRequest_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_SelectedItems != null && m_SelectedItems.Count > 0
                    && (m_SelectedItems[0] as ControlViewPlay).IsIControlContestViewPlay)
                {
                    var icc = (m_SelectedItems[0] as ControlViewPlay).Player as IControlableViewPlay;
                    if (icc != null)
                    {
                        icc.Request();
                        this.m_CameraControls.btApply.Enabled = !icc.Captured;
                        // This sets cancel from Captured alone, while the other paths use Captured
                        // or Locked.
                        this.m_CameraControls.btCancelControl.Enabled = icc.Captured;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageService.ShowError(Ex.Message);
                LoggingService.Error(Ex);
            }
        }

        /// <summary>
        /// Asks to lock the first selected item. No button changes here; LockedChanged updates them
        /// and shows the success popup.
        /// </summary>
        private void tPBLock_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_SelectedItems != null && m_SelectedItems.Count > 0
                    && (m_SelectedItems[0] as ControlViewPlay).IsIControlContestViewPlay)
                {
                    var icc = (m_SelectedItems[0] as ControlViewPlay).Player as IControlableViewPlay;
                    if (icc != null)
                        icc.Lock();
                }
            }
            catch (Exception Ex)
            {
                MessageService.ShowError(Ex.Message);
                LoggingService.Error(Ex);
            }
        }

        /// <summary>
        /// Gives up whichever hold the first item has, trying the lock before the capture. The
        /// &amp;&amp; short-circuits, so UnLock runs only when Locked and Release only when
        /// Captured. A locked item whose UnLock returns false then tries Release if it is also
        /// captured.
        /// </summary>
        private void tPBCancel_Click(object sender, EventArgs e)
        {
            try
            {
                IControlableViewPlay icc = null;
                if (m_SelectedItems != null && m_SelectedItems.Count > 0
                    && (m_SelectedItems[0] as ControlViewPlay).IsIControlContestViewPlay)
                {
                    icc = (m_SelectedItems[0] as ControlViewPlay).Player as IControlableViewPlay;
                    if (icc != null)
                    {
                        // A success popup is shown only when UnLock or Release returns true. The
                        // buttons themselves are updated by the changed handlers.
                        if (icc.Locked && icc.UnLock())
                        {
                            string Title = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ReleaeControl");
                            string success = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                            Popup(Title, Title + "<" + icc.CameraDevice.Name + ">" + success);
                        }
                        else if (icc.Captured && icc.Release())
                        {
                            string Title = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ReleaeControl");
                            string success = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                            Popup(Title, Title + "<" + icc.CameraDevice.Name + ">" + success);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ICSharpCode.Core.LoggingService.Error(Ex);
                MessageService.ShowError(Ex.Message);
            }
        }

        /// <summary>
        /// 操作电源
        /// </summary>
        /// <param name="ControlIndex">0 -灯   1 -雨刷   2 -风扇  3-加热 4-辅助</param>
        /// <param name="OnOff">On -开   Off -关</param>
        private void OnOffPower(int ControlIndex, Power OnOff)
        {
            // Sets one power switch on every selected controllable player. ControlIndex picks the
            // property: 0 light, 1 wiper, 2 fan, 3 heater, 4 auxiliary.
            int Index = ControlIndex;
            foreach (IPlay play in this.m_SelectedItems)
            {
                if (play is ControlViewPlay)
                {
                    ControlViewPlay cvp = play as ControlViewPlay;
                    if (cvp.IsIControlableViewPlay)
                    {
                        IControlableViewPlay icp = cvp.Player as IControlableViewPlay;
                        if (icp != null)
                        {
                            // Any index outside 0 to 4 matches no case, so the loop visits each
                            // player and sets nothing.
                            switch (Index)
                            {
                                case 0:
                                    icp.LightPower = OnOff;
                                    break;
                                case 1:
                                    icp.WiperPower = OnOff;
                                    break;
                                case 2:
                                    icp.FanPower = OnOff;
                                    break;
                                case 3:
                                    icp.HeaterPower = OnOff;
                                    break;
                                case 4:
                                    icp.AUXPower = OnOff;
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
