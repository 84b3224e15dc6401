/*
 * A WinForms user control that lays out the camera's pan/tilt, zoom, focus and iris buttons, plus
 * a speed slider, a cruise-track number box and a collapsible auxiliary panel. It attaches no
 * camera commands to these buttons; they are public fields, so outside code can hook their events.
 * The only handlers wired here are for btShow and btHide, which toggle the auxiliary panel, and
 * for the slider's Scroll event. The constructor builds the layout, loads localized tooltips,
 * hides the auxiliary panel and restores the saved speed onto the slider. Scrolling turns the
 * slider position into a percentage through ControlSpeed and saves it under the same
 * "CameraControlSpeed" key the constructor reads.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace SixteenVideo


{
    public class CameraControls : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the light, wiper, fan, heater and aux on/off buttons; it starts hidden and only
        /// btShow and btHide change its visibility.
        /// </summary>
        public System.Windows.Forms.Panel panelExtend;
        public PictureButton.PictureButton AuxOff;
        public PictureButton.PictureButton AuxOn;
        public PictureButton.PictureButton HotOff;
        public PictureButton.PictureButton HotOn;
        public PictureButton.PictureButton FanOff;
        public PictureButton.PictureButton FanOn;
        public PictureButton.PictureButton WiperOff;
        public PictureButton.PictureButton WiperOn;
        public PictureButton.PictureButton LightOff;
        public PictureButton.PictureButton LightOn;
        private System.Windows.Forms.Label labelHelper;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Panel panelMain;
        public System.Windows.Forms.Panel panelTop;//云台控制项
        public PictureButton.PictureButton btCancelControl;
        public PictureButton.PictureButton btLockControl;
        public PictureButton.PictureButton btApply;
        public System.Windows.Forms.Panel panelBottom;
        public PictureButton.PictureButton pictureButton1;
        /// <summary>
        /// Set up in InitializeComponent with a range of 0 to 8 and a start position of 4;
        /// ControlSpeed maps that position to a percentage.
        /// </summary>
        public System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panelContainer;
        public PictureButton.PictureButton btPOS;
        public PictureButton.PictureButton btFocusOut;
        public PictureButton.PictureButton btFocusIn;
        public PictureButton.PictureButton btZoomIn;
        public PictureButton.PictureButton btZoomOut;
        public PictureButton.PictureButton btIncIris;
        public PictureButton.PictureButton btDecIris;
        public PictureButton.PictureButton btPanAuto;
        public PictureButton.PictureButton btMoveRight;
        public PictureButton.PictureButton btMoveLeft;
        public PictureButton.PictureButton btMoveDown;
        public PictureButton.PictureButton btMoveUp;
        public System.Windows.Forms.ToolTip toolTip1;
        public PictureButton.PictureButton btShow;
        public PictureButton.PictureButton btHide;
        public PictureButton.PictureButton btPanLeft;
        public PictureButton.PictureButton btPanRight;
        private System.Windows.Forms.Label label1;
        public PictureButton.PictureButton pb_TRACK_CRUISE;
        /// <summary>
        /// The cruise-track number, limited to 1 through 1000 and starting at 1.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nmTrackLine;
        public PictureButton.PictureButton pictureButton2;
        public CameraControls()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            //切换语言环境事件
            ICSharpCode.Core.ResourceService.LanguageChanged += new EventHandler(ResourceService_LanguageChanged);
            //初始化各按钮提示信息
            InitToolTips();

            //默认不显示摄像机辅助控制面板
            this.panelExtend.Visible = false;
            // btShow and btHide sit almost on top of each other, so keeping exactly one of them
            // visible makes them act as a single toggle.
            this.btShow.Visible = true;
            this.btShow.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.ShowAuxiliaryControlPanel");
            this.btShow.Click += new EventHandler(btShow_Click);
            this.btHide.Visible = false;
            // These two tooltips are set only here, because InitToolTips does not cover them, so a
            // language change leaves them unchanged.
            this.btHide.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.HideAuxiliaryControlPanel");
            this.btHide.Click += new EventHandler(btHide_Click);
            //缩放滑块控件读取上次控制速度设置
            int temp = TORTAVIA.NetView.Module.ModuleManager.Instance.Context.User.PropertyService.Get<int>("CameraControlSpeed", 50);
            // Maps the percentage back to a slider position and rounds it: 50 gives 4.0, so 4; 63
            // gives 5.04, so 5. A stored value above 100 would land past Maximum, which the
            // TrackBar Value setter rejects with an exception.
            this.trackBar1.Value = Convert.ToInt32(temp * 1.0 * this.trackBar1.Maximum / 100);

            // At position 4 this shows "50%", since ceil(4*100/8) is 50.
            toolTip1.SetToolTip(this.trackBar1, ControlSpeed.ToString() + "%");

            // For a local login, the preset button, the cruise-track controls and btShow are
            // hidden. Because btHide and panelExtend are already hidden, the auxiliary panel
            // cannot be opened at all.
            if (TORTAVIA.NetView.Module.ModuleManager.Instance.IsLocalLogin)
            {
                this.btPOS.Visible = false;
                this.pictureButton2.Visible = false;
                this.label1.Visible = false;
                this.nmTrackLine.Visible = false;
                this.pb_TRACK_CRUISE.Visible = false;
                this.btShow.Visible = false;
            }
        }
        /// <summary>
        /// Collapses the auxiliary panel and swaps the toggle back to btShow.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            this.btHide.Visible = false;
            this.btShow.Visible = true;
            this.panelExtend.Visible = false;
        }
        /// <summary>
        /// Opens the auxiliary panel and swaps the toggle to btHide.
        /// </summary>
        private void btShow_Click(object sender, EventArgs e)
        {
            this.btShow.Visible = false;
            this.btHide.Visible = true;
            this.panelExtend.Visible = true;
        }
        /// <summary>
        /// Runs whenever the resource service changes language, reloading every tooltip and label
        /// text that InitToolTips covers.
        /// </summary>
        void ResourceService_LanguageChanged(object sender, EventArgs e)
        {
            InitToolTips();
        }
        /// <summary>
        /// 初始化提示信息
        /// </summary>
        private void InitToolTips()
        {
            // Replaces the designer's fixed Chinese tooltips with strings from the resource
            // service. It runs once from the constructor and again on every language change.
            this.btMoveUp.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Up");
            this.btMoveDown.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Down");
            this.btMoveLeft.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Left");
            this.btMoveRight.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Right");
            this.btPanAuto.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AutoRun");
            this.btPanLeft.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LeftCruise");
            this.btPanRight.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.RightCruise");
            this.btPOS.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.GotoPreset");
            this.btApply.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Request");
            this.btLockControl.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LockRequest");
            this.btCancelControl.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.ReleaseControl");
            this.btIncIris.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Light");
            this.btDecIris.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Darkle");
            this.btFocusIn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Large");
            this.btFocusOut.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.Small");
            this.btZoomIn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FocusIn");
            this.btZoomOut.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FocusOut");
            this.pictureButton1.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.ControlSpeed");
            this.labelHelper.Text = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AssistantControl");

            //摄像机辅助控制项提示
            this.LightOn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LightOn");
            this.LightOff.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.LightOff");
            this.WiperOn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.WiperOn");
            this.WiperOff.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.WiperOff");
            this.FanOn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FanOn");
            this.FanOff.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.FanOff");
            this.HotOn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.HeaterOn");
            this.HotOff.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.HeaterOff");
            this.AuxOn.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AuxOn");
            this.AuxOff.ToolTip = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.AUxOff");

            this.label1.Text = ICSharpCode.Core.ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PTZControl.CruiseTrace");
        }

        /// <summary>
        /// 控制速度
        /// </summary>
        public int ControlSpeed
        {
            get
            { 
            #region NVS-905速度赋值
                // Converts slider position 0 to 8 into a percentage, rounding up: 1 gives 12.5, so
                // 13; 3 gives 37.5, so 38; 8 gives 100.
                int value = (int)Math.Ceiling(this.trackBar1.Value * 100 * 1.0 / 8);
                // Position 0 works out to 0%, so it is raised to 1, which keeps the result between
                // 1 and 100.
                if (value == 0)
                {
                    return 1;
                }
                else
                {
                    return value;
                }
            #endregion
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.trackBar1, ControlSpeed.ToString() + "%");
            // Saves the percentage, not the slider position; the constructor turns it back into a
            // position the next time the control is built.
            TORTAVIA.NetView.Module.ModuleManager.Instance.Context.User.PropertyService.Set("CameraControlSpeed", ControlSpeed);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The LanguageChanged event is static, so without this unsubscribe it would keep
                // this control reachable and keep calling InitToolTips on it after disposal.
                ICSharpCode.Core.ResourceService.LanguageChanged -= new EventHandler(ResourceService_LanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraControls));
            this.panelExtend = new System.Windows.Forms.Panel();
            this.AuxOff = new PictureButton.PictureButton();
            this.AuxOn = new PictureButton.PictureButton();
            this.HotOff = new PictureButton.PictureButton();
            this.HotOn = new PictureButton.PictureButton();
            this.FanOff = new PictureButton.PictureButton();
            this.FanOn = new PictureButton.PictureButton();
            this.WiperOff = new PictureButton.PictureButton();
            this.WiperOn = new PictureButton.PictureButton();
            this.LightOff = new PictureButton.PictureButton();
            this.LightOn = new PictureButton.PictureButton();
            this.labelHelper = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.pictureButton1 = new PictureButton.PictureButton();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.btPanLeft = new PictureButton.PictureButton();
            this.btPanRight = new PictureButton.PictureButton();
            this.btPOS = new PictureButton.PictureButton();
            this.btFocusOut = new PictureButton.PictureButton();
            this.btFocusIn = new PictureButton.PictureButton();
            this.btZoomIn = new PictureButton.PictureButton();
            this.btZoomOut = new PictureButton.PictureButton();
            this.btIncIris = new PictureButton.PictureButton();
            this.btDecIris = new PictureButton.PictureButton();
            this.btPanAuto = new PictureButton.PictureButton();
            this.btMoveRight = new PictureButton.PictureButton();
            this.btMoveLeft = new PictureButton.PictureButton();
            this.btMoveDown = new PictureButton.PictureButton();
            this.btMoveUp = new PictureButton.PictureButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btCancelControl = new PictureButton.PictureButton();
            this.btLockControl = new PictureButton.PictureButton();
            this.btApply = new PictureButton.PictureButton();
            this.btHide = new PictureButton.PictureButton();
            this.btShow = new PictureButton.PictureButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.nmTrackLine = new System.Windows.Forms.NumericUpDown();
            this.pb_TRACK_CRUISE = new PictureButton.PictureButton();
            this.pictureButton2 = new PictureButton.PictureButton();
            this.panelExtend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuxOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FanOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FanOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WiperOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WiperOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btPanLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPanRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFocusOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFocusIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btIncIris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDecIris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPanAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveUp)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btCancelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLockControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTrackLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_TRACK_CRUISE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExtend
            // 
            this.panelExtend.BackColor = System.Drawing.Color.Transparent;
            this.panelExtend.Controls.Add(this.AuxOff);
            this.panelExtend.Controls.Add(this.AuxOn);
            this.panelExtend.Controls.Add(this.HotOff);
            this.panelExtend.Controls.Add(this.HotOn);
            this.panelExtend.Controls.Add(this.FanOff);
            this.panelExtend.Controls.Add(this.FanOn);
            this.panelExtend.Controls.Add(this.WiperOff);
            this.panelExtend.Controls.Add(this.WiperOn);
            this.panelExtend.Controls.Add(this.LightOff);
            this.panelExtend.Controls.Add(this.LightOn);
            this.panelExtend.Controls.Add(this.labelHelper);
            this.panelExtend.Controls.Add(this.pictureBox1);
            this.panelExtend.Location = new System.Drawing.Point(0, 238);
            this.panelExtend.Name = "panelExtend";
            this.panelExtend.Size = new System.Drawing.Size(226, 66);
            this.panelExtend.TabIndex = 77;
            // 
            // AuxOff
            // 
            this.AuxOff.DisabledImage = ((System.Drawing.Image)(resources.GetObject("AuxOff.DisabledImage")));
            this.AuxOff.HotImage = ((System.Drawing.Image)(resources.GetObject("AuxOff.HotImage")));
            this.AuxOff.Image = ((System.Drawing.Image)(resources.GetObject("AuxOff.Image")));
            this.AuxOff.Location = new System.Drawing.Point(179, 39);
            this.AuxOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("AuxOff.MouseDownImage")));
            this.AuxOff.Name = "AuxOff";
            this.AuxOff.Size = new System.Drawing.Size(23, 23);
            this.AuxOff.TabIndex = 21;
            this.AuxOff.TabStop = false;
            this.AuxOff.ToolTip = "";
            // 
            // AuxOn
            // 
            this.AuxOn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("AuxOn.DisabledImage")));
            this.AuxOn.HotImage = ((System.Drawing.Image)(resources.GetObject("AuxOn.HotImage")));
            this.AuxOn.Image = ((System.Drawing.Image)(resources.GetObject("AuxOn.Image")));
            this.AuxOn.Location = new System.Drawing.Point(179, 10);
            this.AuxOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("AuxOn.MouseDownImage")));
            this.AuxOn.Name = "AuxOn";
            this.AuxOn.Size = new System.Drawing.Size(23, 23);
            this.AuxOn.TabIndex = 20;
            this.AuxOn.TabStop = false;
            this.AuxOn.ToolTip = "";
            // 
            // HotOff
            // 
            this.HotOff.DisabledImage = ((System.Drawing.Image)(resources.GetObject("HotOff.DisabledImage")));
            this.HotOff.HotImage = ((System.Drawing.Image)(resources.GetObject("HotOff.HotImage")));
            this.HotOff.Image = ((System.Drawing.Image)(resources.GetObject("HotOff.Image")));
            this.HotOff.Location = new System.Drawing.Point(149, 39);
            this.HotOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("HotOff.MouseDownImage")));
            this.HotOff.Name = "HotOff";
            this.HotOff.Size = new System.Drawing.Size(23, 23);
            this.HotOff.TabIndex = 19;
            this.HotOff.TabStop = false;
            this.HotOff.ToolTip = "";
            // 
            // HotOn
            // 
            this.HotOn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("HotOn.DisabledImage")));
            this.HotOn.HotImage = ((System.Drawing.Image)(resources.GetObject("HotOn.HotImage")));
            this.HotOn.Image = ((System.Drawing.Image)(resources.GetObject("HotOn.Image")));
            this.HotOn.Location = new System.Drawing.Point(149, 10);
            this.HotOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("HotOn.MouseDownImage")));
            this.HotOn.Name = "HotOn";
            this.HotOn.Size = new System.Drawing.Size(23, 23);
            this.HotOn.TabIndex = 18;
            this.HotOn.TabStop = false;
            this.HotOn.ToolTip = "";
            // 
            // FanOff
            // 
            this.FanOff.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FanOff.DisabledImage")));
            this.FanOff.HotImage = ((System.Drawing.Image)(resources.GetObject("FanOff.HotImage")));
            this.FanOff.Image = ((System.Drawing.Image)(resources.GetObject("FanOff.Image")));
            this.FanOff.Location = new System.Drawing.Point(120, 39);
            this.FanOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("FanOff.MouseDownImage")));
            this.FanOff.Name = "FanOff";
            this.FanOff.Size = new System.Drawing.Size(23, 23);
            this.FanOff.TabIndex = 17;
            this.FanOff.TabStop = false;
            this.FanOff.ToolTip = "";
            // 
            // FanOn
            // 
            this.FanOn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FanOn.DisabledImage")));
            this.FanOn.HotImage = ((System.Drawing.Image)(resources.GetObject("FanOn.HotImage")));
            this.FanOn.Image = ((System.Drawing.Image)(resources.GetObject("FanOn.Image")));
            this.FanOn.Location = new System.Drawing.Point(120, 10);
            this.FanOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("FanOn.MouseDownImage")));
            this.FanOn.Name = "FanOn";
            this.FanOn.Size = new System.Drawing.Size(23, 23);
            this.FanOn.TabIndex = 16;
            this.FanOn.TabStop = false;
            this.FanOn.ToolTip = "";
            // 
            // WiperOff
            // 
            this.WiperOff.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WiperOff.DisabledImage")));
            this.WiperOff.HotImage = ((System.Drawing.Image)(resources.GetObject("WiperOff.HotImage")));
            this.WiperOff.Image = ((System.Drawing.Image)(resources.GetObject("WiperOff.Image")));
            this.WiperOff.Location = new System.Drawing.Point(92, 39);
            this.WiperOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WiperOff.MouseDownImage")));
            this.WiperOff.Name = "WiperOff";
            this.WiperOff.Size = new System.Drawing.Size(23, 23);
            this.WiperOff.TabIndex = 15;
            this.WiperOff.TabStop = false;
            this.WiperOff.ToolTip = "";
            // 
            // WiperOn
            // 
            this.WiperOn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WiperOn.DisabledImage")));
            this.WiperOn.HotImage = ((System.Drawing.Image)(resources.GetObject("WiperOn.HotImage")));
            this.WiperOn.Image = ((System.Drawing.Image)(resources.GetObject("WiperOn.Image")));
            this.WiperOn.Location = new System.Drawing.Point(92, 10);
            this.WiperOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WiperOn.MouseDownImage")));
            this.WiperOn.Name = "WiperOn";
            this.WiperOn.Size = new System.Drawing.Size(23, 23);
            this.WiperOn.TabIndex = 14;
            this.WiperOn.TabStop = false;
            this.WiperOn.ToolTip = "";
            // 
            // LightOff
            // 
            this.LightOff.DisabledImage = ((System.Drawing.Image)(resources.GetObject("LightOff.DisabledImage")));
            this.LightOff.HotImage = ((System.Drawing.Image)(resources.GetObject("LightOff.HotImage")));
            this.LightOff.Image = ((System.Drawing.Image)(resources.GetObject("LightOff.Image")));
            this.LightOff.Location = new System.Drawing.Point(62, 39);
            this.LightOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("LightOff.MouseDownImage")));
            this.LightOff.Name = "LightOff";
            this.LightOff.Size = new System.Drawing.Size(23, 23);
            this.LightOff.TabIndex = 13;
            this.LightOff.TabStop = false;
            this.LightOff.ToolTip = "";
            // 
            // LightOn
            // 
            this.LightOn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("LightOn.DisabledImage")));
            this.LightOn.HotImage = ((System.Drawing.Image)(resources.GetObject("LightOn.HotImage")));
            this.LightOn.Image = ((System.Drawing.Image)(resources.GetObject("LightOn.Image")));
            this.LightOn.Location = new System.Drawing.Point(63, 10);
            this.LightOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("LightOn.MouseDownImage")));
            this.LightOn.Name = "LightOn";
            this.LightOn.Size = new System.Drawing.Size(23, 23);
            this.LightOn.TabIndex = 12;
            this.LightOn.TabStop = false;
            this.LightOn.ToolTip = "";
            // 
            // labelHelper
            // 
            this.labelHelper.AutoSize = true;
            this.labelHelper.Location = new System.Drawing.Point(3, 10);
            this.labelHelper.Name = "labelHelper";
            this.labelHelper.Size = new System.Drawing.Size(53, 12);
            this.labelHelper.TabIndex = 1;
            this.labelHelper.Text = "辅助控制";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(226, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(226, 214);
            this.panelMain.TabIndex = 78;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Controls.Add(this.pictureButton1);
            this.panelBottom.Controls.Add(this.trackBar1);
            this.panelBottom.Location = new System.Drawing.Point(0, 179);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(226, 37);
            this.panelBottom.TabIndex = 4;
            // 
            // pictureButton1
            // 
            this.pictureButton1.BackColor = System.Drawing.Color.Transparent;
            this.pictureButton1.DisabledImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.DisabledImage")));
            this.pictureButton1.HotImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.HotImage")));
            this.pictureButton1.Image = ((System.Drawing.Image)(resources.GetObject("pictureButton1.Image")));
            this.pictureButton1.Location = new System.Drawing.Point(14, 9);
            this.pictureButton1.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.MouseDownImage")));
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.Size = new System.Drawing.Size(18, 18);
            this.pictureButton1.TabIndex = 2;
            this.pictureButton1.TabStop = false;
            this.pictureButton1.ToolTip = "控制速度";
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(40, 9);
            this.trackBar1.Maximum = 8;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(152, 21);
            this.trackBar1.TabIndex = 1;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Value = 4;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panelContainer);
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 154);
            this.panel1.TabIndex = 3;
            // 
            // panelContainer
            // 
            this.panelContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelContainer.BackgroundImage")));
            this.panelContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelContainer.Controls.Add(this.btPanLeft);
            this.panelContainer.Controls.Add(this.btPanRight);
            this.panelContainer.Controls.Add(this.btPOS);
            this.panelContainer.Controls.Add(this.btFocusOut);
            this.panelContainer.Controls.Add(this.btFocusIn);
            this.panelContainer.Controls.Add(this.btZoomIn);
            this.panelContainer.Controls.Add(this.btZoomOut);
            this.panelContainer.Controls.Add(this.btIncIris);
            this.panelContainer.Controls.Add(this.btDecIris);
            this.panelContainer.Controls.Add(this.btPanAuto);
            this.panelContainer.Controls.Add(this.btMoveRight);
            this.panelContainer.Controls.Add(this.btMoveLeft);
            this.panelContainer.Controls.Add(this.btMoveDown);
            this.panelContainer.Controls.Add(this.btMoveUp);
            this.panelContainer.Location = new System.Drawing.Point(9, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(209, 154);
            this.panelContainer.TabIndex = 1;
            // 
            // btPanLeft
            // 
            this.btPanLeft.BackColor = System.Drawing.Color.Transparent;
            this.btPanLeft.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btPanLeft.DisabledImage")));
            this.btPanLeft.HotImage = ((System.Drawing.Image)(resources.GetObject("btPanLeft.HotImage")));
            this.btPanLeft.Image = ((System.Drawing.Image)(resources.GetObject("btPanLeft.Image")));
            this.btPanLeft.Location = new System.Drawing.Point(147, 118);
            this.btPanLeft.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btPanLeft.MouseDownImage")));
            this.btPanLeft.Name = "btPanLeft";
            this.btPanLeft.Size = new System.Drawing.Size(21, 20);
            this.btPanLeft.TabIndex = 13;
            this.btPanLeft.TabStop = false;
            this.btPanLeft.ToolTip = "向左巡航";
            // 
            // btPanRight
            // 
            this.btPanRight.BackColor = System.Drawing.Color.Transparent;
            this.btPanRight.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btPanRight.DisabledImage")));
            this.btPanRight.HotImage = ((System.Drawing.Image)(resources.GetObject("btPanRight.HotImage")));
            this.btPanRight.Image = ((System.Drawing.Image)(resources.GetObject("btPanRight.Image")));
            this.btPanRight.Location = new System.Drawing.Point(170, 118);
            this.btPanRight.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btPanRight.MouseDownImage")));
            this.btPanRight.Name = "btPanRight";
            this.btPanRight.Size = new System.Drawing.Size(21, 20);
            this.btPanRight.TabIndex = 12;
            this.btPanRight.TabStop = false;
            this.btPanRight.ToolTip = "向右巡航";
            // 
            // btPOS
            // 
            this.btPOS.BackColor = System.Drawing.Color.Transparent;
            this.btPOS.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btPOS.DisabledImage")));
            this.btPOS.HotImage = ((System.Drawing.Image)(resources.GetObject("btPOS.HotImage")));
            this.btPOS.Image = ((System.Drawing.Image)(resources.GetObject("btPOS.Image")));
            this.btPOS.Location = new System.Drawing.Point(14, 114);
            this.btPOS.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btPOS.MouseDownImage")));
            this.btPOS.Name = "btPOS";
            this.btPOS.Size = new System.Drawing.Size(35, 23);
            this.btPOS.TabIndex = 11;
            this.btPOS.TabStop = false;
            this.btPOS.ToolTip = "前往预置位";
            // 
            // btFocusOut
            // 
            this.btFocusOut.BackColor = System.Drawing.Color.Transparent;
            this.btFocusOut.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btFocusOut.DisabledImage")));
            this.btFocusOut.HotImage = ((System.Drawing.Image)(resources.GetObject("btFocusOut.HotImage")));
            this.btFocusOut.Image = ((System.Drawing.Image)(resources.GetObject("btFocusOut.Image")));
            this.btFocusOut.Location = new System.Drawing.Point(153, 85);
            this.btFocusOut.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btFocusOut.MouseDownImage")));
            this.btFocusOut.Name = "btFocusOut";
            this.btFocusOut.Size = new System.Drawing.Size(21, 20);
            this.btFocusOut.TabIndex = 10;
            this.btFocusOut.TabStop = false;
            this.btFocusOut.ToolTip = "镜头拉远";
            // 
            // btFocusIn
            // 
            this.btFocusIn.BackColor = System.Drawing.Color.Transparent;
            this.btFocusIn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btFocusIn.DisabledImage")));
            this.btFocusIn.HotImage = ((System.Drawing.Image)(resources.GetObject("btFocusIn.HotImage")));
            this.btFocusIn.Image = ((System.Drawing.Image)(resources.GetObject("btFocusIn.Image")));
            this.btFocusIn.Location = new System.Drawing.Point(176, 85);
            this.btFocusIn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btFocusIn.MouseDownImage")));
            this.btFocusIn.Name = "btFocusIn";
            this.btFocusIn.Size = new System.Drawing.Size(21, 20);
            this.btFocusIn.TabIndex = 9;
            this.btFocusIn.TabStop = false;
            this.btFocusIn.ToolTip = "镜头拉近";
            // 
            // btZoomIn
            // 
            this.btZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.btZoomIn.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btZoomIn.DisabledImage")));
            this.btZoomIn.HotImage = ((System.Drawing.Image)(resources.GetObject("btZoomIn.HotImage")));
            this.btZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btZoomIn.Image")));
            this.btZoomIn.Location = new System.Drawing.Point(177, 52);
            this.btZoomIn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btZoomIn.MouseDownImage")));
            this.btZoomIn.Name = "btZoomIn";
            this.btZoomIn.Size = new System.Drawing.Size(21, 20);
            this.btZoomIn.TabIndex = 8;
            this.btZoomIn.TabStop = false;
            this.btZoomIn.ToolTip = "焦距变大";
            // 
            // btZoomOut
            // 
            this.btZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.btZoomOut.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btZoomOut.DisabledImage")));
            this.btZoomOut.HotImage = ((System.Drawing.Image)(resources.GetObject("btZoomOut.HotImage")));
            this.btZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btZoomOut.Image")));
            this.btZoomOut.Location = new System.Drawing.Point(154, 52);
            this.btZoomOut.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btZoomOut.MouseDownImage")));
            this.btZoomOut.Name = "btZoomOut";
            this.btZoomOut.Size = new System.Drawing.Size(21, 20);
            this.btZoomOut.TabIndex = 7;
            this.btZoomOut.TabStop = false;
            this.btZoomOut.ToolTip = "焦距变小";
            // 
            // btIncIris
            // 
            this.btIncIris.BackColor = System.Drawing.Color.Transparent;
            this.btIncIris.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btIncIris.DisabledImage")));
            this.btIncIris.HotImage = ((System.Drawing.Image)(resources.GetObject("btIncIris.HotImage")));
            this.btIncIris.Image = ((System.Drawing.Image)(resources.GetObject("btIncIris.Image")));
            this.btIncIris.Location = new System.Drawing.Point(171, 19);
            this.btIncIris.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btIncIris.MouseDownImage")));
            this.btIncIris.Name = "btIncIris";
            this.btIncIris.Size = new System.Drawing.Size(21, 20);
            this.btIncIris.TabIndex = 6;
            this.btIncIris.TabStop = false;
            this.btIncIris.ToolTip = "光圈变大";
            // 
            // btDecIris
            // 
            this.btDecIris.BackColor = System.Drawing.Color.Transparent;
            this.btDecIris.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btDecIris.DisabledImage")));
            this.btDecIris.HotImage = ((System.Drawing.Image)(resources.GetObject("btDecIris.HotImage")));
            this.btDecIris.Image = ((System.Drawing.Image)(resources.GetObject("btDecIris.Image")));
            this.btDecIris.Location = new System.Drawing.Point(148, 19);
            this.btDecIris.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btDecIris.MouseDownImage")));
            this.btDecIris.Name = "btDecIris";
            this.btDecIris.Size = new System.Drawing.Size(21, 20);
            this.btDecIris.TabIndex = 5;
            this.btDecIris.TabStop = false;
            this.btDecIris.ToolTip = "光圈变小";
            // 
            // btPanAuto
            // 
            this.btPanAuto.BackColor = System.Drawing.Color.Transparent;
            this.btPanAuto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btPanAuto.DisabledImage")));
            this.btPanAuto.HotImage = ((System.Drawing.Image)(resources.GetObject("btPanAuto.HotImage")));
            this.btPanAuto.Image = ((System.Drawing.Image)(resources.GetObject("btPanAuto.Image")));
            this.btPanAuto.Location = new System.Drawing.Point(58, 57);
            this.btPanAuto.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btPanAuto.MouseDownImage")));
            this.btPanAuto.Name = "btPanAuto";
            this.btPanAuto.Size = new System.Drawing.Size(39, 39);
            this.btPanAuto.TabIndex = 4;
            this.btPanAuto.TabStop = false;
            this.btPanAuto.ToolTip = "巡航";
            // 
            // btMoveRight
            // 
            this.btMoveRight.BackColor = System.Drawing.Color.Transparent;
            this.btMoveRight.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btMoveRight.DisabledImage")));
            this.btMoveRight.HotImage = ((System.Drawing.Image)(resources.GetObject("btMoveRight.HotImage")));
            this.btMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btMoveRight.Image")));
            this.btMoveRight.Location = new System.Drawing.Point(100, 61);
            this.btMoveRight.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btMoveRight.MouseDownImage")));
            this.btMoveRight.Name = "btMoveRight";
            this.btMoveRight.Size = new System.Drawing.Size(31, 31);
            this.btMoveRight.TabIndex = 3;
            this.btMoveRight.TabStop = false;
            this.btMoveRight.ToolTip = "向右转动";
            // 
            // btMoveLeft
            // 
            this.btMoveLeft.BackColor = System.Drawing.Color.Transparent;
            this.btMoveLeft.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btMoveLeft.DisabledImage")));
            this.btMoveLeft.HotImage = ((System.Drawing.Image)(resources.GetObject("btMoveLeft.HotImage")));
            this.btMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btMoveLeft.Image")));
            this.btMoveLeft.Location = new System.Drawing.Point(24, 61);
            this.btMoveLeft.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btMoveLeft.MouseDownImage")));
            this.btMoveLeft.Name = "btMoveLeft";
            this.btMoveLeft.Size = new System.Drawing.Size(31, 31);
            this.btMoveLeft.TabIndex = 2;
            this.btMoveLeft.TabStop = false;
            this.btMoveLeft.ToolTip = "向左转动";
            // 
            // btMoveDown
            // 
            this.btMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btMoveDown.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btMoveDown.DisabledImage")));
            this.btMoveDown.HotImage = ((System.Drawing.Image)(resources.GetObject("btMoveDown.HotImage")));
            this.btMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btMoveDown.Image")));
            this.btMoveDown.Location = new System.Drawing.Point(63, 99);
            this.btMoveDown.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btMoveDown.MouseDownImage")));
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Size = new System.Drawing.Size(31, 31);
            this.btMoveDown.TabIndex = 1;
            this.btMoveDown.TabStop = false;
            this.btMoveDown.ToolTip = "向下转动";
            // 
            // btMoveUp
            // 
            this.btMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btMoveUp.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btMoveUp.DisabledImage")));
            this.btMoveUp.HotImage = ((System.Drawing.Image)(resources.GetObject("btMoveUp.HotImage")));
            this.btMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btMoveUp.Image")));
            this.btMoveUp.Location = new System.Drawing.Point(63, 23);
            this.btMoveUp.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btMoveUp.MouseDownImage")));
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Size = new System.Drawing.Size(31, 31);
            this.btMoveUp.TabIndex = 0;
            this.btMoveUp.TabStop = false;
            this.btMoveUp.ToolTip = "向上转动";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.btCancelControl);
            this.panelTop.Controls.Add(this.btLockControl);
            this.panelTop.Controls.Add(this.btApply);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(226, 25);
            this.panelTop.TabIndex = 2;
            // 
            // btCancelControl
            // 
            this.btCancelControl.BackColor = System.Drawing.Color.Transparent;
            this.btCancelControl.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btCancelControl.DisabledImage")));
            this.btCancelControl.HotImage = ((System.Drawing.Image)(resources.GetObject("btCancelControl.HotImage")));
            this.btCancelControl.Image = ((System.Drawing.Image)(resources.GetObject("btCancelControl.Image")));
            this.btCancelControl.Location = new System.Drawing.Point(171, 6);
            this.btCancelControl.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btCancelControl.MouseDownImage")));
            this.btCancelControl.Name = "btCancelControl";
            this.btCancelControl.Size = new System.Drawing.Size(18, 18);
            this.btCancelControl.TabIndex = 8;
            this.btCancelControl.TabStop = false;
            this.btCancelControl.ToolTip = "取消控制";
            // 
            // btLockControl
            // 
            this.btLockControl.BackColor = System.Drawing.Color.Transparent;
            this.btLockControl.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btLockControl.DisabledImage")));
            this.btLockControl.HotImage = ((System.Drawing.Image)(resources.GetObject("btLockControl.HotImage")));
            this.btLockControl.Image = ((System.Drawing.Image)(resources.GetObject("btLockControl.Image")));
            this.btLockControl.Location = new System.Drawing.Point(196, 6);
            this.btLockControl.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btLockControl.MouseDownImage")));
            this.btLockControl.Name = "btLockControl";
            this.btLockControl.Size = new System.Drawing.Size(18, 18);
            this.btLockControl.TabIndex = 7;
            this.btLockControl.TabStop = false;
            this.btLockControl.ToolTip = "锁定控制";
            // 
            // btApply
            // 
            this.btApply.BackColor = System.Drawing.Color.Transparent;
            this.btApply.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btApply.DisabledImage")));
            this.btApply.HotImage = ((System.Drawing.Image)(resources.GetObject("btApply.HotImage")));
            this.btApply.Image = ((System.Drawing.Image)(resources.GetObject("btApply.Image")));
            this.btApply.Location = new System.Drawing.Point(146, 6);
            this.btApply.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btApply.MouseDownImage")));
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(18, 18);
            this.btApply.TabIndex = 6;
            this.btApply.TabStop = false;
            this.btApply.ToolTip = "申请控制";
            // 
            // btHide
            // 
            this.btHide.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btHide.DisabledImage")));
            this.btHide.HotImage = null;
            this.btHide.Image = ((System.Drawing.Image)(resources.GetObject("btHide.Image")));
            this.btHide.Location = new System.Drawing.Point(202, 216);
            this.btHide.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btHide.MouseDownImage")));
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(16, 16);
            this.btHide.TabIndex = 18;
            this.btHide.TabStop = false;
            this.btHide.ToolTip = "";
            // 
            // btShow
            // 
            this.btShow.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btShow.DisabledImage")));
            this.btShow.HotImage = null;
            this.btShow.Image = ((System.Drawing.Image)(resources.GetObject("btShow.Image")));
            this.btShow.Location = new System.Drawing.Point(202, 215);
            this.btShow.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btShow.MouseDownImage")));
            this.btShow.Name = "btShow";
            this.btShow.Size = new System.Drawing.Size(16, 16);
            this.btShow.TabIndex = 17;
            this.btShow.TabStop = false;
            this.btShow.ToolTip = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 79;
            this.label1.Text = "巡航轨迹:";
            // 
            // nmTrackLine
            // 
            this.nmTrackLine.Location = new System.Drawing.Point(114, 212);
            this.nmTrackLine.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmTrackLine.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmTrackLine.Name = "nmTrackLine";
            this.nmTrackLine.Size = new System.Drawing.Size(49, 21);
            this.nmTrackLine.TabIndex = 80;
            this.nmTrackLine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pb_TRACK_CRUISE
            // 
            this.pb_TRACK_CRUISE.BackColor = System.Drawing.Color.Transparent;
            this.pb_TRACK_CRUISE.DisabledImage = ((System.Drawing.Image)(resources.GetObject("pb_TRACK_CRUISE.DisabledImage")));
            this.pb_TRACK_CRUISE.HotImage = ((System.Drawing.Image)(resources.GetObject("pb_TRACK_CRUISE.HotImage")));
            this.pb_TRACK_CRUISE.Image = ((System.Drawing.Image)(resources.GetObject("pb_TRACK_CRUISE.Image")));
            this.pb_TRACK_CRUISE.Location = new System.Drawing.Point(169, 211);
            this.pb_TRACK_CRUISE.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pb_TRACK_CRUISE.MouseDownImage")));
            this.pb_TRACK_CRUISE.Name = "pb_TRACK_CRUISE";
            this.pb_TRACK_CRUISE.Size = new System.Drawing.Size(24, 22);
            this.pb_TRACK_CRUISE.TabIndex = 81;
            this.pb_TRACK_CRUISE.TabStop = false;
            this.pb_TRACK_CRUISE.ToolTip = "";
            // 
            // pictureButton2
            // 
            this.pictureButton2.BackColor = System.Drawing.Color.Transparent;
            this.pictureButton2.DisabledImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.DisabledImage")));
            this.pictureButton2.HotImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.HotImage")));
            this.pictureButton2.Image = ((System.Drawing.Image)(resources.GetObject("pictureButton2.Image")));
            this.pictureButton2.Location = new System.Drawing.Point(14, 213);
            this.pictureButton2.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.MouseDownImage")));
            this.pictureButton2.Name = "pictureButton2";
            this.pictureButton2.Size = new System.Drawing.Size(18, 18);
            this.pictureButton2.TabIndex = 2;
            this.pictureButton2.TabStop = false;
            this.pictureButton2.ToolTip = "";
            // 
            // CameraControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Controls.Add(this.pictureButton2);
            this.Controls.Add(this.pb_TRACK_CRUISE);
            this.Controls.Add(this.btShow);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.nmTrackLine);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelExtend);
            this.Name = "CameraControls";
            this.Size = new System.Drawing.Size(226, 304);
            this.panelExtend.ResumeLayout(false);
            this.panelExtend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuxOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FanOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FanOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WiperOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WiperOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btPanLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPanRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFocusOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFocusIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btIncIris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDecIris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPanAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMoveUp)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btCancelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLockControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTrackLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_TRACK_CRUISE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
