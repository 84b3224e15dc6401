/*
 * Drives the selected video players' cameras from one panel. The panel has press-and-hold pan,
 * iris, focus, zoom and auto-pan buttons, on/off power buttons, a speed slider and, when the
 * contest system is on, request, lock and release buttons. Assigning SelectedItems unhooks the
 * previous first player, copies the new list, enables or disables the panel from IsCanControl and
 * hooks events on the new first player. Command buttons reach every selected ControlViewPlay whose
 * player is IControlableViewPlay, but contest state is read and changed on the first item only.
 * Contest events then keep the three contest buttons current and raise Popup notices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORTAVIA.NetView.UI;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Controls;
using System.Threading;

namespace SixteenVideo
{
    /// <summary>
    /// PTZ控制导航条
    /// </summary>    
    public partial class ControlNavigationControl : UserControl
    {
        #region 变量定义
        private IList<IPlay> m_PreviewSelectedItems = new List<IPlay>();
        /// <summary>
        /// The list every command handler walks. The setter clears and refills this same instance,
        /// so SelectedItems always hands out this object, and index 0 is the player whose contest
        /// events are hooked.
        /// </summary>
        private IList<IPlay> m_SelectedItems = new List<IPlay>();
        /// <summary>
        /// Holds the 21 pan, lens and power buttons. The constructor adds OnClick to each of them,
        /// so a click on any of them can show the request hint.
        /// </summary>
        private IList<TransParentHotPictureBox.TransParentHotPictureBox> ControltBox = new List<TransParentHotPictureBox.TransParentHotPictureBox>();

        /// <summary>
        /// Holds the request, lock and cancel buttons, in that order. RefreshBasicUIState skips
        /// these, so only the contest handlers, RefreshUI and the stop handler set their Enabled
        /// state. The 3 is only the initial capacity.
        /// </summary>
        private IList<TransParentHotPictureBox.TransParentHotPictureBox> ContestBox = new List<TransParentHotPictureBox.TransParentHotPictureBox>(3);

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlNavigationControl()
        {
            // Creates the child controls. Every line below touches them, so this call must come
            // first.
            InitializeComponent();
            // The matching removal is in Dispose, which runs it when disposing is true.
            ResourceService.LanguageChanged += new EventHandler(ResourceService_LanguageChanged);

            // Starts with every direct child of panelBackGround disabled, including panelExtend
            // and so the power buttons inside it. They stay disabled until a SelectedItems
            // assignment or a play event shows the selection can be controlled.
            foreach (Control ctrl in panelBackGround.Controls)
            {
                ctrl.Enabled = false;
            }
            // The designer's starting slider value is 5, so ControlSpeed is ceil(5 × 100 / 8) =
            // ceil(62.5) = 63 and the tooltip reads "63%".
            toolTip1.SetToolTip(this.tBSpeed, ControlSpeed + "%");

            // The three contest buttons are shown only when the module manager reports the contest
            // system as enabled.
            tPBRequest.Visible = ModuleManager.Instance.IsControlContestSystem;
            tPBLock.Visible = ModuleManager.Instance.IsControlContestSystem;
            tPBCancel.Visible = ModuleManager.Instance.IsControlContestSystem;
            //树型状态下无取消控制权按钮
            tPBCancel.Enabled = false;

            //记录需要的按钮,该列表列的按钮为总体对应零件
            ControltBox.Add(tPBUp);
            ControltBox.Add(tPBDown);
            ControltBox.Add(tPBLeft);
            ControltBox.Add(tPBRight);
            ControltBox.Add(tPBAutoRun);

            // Iris, focus and zoom buttons follow the five pan buttons. The on/off power buttons
            // after them sit inside panelExtend, not directly in panelBackGround.
            ControltBox.Add(tPBLightAdd);
            ControltBox.Add(tPBLightMin);
            ControltBox.Add(tPBFocusAdd);
            ControltBox.Add(tPBFocusMin);
            ControltBox.Add(tPBLarge);
            ControltBox.Add(tPBSmall);

            ControltBox.Add(tPBLightOn);
            ControltBox.Add(tPBLightOff);
            ControltBox.Add(tPBWiperOn);
            ControltBox.Add(tPBWiperOff);
            ControltBox.Add(tPBFanOn);
            ControltBox.Add(tPBFanOff);
            ControltBox.Add(tPBHotOn);
            ControltBox.Add(tPBHotOff);
            ControltBox.Add(tPBAuxOn);
            ControltBox.Add(tPBAuxOff);

            // OnClick is added alongside the MouseDown, MouseUp or Click handlers wired in
            // InitializeComponent. It only shows a notice and does not stop those handlers from
            // sending their command.
            foreach (TransParentHotPictureBox.TransParentHotPictureBox tPBControl in ControltBox)
            {

                tPBControl.Click+=OnClick;
            }
            // Kept apart from ControltBox: these buttons get no OnClick, and RefreshBasicUIState
            // looks them up here to leave them alone.
            ContestBox.Add(tPBRequest);
            ContestBox.Add(tPBLock);
            ContestBox.Add(tPBCancel);
            // Runs last so the localized strings replace the literal ToolTip texts set in
            // InitializeComponent.
            InitLanguage();
        }

        /// <summary>
        /// Reapplies every localized text when the application language changes; the constructor
        /// subscribes it.
        /// </summary>
        void ResourceService_LanguageChanged(object sender, EventArgs e)
        {
            InitLanguage();
        }

        /// <summary>
        /// Reads each tooltip and the helper label text from ResourceService by key. The bar, the
        /// background and the three unnamed picture boxes keep the tooltips set in
        /// InitializeComponent.
        /// </summary>
        void InitLanguage()
        {
            tPBUp.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Up");   
            tPBDown.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Down");  
            tPBLeft.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Left");
            tPBRight.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Right");
            tPBAutoRun.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AutoRun");
            tPBRequest.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Request");
            tPBLock.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LockRequest");
            tPBCancel.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.ReleaseControl");

            tPBLightAdd.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Light");
            tPBLightMin.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Darkle");
            tPBFocusAdd.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FocusIn");
            tPBFocusMin.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FocusOut");
            tPBLarge.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Large");
            tPBSmall.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Small");
            tPBControlSpeedHelper.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.ControlSpeed");

            labelHelper.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AssistantControl");
            tPBLightOn.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LightOn");
            tPBLightOff.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LightOff");
            tPBWiperOn.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.WiperOn");
            tPBWiperOff.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.WiperOff");
            
            tPBFanOn.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FanOn");   
            tPBFanOff.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FanOff");
            tPBHotOn.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.HeaterOn");
            tPBHotOff.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.HeaterOff");
            
            tPBAuxOn.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AuxOn");
            tPBAuxOff.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AUxOff");
        }

        /// <summary>
        /// Click hook for every ControltBox button. It acts only when the contest system is on and
        /// something is selected, and it checks only the first selected item. If that player
        /// supports contest and holds neither capture nor lock, it pops the Hint/Request notice.
        /// </summary>
        void OnClick(object sender, EventArgs e)
        {
            if (ModuleManager.Instance.IsControlContestSystem && m_SelectedItems != null && m_SelectedItems.Count > 0)
            {
                // Only the first selected item decides; the other selected players are not
                // checked.
                ControlViewPlay cvp = m_SelectedItems[0] as ControlViewPlay;
                if (cvp != null && cvp.Player is IControlContestViewPlay)
                {
                    IControlContestViewPlay ccvp = cvp.Player as IControlContestViewPlay;
                    if (!ccvp.Captured && !ccvp.Locked)
                    {
                        string titlestr;
                        string contentstr;
                        titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Hint");
                        contentstr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Request");
                        Popup(titlestr, contentstr);
                    }
                }

            }
        }


        /// <summary>
        /// 设置或获取设备列表
        /// </summary>
        public IList<IPlay> SelectedItems
        {
            // Returns the internal list itself, so callers see later assignments and can change it
            // directly.
            get { return m_SelectedItems; }
            // Order matters: the old first player is unhooked while m_SelectedItems still holds
            // it, then the list is refilled, the basic buttons refreshed and the new first player
            // hooked. value must not be null. Its items are copied, so later changes to the
            // caller's list are not seen here.
            set
            {
                LinkControlContest(m_SelectedItems, false);
                m_SelectedItems.Clear();
                foreach (IPlay item in value)
                {
                    m_SelectedItems.Add(item);
                }
                //是否有可控设备
                try
                {
                    // Any exception while refreshing or hooking is logged and swallowed, so this
                    // step never throws out of the setter.
                    RefreshBasicUIState(IsCanControl());
                    LinkControlContest(m_SelectedItems, true);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex);
                }
            }
        }
        /// <summary>
        /// 当前控制速度
        /// </summary>
        public int ControlSpeed
        {
            // Maps the slider position to a percentage rounded up: Value 5 gives ceil(62.5) = 63
            // and Value 8 gives exactly 100. It is computed on each read, so it always follows the
            // current slider.
            get
            {
                //获取速度值
                int currenctvalue = (int)(Math.Ceiling(this.tBSpeed.Value * 100.0 / 8.0));
                return currenctvalue;
            }
        }


        #region 控制权通道

        /// <summary>
        /// 链接或者断开控制权设备
        /// </summary>
        private void LinkControlContest(IList<IPlay> Items,bool IsLink)
        {
            // A null or empty list means there is nothing to hook or unhook, and no speed is
            // pushed.
            if (Items == null || Items.Count <= 0)
            {
                return;
            }
            //设置可控设备的控制速度
            foreach (IPlay play in Items)
            {
                // When linking and when unlinking alike, every selected player that can be
                // controlled receives the current slider speed.
                if ((play as ControlViewPlay) != null)
                {
                    IControlableViewPlay icplay = (play as ControlViewPlay).Player as IControlableViewPlay;
                    if (icplay != null)
                    {
                        icplay.ControlSpeed = ControlSpeed;                        
                    }
                }
            }
            // Only the first item gets event handlers. A first item that is not a ControlViewPlay
            // skips both the hooking and the RefreshUI call.
            ControlViewPlay cvp=Items[0] as ControlViewPlay;            
            if (cvp!=null)
            {
                if (IsLink)
                {
                    // Play and stop events are always hooked, so a player that starts later still
                    // gets its contest events from cvp_AfterPlayAction.
                    cvp.AfterPlayAction += new EventHandler(cvp_AfterPlayAction);
                    cvp.AfterStopAction += new EventHandler(cvp_AfterStopAction);
                    // Contest events are hooked here only for a player already playing; otherwise
                    // cvp_AfterPlayAction hooks them when playback starts.
                    if(cvp.IsPlaying)
                    {
                        IControlContestViewPlay ccvp = cvp.Player as IControlContestViewPlay;
                        if (ccvp != null)
                        {
                            ccvp.CapturedChanged += new EventHandler<EventArgs>(ccvp_CapturedChanged);
                            ccvp.LockedChanged += new EventHandler<EventArgs>(ccvp_LockedChanged);
                            ccvp.Kicked += new EventHandler<KickedEventArgs>(ccvp_Kicked);
                            ccvp.RequestFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                            ccvp.LockFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);

                            ccvp.MouseFunctionStateChanging += new EventHandler<MouseFunctionStateChangingEventArgs>(ccvp_MouseFunctionStateChanging);

                        }
                    }
                    // Reads the field rather than Items; when called from the setter they are the
                    // same list at this point.
                    RefreshUI(m_SelectedItems);
                    
                }
                else
                {
                    // Removing with a new delegate works because delegates compare equal by target
                    // and method. Removing one that was never added does nothing, so the contest
                    // events are removed whether or not the player was playing.
                    cvp.AfterPlayAction -= new EventHandler(cvp_AfterPlayAction);
                    cvp.AfterStopAction -= new EventHandler(cvp_AfterStopAction);

                    IControlContestViewPlay ccvp = cvp.Player as IControlContestViewPlay;
                    if (ccvp != null)
                    {
                        ccvp.CapturedChanged -= new EventHandler<EventArgs>(ccvp_CapturedChanged);
                        ccvp.LockedChanged -= new EventHandler<EventArgs>(ccvp_LockedChanged);
                        ccvp.Kicked -= new EventHandler<KickedEventArgs>(ccvp_Kicked);
                        ccvp.RequestFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                        ccvp.LockFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
                        ccvp.MouseFunctionStateChanging -= new EventHandler<MouseFunctionStateChangingEventArgs>(ccvp_MouseFunctionStateChanging);
                    }
                }
            }
        }

        void ccvp_MouseFunctionStateChanging(object sender, MouseFunctionStateChangingEventArgs e)
        {
          
        }


        //设备停止,停止控制按钮设为不可用
        void cvp_AfterStopAction(object sender, EventArgs e)
        {
            // On stop every panel child is disabled, contest buttons included. Only a later play
            // event or a new selection enables them again.
            foreach (Control ctrl in panelBackGround.Controls)
            {
                ctrl.Enabled = false;
            }
        }
        //设备开启刷新按钮状态  
        void cvp_AfterPlayAction(object sender, EventArgs e)
        {//启用基本控制
            // Re-enables the basic buttons from IsCanControl and sets the contest buttons through
            // RefreshUI. sender is the ControlViewPlay that LinkControlContest attached this
            // handler to.
            RefreshBasicUIState(IsCanControl());
            RefreshUI(m_SelectedItems);
            ControlViewPlay cvp = sender as ControlViewPlay;
            IControlContestViewPlay ccvp = cvp.Player as IControlContestViewPlay;
            if (ccvp != null)
            {
                // Linking this player may have hooked them already; they are hooked once.
                ccvp.CapturedChanged -= new EventHandler<EventArgs>(ccvp_CapturedChanged);
                ccvp.CapturedChanged += new EventHandler<EventArgs>(ccvp_CapturedChanged);
                ccvp.LockedChanged -= new EventHandler<EventArgs>(ccvp_LockedChanged);
                ccvp.LockedChanged += new EventHandler<EventArgs>(ccvp_LockedChanged);
                ccvp.Kicked -= new EventHandler<KickedEventArgs>(ccvp_Kicked);
                ccvp.Kicked += new EventHandler<KickedEventArgs>(ccvp_Kicked);
                ccvp.RequestFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                ccvp.RequestFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_RequestFailed);
                ccvp.LockFailed -= new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
                ccvp.LockFailed += new EventHandler<EntityEventArgs<Role>>(ccvp_LockFailed);
            }
        }
        //弹出信息
        private void Popup(string Title,string Content)
        {

            // Builds a new notifier on each call, with fixed colours, the add-in icon and a 250 by
            // 80 size, then shows it. Every contest message in this control goes through here.
            MessageNotifier messageNotifier = new MessageNotifier();
            messageNotifier.TitleColor = Color.Black;
            messageNotifier.TitleText = Title;
            messageNotifier.BodyColor = Color.Goldenrod;
            messageNotifier.ContentText = Content;
            messageNotifier.ContentColor = Color.Black;
            messageNotifier.Image = ResourceService.GetBitmap("Icons.32x32.AddInIcon");
            messageNotifier.Size = new Size(250, 80);
            messageNotifier.Popup();
        }

        /// <summary>
        /// The popup names the camera and the role in e.Entity. For example, camera "Gate" and role
        /// "Operator" give "&lt;Gate&gt;" + ControlBy text + "&lt;Operator&gt;" + Control text
        /// under the LockFailed title. Button states are not changed here.
        /// </summary>
        private void ccvp_LockFailed(object sender, EntityEventArgs<Role> e)
        {
            LoggingService.Debug("LockFailed");
            IControlContestViewPlay ccvp = sender as IControlContestViewPlay;
            if (ccvp != null)
            {
                string titlestr;
                string str1;
                string str2;
                string contentstr;
                titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.LockFailed");
                str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlBy");
                str2 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Control");
                contentstr = "<" + ccvp.CameraDevice.Name + ">" + str1 + "<" + e.Entity.Name + ">" + str2;
                Popup(titlestr, contentstr);
            }
        }

        /// <summary>
        /// Same message shape as ccvp_LockFailed, but under the ControlFailed title. No button
        /// state changes.
        /// </summary>
        private void ccvp_RequestFailed(object sender, EntityEventArgs<Role> e)
        {
            LoggingService.Debug("RequestFailed");
            IControlContestViewPlay icontentplay = sender as IControlContestViewPlay;
            if (icontentplay != null)
            {
                string titlestr;
                string str1;
                string str2;
                string contentstr;
                titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlFailed");
                str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlBy");
                str2 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Control");
                contentstr = "<" + icontentplay.CameraDevice.Name + ">" + str1 + "<" + e.Entity.Name + ">" + str2;
                Popup(titlestr, contentstr);
            }
        }
        /// <summary>
        /// When e.IsKicked is true, Request and Lock are enabled again. Timeout and Givein each pop
        /// their own message, while Locked and any other reason show nothing. When it is false, a
        /// notice names e.User and the camera under the ControlContestFailed title and no button
        /// changes.
        /// </summary>
        private void ccvp_Kicked(object sender, KickedEventArgs e)
        {
            LoggingService.Debug("Kicked");
            IControlContestViewPlay ccvp = sender as IControlContestViewPlay;
            if (ccvp != null)
            {
                string titlestr;
                string str1;
                string str2;
                string str3;
                string str5;
                string str6;
                string contentstr;
                if (e.IsKicked)
                {
                    // Enabled before the switch, so both buttons come back whatever the reason.
                    this.tPBRequest.Enabled = true;
                    this.tPBLock.Enabled = true;
                    switch (e.Reason)
                    {
                        case KickType.Timeout:
                            str5 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.TimeOut");
                            str6 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.TimeOutReason");
                            str2 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.CallBack");
                            contentstr = str6 + "<" + ccvp.CameraDevice.Name + ">" + str2;
                            Popup(str5, contentstr);
                            break;
                        case KickType.Givein:
                            titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.LostControl");
                            str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.lostpopedom");
                            str2 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.controlingby");
                            str3 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.gotcontrol");
                            contentstr = str1 + "<" + ccvp.CameraDevice.Name + ">" + str2 + "<" + e.User.Name + ">" + str3;
                            Popup(titlestr, contentstr);
                            break;
                        case KickType.Locked:

                            break;
                        default:
                            break;
                    }


                }
                else
                {
                    str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlContestFailed");
                    str2 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.User");
                    str3 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.TryControl");
                    contentstr = str2 + "<" + e.User.Name + ">" + str3 + "<" + ccvp.CameraDevice.Name + ">";
                    Popup(str1, contentstr);
                }
            }
        }
        /// <summary>
        /// While locked, Lock and Request are disabled and Cancel is enabled. After unlocking,
        /// Cancel stays enabled only if capture is still held. The success popup appears only when
        /// Locked has become true.
        /// </summary>
        private void ccvp_LockedChanged(object sender, EventArgs e)
        {
            LoggingService.Debug("Locked or lost");
            IControlContestViewPlay ccvp = sender as IControlContestViewPlay;
            if (ccvp != null)
            {
                this.tPBLock.Enabled = !ccvp.Locked;
                this.tPBRequest.Enabled = !ccvp.Locked;
                // Cancel covers both holds, so it stays enabled while either capture or lock
                // remains.
                this.tPBCancel.Enabled = ccvp.Captured || ccvp.Locked;
                if (ccvp.Locked)
                {
                    string titlestr;
                    string str1;
                    string contentstr;
                    titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Lock");
                    str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                    contentstr = titlestr + "<" + ccvp.CameraDevice.Name + ">" + str1;
                    Popup(titlestr, contentstr);
                }
            }
        }
        /// <summary>
        /// Request follows Captured and Cancel follows capture-or-lock, while Lock is left as it
        /// is. A popup appears only when capture has been gained.
        /// </summary>
        private void ccvp_CapturedChanged(object sender, EventArgs e)
        {
            LoggingService.Debug("Capturedor lost");
            IControlContestViewPlay ccvp = sender as IControlContestViewPlay;
            if (ccvp != null)
            {
                this.tPBRequest.Enabled = !ccvp.Captured;
                this.tPBCancel.Enabled = ccvp.Captured || ccvp.Locked;
                if (ccvp.Captured)
                {
                    string titlestr;
                    string str1;
                    string contentstr;
                    titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.RequestControl");
                    str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                    contentstr = titlestr + "<" + ccvp.CameraDevice.Name + ">" + str1;
                    Popup(titlestr, contentstr);
                }
            }
        }



        /// <summary>
        /// 取消控制权
        /// </summary>
        private void tPBCancel_Click(object sender, EventArgs e)
        {
            // Gives up contest on the first selected player. Any exception is logged and its
            // message shown to the user, including the one raised when the first item is not a
            // ControlViewPlay.
            try
            {
                IControlContestViewPlay icontentcontestplay = null;
                if (m_SelectedItems != null && m_SelectedItems.Count > 0)
                {
                    icontentcontestplay = (m_SelectedItems[0] as ControlViewPlay).Player as IControlContestViewPlay;
                    if (icontentcontestplay != null)
                    {
                        // A lock is undone first, and a successful UnLock is followed by Release.
                        // If the player is not locked, or UnLock returns false, the else branch is
                        // tried and releases a held capture. Button states are left to the changed
                        // events.
                        if (icontentcontestplay.Locked && icontentcontestplay.UnLock())
                        {
                            icontentcontestplay.Release();
                            string titlestr;
                            string str1;
                            string contentstr;
                            titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ReleaseLock");
                            str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                            contentstr = titlestr + "<" + icontentcontestplay.CameraDevice.Name + ">" + str1;
                            Popup(titlestr, contentstr);
                        }
                        else if(icontentcontestplay.Captured && icontentcontestplay.Release())
                        {
                            string titlestr;
                            string str1;
                            string contentstr;
                            
                            titlestr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ReleaeControl");
                            str1 = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.success");
                            contentstr = titlestr + "<" + icontentcontestplay.CameraDevice.Name + ">" + str1;
                            Popup(titlestr, contentstr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex);
                MessageService.ShowError(ex.Message);
            }
        }

        //刷新角色按钮
        private void RefreshUI(IList<IPlay> Items)
        {
            // Sets the three contest buttons from the first item; each needs IsCanControl plus the
            // matching state. For example, captured and not locked gives Request off, Lock on and
            // Cancel on. A first item that is not playing or has no contest support disables all
            // three, and a null or empty list leaves them as they are.
            try
            {
                if (Items != null && Items.Count > 0)
                {
                    IControlContestViewPlay ccvp = (Items[0] as ControlViewPlay).Player as IControlContestViewPlay;
                    if (ccvp != null && ccvp.IsPlaying)
                    {
                        this.tPBRequest.Enabled = IsCanControl() && !ccvp.Captured;
                        this.tPBLock.Enabled = IsCanControl() && !ccvp.Locked;
                        this.tPBCancel.Enabled = IsCanControl() && (ccvp.Captured || ccvp.Locked);
                    }
                    else
                    {
                        this.tPBRequest.Enabled = false;
                        this.tPBLock.Enabled = false;
                        this.tPBCancel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged; the buttons keep whatever state was already set.
                LoggingService.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// 刷新摄像机控制状态
        /// </summary>
        /// <param name="state">摄像机控制状态</param>
        private void RefreshBasicUIState(bool state)
        {
            // Sets Enabled on every direct child of panelBackGround except the three contest
            // buttons. Children that are not TransParentHotPictureBox, such as the slider and
            // panelExtend, give null from the cast. IndexOf(null) is -1 because the list holds no
            // null, so they are switched too, and panelExtend carries its power buttons with it.
            Boolean capabilies = state;

            foreach (Control ctrl in panelBackGround.Controls)
            {
                TransParentHotPictureBox.TransParentHotPictureBox tpbctrl = ctrl as TransParentHotPictureBox.TransParentHotPictureBox;
                if (ctrl != null && ContestBox.IndexOf(tpbctrl) < 0)
                {
                    try
                    {
                        ctrl.Enabled = capabilies;
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// 检查是否全为可控设备
        /// </summary>
        /// <returns></returns>
        private bool IsCanControl()
        {
            // True only when at least one selected item is a ControlViewPlay and every such item
            // has an IViewPlay player whose camera reports IsControl. Items of other types are
            // ignored, and an empty list gives false. One failing ControlViewPlay stops the loop
            // with false, so [controllable, not controllable] gives false.
            bool canControl = false;
            foreach (var item in SelectedItems)
            {

                if (item is ControlViewPlay)
                {
                    IViewPlay icviewplay = (item as ControlViewPlay).Player as IViewPlay;
                    if (icviewplay != null && icviewplay.CameraDevice != null && icviewplay.CameraDevice.IsControl)
                    {
                        canControl = true;
                    }
                    else 
                    {
                        canControl = false;
                        break;
                    }
                }
            }
            return canControl;
        }

        #region 按下或者弹起某个控制键
        /// <summary>
        /// Press-and-hold pattern shared by the direction and lens buttons. MouseDown calls a Begin
        /// method, and the paired MouseUp calls the matching End method, on every selected
        /// ControlViewPlay whose player is IControlableViewPlay; other items are skipped.
        /// </summary>
        private void tPBUp_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginUp();
                    }
                }
            }
        }

        /// <summary>
        /// Ends the upward move that tPBUp_MouseDown started, on the same set of players.
        /// </summary>
        private void tPBUp_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndUp();
                    }
                }
            }
        }

        /// <summary>
        /// Downward move: BeginDown on press and EndDown on release, for each controllable selected
        /// player.
        /// </summary>
        private void tPBDown_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginDown();
                    }
                }
            }
        }

        private void tPBDown_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndDown();
                    }
                }
            }
        }

        /// <summary>
        /// Left move: BeginLeft on press, paired with EndLeft in tPBLeft_MouseUp.
        /// </summary>
        private void tPBLeft_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginLeft();
                    }
                }
            }
        }

        private void tPBLeft_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndLeft();
                    }
                }
            }
        }

        /// <summary>
        /// Right move: BeginRight on press, paired with EndRight in tPBRight_MouseUp.
        /// </summary>
        private void tPBRight_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginRight();
                    }
                }
            }
        }

        private void tPBRight_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndRight();
                    }
                }
            }
        }

        /// <summary>
        /// The LightAdd button drives BeginIRISEnlarge, and its release calls EndIRISEnlarge.
        /// </summary>
        private void tPBLightAdd_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginIRISEnlarge();
                    }
                }
            }
        }

        private void tPBLightAdd_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndIRISEnlarge();
                    }
                }
            }
        }

        /// <summary>
        /// The LightMin button drives the iris the other way, with BeginIRISShring on press and
        /// EndIRISShring on release.
        /// </summary>
        private void tPBLightMin_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginIRISShring();
                    }
                }
            }
        }

        private void tPBLightMin_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndIRISShring();
                    }
                }
            }
        }

        /// <summary>
        /// The FocusAdd button calls BeginFocusOut and its MouseUp calls EndFocusOut, so Add pairs
        /// with Out here.
        /// </summary>
        private void tPBFocusAdd_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginFocusOut();
                    }
                }
            }
        }

        private void tPBFocusAdd_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndFocusOut();
                    }
                }
            }
        }

        /// <summary>
        /// The FocusMin button pairs with BeginFocusIn on press and EndFocusIn on release.
        /// </summary>
        private void tPBFocusMin_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginFocusIn();
                    }
                }
            }
        }

        private void tPBFocusMin_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndFocusIn();
                    }
                }
            }
        }

        /// <summary>
        /// The Large button calls BeginZoomIn, and EndZoomIn ends it on release.
        /// </summary>
        private void tPBLarge_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginZoomIn();
                    }
                }
            }
        }

        private void tPBLarge_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndZoomIn();
                    }
                }
            }
        }

        /// <summary>
        /// The Small button calls BeginZoomOut, and EndZoomOut ends it on release.
        /// </summary>
        private void tPBSmall_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginZoomOut();
                    }
                }
            }
        }

        private void tPBSmall_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.EndZoomOut();
                    }
                }
            }
        }

        /// <summary>
        /// Only a press handler is wired: BeginPanAuto is sent once per press, and this control
        /// calls no matching end method.
        /// </summary>
        private void tPBAutoRun_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.BeginPanAuto();
                    }
                }
            }
        }
       
        //开启
        private void tPBLightOn_Click(object sender, EventArgs e)
        {
            // The power buttons pass indexes that OnOffPower maps to properties: 0 light, 1 wiper,
            // 2 fan, 3 heater, 4 auxiliary.
            OnOffPower(0, Power.Open);
        }
        //关闭
        private void tPBLightOff_Click(object sender, EventArgs e)
        {
            OnOffPower(0, Power.Close);
        }

        //开启
        private void tPBWiperOn_Click(object sender, EventArgs e)
        {
            // Index 1 selects WiperPower on each controllable selected player.
            OnOffPower(1, Power.Open);
        }
        //关闭
        private void tPBWiperOff_Click(object sender, EventArgs e)
        {
            OnOffPower(1, Power.Close);
        }
        //开启
        private void tPBFanOn_Click(object sender, EventArgs e)
        {
            // Index 2 selects FanPower.
            OnOffPower(2, Power.Open);
        }
        //关闭
        private void tPBFanOff_Click(object sender, EventArgs e)
        {
            OnOffPower(2, Power.Close);
        }

        //开启
        private void tPBHotOn_Click(object sender, EventArgs e)
        {
            // Index 3 selects HeaterPower.
            OnOffPower(3, Power.Open);
        }
        //关闭
        private void tPBHotOff_Click(object sender, EventArgs e)
        {
            OnOffPower(3, Power.Close);
        }
        //开启
        private void tPBAuxOn_Click(object sender, EventArgs e)
        {
            // Index 4 selects AUXPower.
            OnOffPower(4, Power.Open);
        }
        //关闭
        private void tPBAuxOff_Click(object sender, EventArgs e)
        {
            OnOffPower(4, Power.Close);
        }




        //设置速度值
        private void tBSpeed_Scroll(object sender, EventArgs e)
        {
            // Runs when the user moves the slider. It refreshes the tooltip and sends the new
            // percentage to every controllable selected player; moving to 8, for example, sends
            // 100.
            toolTip1.SetToolTip(this.tBSpeed, ControlSpeed + "%");
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        ctrlplay.ControlSpeed = ControlSpeed;
                    }
                }
            }
        }

        /// <summary>
        /// Asks the first selected player for control, then reads Captured at once. If already
        /// captured, Request goes off and Cancel on; otherwise Request stays on and Cancel off.
        /// ccvp_CapturedChanged also sets these buttons when the player raises it. Errors are shown
        /// and logged.
        /// </summary>
        private void tPBRequest_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_SelectedItems != null && m_SelectedItems.Count > 0)
                {
                    IControlContestViewPlay icontentcontestplay = (m_SelectedItems[0] as ControlViewPlay).Player as IControlContestViewPlay;
                    if (icontentcontestplay != null)
                    {
                        //请求
                        icontentcontestplay.Request();
                        this.tPBRequest.Enabled = !icontentcontestplay.Captured;
                        this.tPBCancel.Enabled = icontentcontestplay.Captured;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageService.ShowError(ex.Message);
                LoggingService.Error(ex);
            }
        }

        /// <summary>
        /// Only sends Lock. Button states change through ccvp_LockedChanged, and a failure arrives
        /// as a ccvp_LockFailed notice.
        /// </summary>
        private void tPBLock_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_SelectedItems != null && m_SelectedItems.Count > 0)
                {
                    IControlContestViewPlay icontentcontestplay = (m_SelectedItems[0] as ControlViewPlay).Player as IControlContestViewPlay;
                    if (icontentcontestplay != null)
                    {
                        //锁定
                        icontentcontestplay.Lock();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageService.ShowError(ex.Message);
                LoggingService.Error(ex);
            }
        }


        #region 按下辅助按钮开关 
        /// <summary>
        /// Applies one power switch to every selected controllable player. ControlIndex picks the
        /// property as listed at the click handlers, and any other index does nothing.
        /// </summary>
        private void OnOffPower(int ControlIndex, Power OnOff)
        {
            foreach (IPlay item in m_SelectedItems)
            {
                if (item is ControlViewPlay)
                {
                    ControlViewPlay cvplay = item as ControlViewPlay;
                    IControlableViewPlay ctrlplay = cvplay.Player as IControlableViewPlay;
                    if (ctrlplay != null)
                    {
                        switch (ControlIndex)
                        {
                            case 0:
                                ctrlplay.LightPower = OnOff;
                                break;
                            case 1:
                                ctrlplay.WiperPower = OnOff;
                                break;
                            case 2:
                                ctrlplay.FanPower = OnOff;
                                break;
                            case 3:
                                ctrlplay.HeaterPower = OnOff;
                                break;
                            case 4:
                                ctrlplay.AUXPower = OnOff;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

    }
}
