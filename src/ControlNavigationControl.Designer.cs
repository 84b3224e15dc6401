namespace SixteenVideo
{
    partial class ControlNavigationControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ICSharpCode.Core.ResourceService.LanguageChanged -= new System.EventHandler(ResourceService_LanguageChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlNavigationControl));
            this.panelBackGround = new System.Windows.Forms.Panel();
            this.tBSpeed = new System.Windows.Forms.TrackBar();
            this.tPBControlSpeedHelper = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBCancel = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLock = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBRequest = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBBar = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.transParentHotPictureBox5 = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.transParentHotPictureBox3 = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.transParentHotPictureBox2 = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBAutoRun = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBRight = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBDown = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLeft = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBUp = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBControlBackGround = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.panelExtend = new System.Windows.Forms.Panel();
            this.tPBAuxOff = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBAuxOn = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBFanOff = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBFanOn = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBWiperOff = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBWiperOn = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBHotOff = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBHotOn = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLightOff = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLightOn = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.labelHelper = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tPBSmall = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLarge = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBFocusMin = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBFocusAdd = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLightMin = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.tPBLightAdd = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBControlSpeedHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBAutoRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBControlBackGround)).BeginInit();
            this.panelExtend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tPBAuxOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBAuxOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFanOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFanOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBWiperOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBWiperOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBHotOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBHotOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFocusMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFocusAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBackGround
            // 
            this.panelBackGround.Controls.Add(this.tBSpeed);
            this.panelBackGround.Controls.Add(this.tPBControlSpeedHelper);
            this.panelBackGround.Controls.Add(this.tPBCancel);
            this.panelBackGround.Controls.Add(this.tPBLock);
            this.panelBackGround.Controls.Add(this.tPBRequest);
            this.panelBackGround.Controls.Add(this.tPBBar);
            this.panelBackGround.Controls.Add(this.transParentHotPictureBox5);
            this.panelBackGround.Controls.Add(this.transParentHotPictureBox3);
            this.panelBackGround.Controls.Add(this.transParentHotPictureBox2);
            this.panelBackGround.Controls.Add(this.tPBAutoRun);
            this.panelBackGround.Controls.Add(this.tPBRight);
            this.panelBackGround.Controls.Add(this.tPBDown);
            this.panelBackGround.Controls.Add(this.tPBLeft);
            this.panelBackGround.Controls.Add(this.tPBUp);
            this.panelBackGround.Controls.Add(this.tPBControlBackGround);
            this.panelBackGround.Controls.Add(this.panelExtend);
            this.panelBackGround.Controls.Add(this.tPBSmall);
            this.panelBackGround.Controls.Add(this.tPBLarge);
            this.panelBackGround.Controls.Add(this.tPBFocusMin);
            this.panelBackGround.Controls.Add(this.tPBFocusAdd);
            this.panelBackGround.Controls.Add(this.tPBLightMin);
            this.panelBackGround.Controls.Add(this.tPBLightAdd);
            this.panelBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackGround.Location = new System.Drawing.Point(0, 0);
            this.panelBackGround.Name = "panelBackGround";
            this.panelBackGround.Size = new System.Drawing.Size(228, 277);
            this.panelBackGround.TabIndex = 1;
            // 
            // tBSpeed
            // 
            this.tBSpeed.AutoSize = false;
            this.tBSpeed.Location = new System.Drawing.Point(37, 110);
            this.tBSpeed.Name = "tBSpeed";
            this.tBSpeed.Size = new System.Drawing.Size(175, 22);
            this.tBSpeed.TabIndex = 69;
            this.tBSpeed.TabStop = false;
            this.tBSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBSpeed.Value = 5;
            this.tBSpeed.Scroll += new System.EventHandler(this.tBSpeed_Scroll);
            // 
            // tPBControlSpeedHelper
            // 
            this.tPBControlSpeedHelper.BColorDifferencre = ((byte)(0));
            this.tPBControlSpeedHelper.GColorDifference = ((byte)(0));
            this.tPBControlSpeedHelper.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBControlSpeedHelper.HotImage")));
            this.tPBControlSpeedHelper.Image = ((System.Drawing.Image)(resources.GetObject("tPBControlSpeedHelper.Image")));
            this.tPBControlSpeedHelper.IsCarve = false;
            this.tPBControlSpeedHelper.Location = new System.Drawing.Point(17, 112);
            this.tPBControlSpeedHelper.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBControlSpeedHelper.MouseDownImage")));
            this.tPBControlSpeedHelper.Name = "tPBControlSpeedHelper";
            this.tPBControlSpeedHelper.RColorDifference = ((byte)(0));
            this.tPBControlSpeedHelper.Size = new System.Drawing.Size(18, 17);
            this.tPBControlSpeedHelper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBControlSpeedHelper.TabIndex = 82;
            this.tPBControlSpeedHelper.TabStop = false;
            this.tPBControlSpeedHelper.ToolTip = "控制速度";
            this.tPBControlSpeedHelper.TransParentColor = System.Drawing.Color.Empty;
            // 
            // tPBCancel
            // 
            this.tPBCancel.BColorDifferencre = ((byte)(50));
            this.tPBCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBCancel.GColorDifference = ((byte)(50));
            this.tPBCancel.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBCancel.HotImage")));
            this.tPBCancel.Image = ((System.Drawing.Image)(resources.GetObject("tPBCancel.Image")));
            this.tPBCancel.IsCarve = true;
            this.tPBCancel.Location = new System.Drawing.Point(178, 13);
            this.tPBCancel.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBCancel.MouseDownImage")));
            this.tPBCancel.Name = "tPBCancel";
            this.tPBCancel.RColorDifference = ((byte)(50));
            this.tPBCancel.Size = new System.Drawing.Size(23, 23);
            this.tPBCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBCancel.TabIndex = 73;
            this.tPBCancel.TabStop = false;
            this.tPBCancel.ToolTip = "取消控制权";
            this.tPBCancel.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(1)))), ((int)(((byte)(231)))));
            this.tPBCancel.Click += new System.EventHandler(this.tPBCancel_Click);
            // 
            // tPBLock
            // 
            this.tPBLock.BColorDifferencre = ((byte)(0));
            this.tPBLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLock.GColorDifference = ((byte)(0));
            this.tPBLock.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLock.HotImage")));
            this.tPBLock.Image = ((System.Drawing.Image)(resources.GetObject("tPBLock.Image")));
            this.tPBLock.IsCarve = true;
            this.tPBLock.Location = new System.Drawing.Point(148, 13);
            this.tPBLock.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLock.MouseDownImage")));
            this.tPBLock.Name = "tPBLock";
            this.tPBLock.RColorDifference = ((byte)(0));
            this.tPBLock.Size = new System.Drawing.Size(23, 23);
            this.tPBLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLock.TabIndex = 72;
            this.tPBLock.TabStop = false;
            this.tPBLock.ToolTip = "锁定";
            this.tPBLock.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(1)))), ((int)(((byte)(231)))));
            this.tPBLock.Click += new System.EventHandler(this.tPBLock_Click);
            // 
            // tPBRequest
            // 
            this.tPBRequest.BColorDifferencre = ((byte)(0));
            this.tPBRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBRequest.GColorDifference = ((byte)(0));
            this.tPBRequest.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBRequest.HotImage")));
            this.tPBRequest.Image = ((System.Drawing.Image)(resources.GetObject("tPBRequest.Image")));
            this.tPBRequest.IsCarve = false;
            this.tPBRequest.Location = new System.Drawing.Point(118, 12);
            this.tPBRequest.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBRequest.MouseDownImage")));
            this.tPBRequest.Name = "tPBRequest";
            this.tPBRequest.RColorDifference = ((byte)(0));
            this.tPBRequest.Size = new System.Drawing.Size(23, 23);
            this.tPBRequest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBRequest.TabIndex = 71;
            this.tPBRequest.TabStop = false;
            this.tPBRequest.ToolTip = "申请";
            this.tPBRequest.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(1)))), ((int)(((byte)(231)))));
            this.tPBRequest.Click += new System.EventHandler(this.tPBRequest_Click);
            // 
            // tPBBar
            // 
            this.tPBBar.BColorDifferencre = ((byte)(0));
            this.tPBBar.GColorDifference = ((byte)(0));
            this.tPBBar.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBBar.HotImage")));
            this.tPBBar.Image = ((System.Drawing.Image)(resources.GetObject("tPBBar.Image")));
            this.tPBBar.IsCarve = false;
            this.tPBBar.Location = new System.Drawing.Point(111, 9);
            this.tPBBar.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBBar.MouseDownImage")));
            this.tPBBar.Name = "tPBBar";
            this.tPBBar.RColorDifference = ((byte)(0));
            this.tPBBar.Size = new System.Drawing.Size(99, 29);
            this.tPBBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBBar.TabIndex = 81;
            this.tPBBar.TabStop = false;
            this.tPBBar.ToolTip = "";
            this.tPBBar.TransParentColor = System.Drawing.Color.Empty;
            // 
            // transParentHotPictureBox5
            // 
            this.transParentHotPictureBox5.BColorDifferencre = ((byte)(0));
            this.transParentHotPictureBox5.GColorDifference = ((byte)(0));
            this.transParentHotPictureBox5.HotImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox5.HotImage")));
            this.transParentHotPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox5.Image")));
            this.transParentHotPictureBox5.IsCarve = false;
            this.transParentHotPictureBox5.Location = new System.Drawing.Point(118, 83);
            this.transParentHotPictureBox5.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox5.MouseDownImage")));
            this.transParentHotPictureBox5.Name = "transParentHotPictureBox5";
            this.transParentHotPictureBox5.RColorDifference = ((byte)(0));
            this.transParentHotPictureBox5.Size = new System.Drawing.Size(18, 17);
            this.transParentHotPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.transParentHotPictureBox5.TabIndex = 80;
            this.transParentHotPictureBox5.TabStop = false;
            this.transParentHotPictureBox5.ToolTip = "";
            this.transParentHotPictureBox5.TransParentColor = System.Drawing.Color.Empty;
            // 
            // transParentHotPictureBox3
            // 
            this.transParentHotPictureBox3.BColorDifferencre = ((byte)(0));
            this.transParentHotPictureBox3.GColorDifference = ((byte)(0));
            this.transParentHotPictureBox3.HotImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox3.HotImage")));
            this.transParentHotPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox3.Image")));
            this.transParentHotPictureBox3.IsCarve = false;
            this.transParentHotPictureBox3.Location = new System.Drawing.Point(118, 64);
            this.transParentHotPictureBox3.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox3.MouseDownImage")));
            this.transParentHotPictureBox3.Name = "transParentHotPictureBox3";
            this.transParentHotPictureBox3.RColorDifference = ((byte)(0));
            this.transParentHotPictureBox3.Size = new System.Drawing.Size(18, 17);
            this.transParentHotPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.transParentHotPictureBox3.TabIndex = 79;
            this.transParentHotPictureBox3.TabStop = false;
            this.transParentHotPictureBox3.ToolTip = "";
            this.transParentHotPictureBox3.TransParentColor = System.Drawing.Color.Empty;
            // 
            // transParentHotPictureBox2
            // 
            this.transParentHotPictureBox2.BColorDifferencre = ((byte)(0));
            this.transParentHotPictureBox2.GColorDifference = ((byte)(0));
            this.transParentHotPictureBox2.HotImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox2.HotImage")));
            this.transParentHotPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox2.Image")));
            this.transParentHotPictureBox2.IsCarve = false;
            this.transParentHotPictureBox2.Location = new System.Drawing.Point(118, 45);
            this.transParentHotPictureBox2.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox2.MouseDownImage")));
            this.transParentHotPictureBox2.Name = "transParentHotPictureBox2";
            this.transParentHotPictureBox2.RColorDifference = ((byte)(0));
            this.transParentHotPictureBox2.Size = new System.Drawing.Size(18, 17);
            this.transParentHotPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.transParentHotPictureBox2.TabIndex = 78;
            this.transParentHotPictureBox2.TabStop = false;
            this.transParentHotPictureBox2.ToolTip = "";
            this.transParentHotPictureBox2.TransParentColor = System.Drawing.Color.Empty;
            // 
            // tPBAutoRun
            // 
            this.tPBAutoRun.BColorDifferencre = ((byte)(0));
            this.tPBAutoRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBAutoRun.GColorDifference = ((byte)(0));
            this.tPBAutoRun.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBAutoRun.HotImage")));
            this.tPBAutoRun.Image = ((System.Drawing.Image)(resources.GetObject("tPBAutoRun.Image")));
            this.tPBAutoRun.IsCarve = true;
            this.tPBAutoRun.Location = new System.Drawing.Point(43, 40);
            this.tPBAutoRun.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBAutoRun.MouseDownImage")));
            this.tPBAutoRun.Name = "tPBAutoRun";
            this.tPBAutoRun.RColorDifference = ((byte)(0));
            this.tPBAutoRun.Size = new System.Drawing.Size(24, 24);
            this.tPBAutoRun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBAutoRun.TabIndex = 55;
            this.tPBAutoRun.TabStop = false;
            this.tPBAutoRun.ToolTip = "自动转动";
            this.tPBAutoRun.TransParentColor = System.Drawing.Color.Fuchsia;
            this.tPBAutoRun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBAutoRun_MouseDown);
            // 
            // tPBRight
            // 
            this.tPBRight.BColorDifferencre = ((byte)(40));
            this.tPBRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBRight.GColorDifference = ((byte)(40));
            this.tPBRight.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBRight.HotImage")));
            this.tPBRight.Image = ((System.Drawing.Image)(resources.GetObject("tPBRight.Image")));
            this.tPBRight.IsCarve = true;
            this.tPBRight.Location = new System.Drawing.Point(66, 20);
            this.tPBRight.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBRight.MouseDownImage")));
            this.tPBRight.Name = "tPBRight";
            this.tPBRight.RColorDifference = ((byte)(40));
            this.tPBRight.Size = new System.Drawing.Size(38, 64);
            this.tPBRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBRight.TabIndex = 54;
            this.tPBRight.TabStop = false;
            this.tPBRight.ToolTip = "";
            this.tPBRight.TransParentColor = System.Drawing.Color.Fuchsia;
            this.tPBRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBRight_MouseDown);
            this.tPBRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBRight_MouseUp);
            // 
            // tPBDown
            // 
            this.tPBDown.BColorDifferencre = ((byte)(0));
            this.tPBDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBDown.GColorDifference = ((byte)(0));
            this.tPBDown.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBDown.HotImage")));
            this.tPBDown.Image = ((System.Drawing.Image)(resources.GetObject("tPBDown.Image")));
            this.tPBDown.IsCarve = true;
            this.tPBDown.Location = new System.Drawing.Point(23, 61);
            this.tPBDown.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBDown.MouseDownImage")));
            this.tPBDown.Name = "tPBDown";
            this.tPBDown.RColorDifference = ((byte)(0));
            this.tPBDown.Size = new System.Drawing.Size(64, 38);
            this.tPBDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBDown.TabIndex = 53;
            this.tPBDown.TabStop = false;
            this.tPBDown.ToolTip = "";
            this.tPBDown.TransParentColor = System.Drawing.Color.Fuchsia;
            this.tPBDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBDown_MouseDown);
            this.tPBDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBDown_MouseUp);
            // 
            // tPBLeft
            // 
            this.tPBLeft.BColorDifferencre = ((byte)(0));
            this.tPBLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLeft.GColorDifference = ((byte)(0));
            this.tPBLeft.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLeft.HotImage")));
            this.tPBLeft.Image = ((System.Drawing.Image)(resources.GetObject("tPBLeft.Image")));
            this.tPBLeft.IsCarve = true;
            this.tPBLeft.Location = new System.Drawing.Point(6, 21);
            this.tPBLeft.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLeft.MouseDownImage")));
            this.tPBLeft.Name = "tPBLeft";
            this.tPBLeft.RColorDifference = ((byte)(0));
            this.tPBLeft.Size = new System.Drawing.Size(38, 64);
            this.tPBLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLeft.TabIndex = 52;
            this.tPBLeft.TabStop = false;
            this.tPBLeft.ToolTip = "";
            this.tPBLeft.TransParentColor = System.Drawing.Color.Fuchsia;
            this.tPBLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBLeft_MouseDown);
            this.tPBLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBLeft_MouseUp);
            // 
            // tPBUp
            // 
            this.tPBUp.BColorDifferencre = ((byte)(40));
            this.tPBUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBUp.GColorDifference = ((byte)(40));
            this.tPBUp.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBUp.HotImage")));
            this.tPBUp.Image = ((System.Drawing.Image)(resources.GetObject("tPBUp.Image")));
            this.tPBUp.IsCarve = true;
            this.tPBUp.Location = new System.Drawing.Point(23, 5);
            this.tPBUp.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBUp.MouseDownImage")));
            this.tPBUp.Name = "tPBUp";
            this.tPBUp.RColorDifference = ((byte)(40));
            this.tPBUp.Size = new System.Drawing.Size(64, 38);
            this.tPBUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBUp.TabIndex = 51;
            this.tPBUp.TabStop = false;
            this.tPBUp.ToolTip = "";
            this.tPBUp.TransParentColor = System.Drawing.Color.Fuchsia;
            this.tPBUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBUp_MouseDown);
            this.tPBUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBUp_MouseUp);
            // 
            // tPBControlBackGround
            // 
            this.tPBControlBackGround.BColorDifferencre = ((byte)(0));
            this.tPBControlBackGround.GColorDifference = ((byte)(0));
            this.tPBControlBackGround.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBControlBackGround.HotImage")));
            this.tPBControlBackGround.Image = ((System.Drawing.Image)(resources.GetObject("tPBControlBackGround.Image")));
            this.tPBControlBackGround.IsCarve = false;
            this.tPBControlBackGround.Location = new System.Drawing.Point(2, 2);
            this.tPBControlBackGround.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBControlBackGround.MouseDownImage")));
            this.tPBControlBackGround.Name = "tPBControlBackGround";
            this.tPBControlBackGround.RColorDifference = ((byte)(0));
            this.tPBControlBackGround.Size = new System.Drawing.Size(106, 105);
            this.tPBControlBackGround.TabIndex = 77;
            this.tPBControlBackGround.TabStop = false;
            this.tPBControlBackGround.ToolTip = "";
            this.tPBControlBackGround.TransParentColor = System.Drawing.Color.Empty;
            // 
            // panelExtend
            // 
            this.panelExtend.Controls.Add(this.tPBAuxOff);
            this.panelExtend.Controls.Add(this.tPBAuxOn);
            this.panelExtend.Controls.Add(this.tPBFanOff);
            this.panelExtend.Controls.Add(this.tPBFanOn);
            this.panelExtend.Controls.Add(this.tPBWiperOff);
            this.panelExtend.Controls.Add(this.tPBWiperOn);
            this.panelExtend.Controls.Add(this.tPBHotOff);
            this.panelExtend.Controls.Add(this.tPBHotOn);
            this.panelExtend.Controls.Add(this.tPBLightOff);
            this.panelExtend.Controls.Add(this.tPBLightOn);
            this.panelExtend.Controls.Add(this.labelHelper);
            this.panelExtend.Controls.Add(this.pictureBox1);
            this.panelExtend.Location = new System.Drawing.Point(2, 135);
            this.panelExtend.Name = "panelExtend";
            this.panelExtend.Size = new System.Drawing.Size(226, 104);
            this.panelExtend.TabIndex = 76;
            // 
            // tPBAuxOff
            // 
            this.tPBAuxOff.BColorDifferencre = ((byte)(0));
            this.tPBAuxOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBAuxOff.GColorDifference = ((byte)(0));
            this.tPBAuxOff.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBAuxOff.HotImage")));
            this.tPBAuxOff.Image = ((System.Drawing.Image)(resources.GetObject("tPBAuxOff.Image")));
            this.tPBAuxOff.IsCarve = false;
            this.tPBAuxOff.Location = new System.Drawing.Point(179, 43);
            this.tPBAuxOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBAuxOff.MouseDownImage")));
            this.tPBAuxOff.Name = "tPBAuxOff";
            this.tPBAuxOff.RColorDifference = ((byte)(0));
            this.tPBAuxOff.Size = new System.Drawing.Size(23, 23);
            this.tPBAuxOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBAuxOff.TabIndex = 11;
            this.tPBAuxOff.TabStop = false;
            this.tPBAuxOff.ToolTip = "关闭辅助设备";
            this.tPBAuxOff.TransParentColor = System.Drawing.Color.Empty;
            this.tPBAuxOff.Click += new System.EventHandler(this.tPBAuxOff_Click);
            // 
            // tPBAuxOn
            // 
            this.tPBAuxOn.BColorDifferencre = ((byte)(0));
            this.tPBAuxOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBAuxOn.GColorDifference = ((byte)(0));
            this.tPBAuxOn.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBAuxOn.HotImage")));
            this.tPBAuxOn.Image = ((System.Drawing.Image)(resources.GetObject("tPBAuxOn.Image")));
            this.tPBAuxOn.IsCarve = false;
            this.tPBAuxOn.Location = new System.Drawing.Point(179, 14);
            this.tPBAuxOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBAuxOn.MouseDownImage")));
            this.tPBAuxOn.Name = "tPBAuxOn";
            this.tPBAuxOn.RColorDifference = ((byte)(0));
            this.tPBAuxOn.Size = new System.Drawing.Size(23, 23);
            this.tPBAuxOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBAuxOn.TabIndex = 10;
            this.tPBAuxOn.TabStop = false;
            this.tPBAuxOn.ToolTip = "打开辅助设备";
            this.tPBAuxOn.TransParentColor = System.Drawing.Color.Empty;
            this.tPBAuxOn.Click += new System.EventHandler(this.tPBAuxOn_Click);
            // 
            // tPBFanOff
            // 
            this.tPBFanOff.BColorDifferencre = ((byte)(0));
            this.tPBFanOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBFanOff.GColorDifference = ((byte)(0));
            this.tPBFanOff.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBFanOff.HotImage")));
            this.tPBFanOff.Image = ((System.Drawing.Image)(resources.GetObject("tPBFanOff.Image")));
            this.tPBFanOff.IsCarve = false;
            this.tPBFanOff.Location = new System.Drawing.Point(120, 43);
            this.tPBFanOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBFanOff.MouseDownImage")));
            this.tPBFanOff.Name = "tPBFanOff";
            this.tPBFanOff.RColorDifference = ((byte)(0));
            this.tPBFanOff.Size = new System.Drawing.Size(23, 23);
            this.tPBFanOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBFanOff.TabIndex = 9;
            this.tPBFanOff.TabStop = false;
            this.tPBFanOff.ToolTip = "关闭风扇";
            this.tPBFanOff.TransParentColor = System.Drawing.Color.Empty;
            this.tPBFanOff.Click += new System.EventHandler(this.tPBFanOff_Click);
            // 
            // tPBFanOn
            // 
            this.tPBFanOn.BColorDifferencre = ((byte)(0));
            this.tPBFanOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBFanOn.GColorDifference = ((byte)(0));
            this.tPBFanOn.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBFanOn.HotImage")));
            this.tPBFanOn.Image = ((System.Drawing.Image)(resources.GetObject("tPBFanOn.Image")));
            this.tPBFanOn.IsCarve = false;
            this.tPBFanOn.Location = new System.Drawing.Point(120, 14);
            this.tPBFanOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBFanOn.MouseDownImage")));
            this.tPBFanOn.Name = "tPBFanOn";
            this.tPBFanOn.RColorDifference = ((byte)(0));
            this.tPBFanOn.Size = new System.Drawing.Size(23, 23);
            this.tPBFanOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBFanOn.TabIndex = 8;
            this.tPBFanOn.TabStop = false;
            this.tPBFanOn.ToolTip = "打开风扇";
            this.tPBFanOn.TransParentColor = System.Drawing.Color.Empty;
            this.tPBFanOn.Click += new System.EventHandler(this.tPBFanOn_Click);
            // 
            // tPBWiperOff
            // 
            this.tPBWiperOff.BColorDifferencre = ((byte)(0));
            this.tPBWiperOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBWiperOff.GColorDifference = ((byte)(0));
            this.tPBWiperOff.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBWiperOff.HotImage")));
            this.tPBWiperOff.Image = ((System.Drawing.Image)(resources.GetObject("tPBWiperOff.Image")));
            this.tPBWiperOff.IsCarve = false;
            this.tPBWiperOff.Location = new System.Drawing.Point(91, 43);
            this.tPBWiperOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBWiperOff.MouseDownImage")));
            this.tPBWiperOff.Name = "tPBWiperOff";
            this.tPBWiperOff.RColorDifference = ((byte)(0));
            this.tPBWiperOff.Size = new System.Drawing.Size(23, 23);
            this.tPBWiperOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBWiperOff.TabIndex = 7;
            this.tPBWiperOff.TabStop = false;
            this.tPBWiperOff.ToolTip = "关闭雨刷";
            this.tPBWiperOff.TransParentColor = System.Drawing.Color.Empty;
            this.tPBWiperOff.Click += new System.EventHandler(this.tPBWiperOff_Click);
            // 
            // tPBWiperOn
            // 
            this.tPBWiperOn.BColorDifferencre = ((byte)(0));
            this.tPBWiperOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBWiperOn.GColorDifference = ((byte)(0));
            this.tPBWiperOn.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBWiperOn.HotImage")));
            this.tPBWiperOn.Image = ((System.Drawing.Image)(resources.GetObject("tPBWiperOn.Image")));
            this.tPBWiperOn.IsCarve = false;
            this.tPBWiperOn.Location = new System.Drawing.Point(91, 14);
            this.tPBWiperOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBWiperOn.MouseDownImage")));
            this.tPBWiperOn.Name = "tPBWiperOn";
            this.tPBWiperOn.RColorDifference = ((byte)(0));
            this.tPBWiperOn.Size = new System.Drawing.Size(23, 23);
            this.tPBWiperOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBWiperOn.TabIndex = 6;
            this.tPBWiperOn.TabStop = false;
            this.tPBWiperOn.ToolTip = "打开雨刷";
            this.tPBWiperOn.TransParentColor = System.Drawing.Color.Empty;
            this.tPBWiperOn.Click += new System.EventHandler(this.tPBWiperOn_Click);
            // 
            // tPBHotOff
            // 
            this.tPBHotOff.BColorDifferencre = ((byte)(0));
            this.tPBHotOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBHotOff.GColorDifference = ((byte)(0));
            this.tPBHotOff.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBHotOff.HotImage")));
            this.tPBHotOff.Image = ((System.Drawing.Image)(resources.GetObject("tPBHotOff.Image")));
            this.tPBHotOff.IsCarve = false;
            this.tPBHotOff.Location = new System.Drawing.Point(149, 43);
            this.tPBHotOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBHotOff.MouseDownImage")));
            this.tPBHotOff.Name = "tPBHotOff";
            this.tPBHotOff.RColorDifference = ((byte)(0));
            this.tPBHotOff.Size = new System.Drawing.Size(23, 23);
            this.tPBHotOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBHotOff.TabIndex = 5;
            this.tPBHotOff.TabStop = false;
            this.tPBHotOff.ToolTip = "关闭加热器";
            this.tPBHotOff.TransParentColor = System.Drawing.Color.Empty;
            this.tPBHotOff.Click += new System.EventHandler(this.tPBHotOff_Click);
            // 
            // tPBHotOn
            // 
            this.tPBHotOn.BColorDifferencre = ((byte)(0));
            this.tPBHotOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBHotOn.GColorDifference = ((byte)(0));
            this.tPBHotOn.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBHotOn.HotImage")));
            this.tPBHotOn.Image = ((System.Drawing.Image)(resources.GetObject("tPBHotOn.Image")));
            this.tPBHotOn.IsCarve = false;
            this.tPBHotOn.Location = new System.Drawing.Point(149, 14);
            this.tPBHotOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBHotOn.MouseDownImage")));
            this.tPBHotOn.Name = "tPBHotOn";
            this.tPBHotOn.RColorDifference = ((byte)(0));
            this.tPBHotOn.Size = new System.Drawing.Size(23, 23);
            this.tPBHotOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBHotOn.TabIndex = 4;
            this.tPBHotOn.TabStop = false;
            this.tPBHotOn.ToolTip = "打开加热器";
            this.tPBHotOn.TransParentColor = System.Drawing.Color.Empty;
            this.tPBHotOn.Click += new System.EventHandler(this.tPBHotOn_Click);
            // 
            // tPBLightOff
            // 
            this.tPBLightOff.BColorDifferencre = ((byte)(0));
            this.tPBLightOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLightOff.GColorDifference = ((byte)(0));
            this.tPBLightOff.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLightOff.HotImage")));
            this.tPBLightOff.Image = ((System.Drawing.Image)(resources.GetObject("tPBLightOff.Image")));
            this.tPBLightOff.IsCarve = false;
            this.tPBLightOff.Location = new System.Drawing.Point(62, 43);
            this.tPBLightOff.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLightOff.MouseDownImage")));
            this.tPBLightOff.Name = "tPBLightOff";
            this.tPBLightOff.RColorDifference = ((byte)(0));
            this.tPBLightOff.Size = new System.Drawing.Size(23, 23);
            this.tPBLightOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLightOff.TabIndex = 3;
            this.tPBLightOff.TabStop = false;
            this.tPBLightOff.ToolTip = "关灯";
            this.tPBLightOff.TransParentColor = System.Drawing.Color.Empty;
            this.tPBLightOff.Click += new System.EventHandler(this.tPBLightOff_Click);
            // 
            // tPBLightOn
            // 
            this.tPBLightOn.BColorDifferencre = ((byte)(0));
            this.tPBLightOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLightOn.GColorDifference = ((byte)(0));
            this.tPBLightOn.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLightOn.HotImage")));
            this.tPBLightOn.Image = ((System.Drawing.Image)(resources.GetObject("tPBLightOn.Image")));
            this.tPBLightOn.IsCarve = false;
            this.tPBLightOn.Location = new System.Drawing.Point(62, 14);
            this.tPBLightOn.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLightOn.MouseDownImage")));
            this.tPBLightOn.Name = "tPBLightOn";
            this.tPBLightOn.RColorDifference = ((byte)(0));
            this.tPBLightOn.Size = new System.Drawing.Size(23, 23);
            this.tPBLightOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLightOn.TabIndex = 2;
            this.tPBLightOn.TabStop = false;
            this.tPBLightOn.ToolTip = "开灯";
            this.tPBLightOn.TransParentColor = System.Drawing.Color.Empty;
            this.tPBLightOn.Click += new System.EventHandler(this.tPBLightOn_Click);
            // 
            // labelHelper
            // 
            this.labelHelper.AutoSize = true;
            this.labelHelper.Location = new System.Drawing.Point(3, 14);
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
            // tPBSmall
            // 
            this.tPBSmall.BColorDifferencre = ((byte)(0));
            this.tPBSmall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBSmall.GColorDifference = ((byte)(0));
            this.tPBSmall.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBSmall.HotImage")));
            this.tPBSmall.Image = ((System.Drawing.Image)(resources.GetObject("tPBSmall.Image")));
            this.tPBSmall.IsCarve = false;
            this.tPBSmall.Location = new System.Drawing.Point(145, 83);
            this.tPBSmall.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBSmall.MouseDownImage")));
            this.tPBSmall.Name = "tPBSmall";
            this.tPBSmall.RColorDifference = ((byte)(0));
            this.tPBSmall.Size = new System.Drawing.Size(26, 17);
            this.tPBSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBSmall.TabIndex = 63;
            this.tPBSmall.TabStop = false;
            this.tPBSmall.ToolTip = "";
            this.tPBSmall.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.tPBSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBSmall_MouseDown);
            this.tPBSmall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBSmall_MouseUp);
            // 
            // tPBLarge
            // 
            this.tPBLarge.BColorDifferencre = ((byte)(0));
            this.tPBLarge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLarge.GColorDifference = ((byte)(0));
            this.tPBLarge.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLarge.HotImage")));
            this.tPBLarge.Image = ((System.Drawing.Image)(resources.GetObject("tPBLarge.Image")));
            this.tPBLarge.IsCarve = false;
            this.tPBLarge.Location = new System.Drawing.Point(175, 83);
            this.tPBLarge.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLarge.MouseDownImage")));
            this.tPBLarge.Name = "tPBLarge";
            this.tPBLarge.RColorDifference = ((byte)(0));
            this.tPBLarge.Size = new System.Drawing.Size(26, 17);
            this.tPBLarge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLarge.TabIndex = 62;
            this.tPBLarge.TabStop = false;
            this.tPBLarge.ToolTip = "";
            this.tPBLarge.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.tPBLarge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBLarge_MouseDown);
            this.tPBLarge.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBLarge_MouseUp);
            // 
            // tPBFocusMin
            // 
            this.tPBFocusMin.BColorDifferencre = ((byte)(0));
            this.tPBFocusMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBFocusMin.GColorDifference = ((byte)(0));
            this.tPBFocusMin.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBFocusMin.HotImage")));
            this.tPBFocusMin.Image = ((System.Drawing.Image)(resources.GetObject("tPBFocusMin.Image")));
            this.tPBFocusMin.IsCarve = false;
            this.tPBFocusMin.Location = new System.Drawing.Point(145, 64);
            this.tPBFocusMin.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBFocusMin.MouseDownImage")));
            this.tPBFocusMin.Name = "tPBFocusMin";
            this.tPBFocusMin.RColorDifference = ((byte)(0));
            this.tPBFocusMin.Size = new System.Drawing.Size(26, 17);
            this.tPBFocusMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBFocusMin.TabIndex = 60;
            this.tPBFocusMin.TabStop = false;
            this.tPBFocusMin.ToolTip = "";
            this.tPBFocusMin.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.tPBFocusMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBFocusMin_MouseDown);
            this.tPBFocusMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBFocusMin_MouseUp);
            // 
            // tPBFocusAdd
            // 
            this.tPBFocusAdd.BColorDifferencre = ((byte)(0));
            this.tPBFocusAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBFocusAdd.GColorDifference = ((byte)(0));
            this.tPBFocusAdd.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBFocusAdd.HotImage")));
            this.tPBFocusAdd.Image = ((System.Drawing.Image)(resources.GetObject("tPBFocusAdd.Image")));
            this.tPBFocusAdd.IsCarve = false;
            this.tPBFocusAdd.Location = new System.Drawing.Point(175, 64);
            this.tPBFocusAdd.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBFocusAdd.MouseDownImage")));
            this.tPBFocusAdd.Name = "tPBFocusAdd";
            this.tPBFocusAdd.RColorDifference = ((byte)(0));
            this.tPBFocusAdd.Size = new System.Drawing.Size(26, 17);
            this.tPBFocusAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBFocusAdd.TabIndex = 59;
            this.tPBFocusAdd.TabStop = false;
            this.tPBFocusAdd.ToolTip = "";
            this.tPBFocusAdd.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.tPBFocusAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBFocusAdd_MouseDown);
            this.tPBFocusAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBFocusAdd_MouseUp);
            // 
            // tPBLightMin
            // 
            this.tPBLightMin.BColorDifferencre = ((byte)(0));
            this.tPBLightMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLightMin.GColorDifference = ((byte)(0));
            this.tPBLightMin.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLightMin.HotImage")));
            this.tPBLightMin.Image = ((System.Drawing.Image)(resources.GetObject("tPBLightMin.Image")));
            this.tPBLightMin.IsCarve = false;
            this.tPBLightMin.Location = new System.Drawing.Point(145, 45);
            this.tPBLightMin.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLightMin.MouseDownImage")));
            this.tPBLightMin.Name = "tPBLightMin";
            this.tPBLightMin.RColorDifference = ((byte)(0));
            this.tPBLightMin.Size = new System.Drawing.Size(26, 17);
            this.tPBLightMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLightMin.TabIndex = 57;
            this.tPBLightMin.TabStop = false;
            this.tPBLightMin.ToolTip = "";
            this.tPBLightMin.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.tPBLightMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBLightMin_MouseDown);
            this.tPBLightMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBLightMin_MouseUp);
            // 
            // tPBLightAdd
            // 
            this.tPBLightAdd.BColorDifferencre = ((byte)(0));
            this.tPBLightAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tPBLightAdd.GColorDifference = ((byte)(0));
            this.tPBLightAdd.HotImage = ((System.Drawing.Image)(resources.GetObject("tPBLightAdd.HotImage")));
            this.tPBLightAdd.Image = ((System.Drawing.Image)(resources.GetObject("tPBLightAdd.Image")));
            this.tPBLightAdd.IsCarve = false;
            this.tPBLightAdd.Location = new System.Drawing.Point(175, 45);
            this.tPBLightAdd.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("tPBLightAdd.MouseDownImage")));
            this.tPBLightAdd.Name = "tPBLightAdd";
            this.tPBLightAdd.RColorDifference = ((byte)(0));
            this.tPBLightAdd.Size = new System.Drawing.Size(26, 17);
            this.tPBLightAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.tPBLightAdd.TabIndex = 56;
            this.tPBLightAdd.TabStop = false;
            this.tPBLightAdd.ToolTip = "";
            this.tPBLightAdd.TransParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.tPBLightAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPBLightAdd_MouseDown);
            this.tPBLightAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tPBLightAdd_MouseUp);
            // 
            // ControlNavigationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(192)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.panelBackGround);
            this.Name = "ControlNavigationControl";
            this.Size = new System.Drawing.Size(228, 277);
            this.panelBackGround.ResumeLayout(false);
            this.panelBackGround.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBControlSpeedHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBAutoRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBControlBackGround)).EndInit();
            this.panelExtend.ResumeLayout(false);
            this.panelExtend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tPBAuxOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBAuxOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFanOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFanOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBWiperOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBWiperOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBHotOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBHotOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFocusMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBFocusAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPBLightAdd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBackGround;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBSmall;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLarge;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBFocusMin;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBFocusAdd;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLightMin;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLightAdd;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBAutoRun;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBRight;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBDown;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLeft;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBUp;
        private System.Windows.Forms.TrackBar tBSpeed;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBRequest;
        private System.Windows.Forms.ToolTip toolTip1;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBCancel;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLock;
        private System.Windows.Forms.Panel panelExtend;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBControlBackGround;
        private TransParentHotPictureBox.TransParentHotPictureBox transParentHotPictureBox2;
        private TransParentHotPictureBox.TransParentHotPictureBox transParentHotPictureBox5;
        private TransParentHotPictureBox.TransParentHotPictureBox transParentHotPictureBox3;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBBar;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBControlSpeedHelper;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelHelper;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLightOn;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBLightOff;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBHotOff;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBHotOn;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBWiperOff;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBWiperOn;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBFanOff;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBFanOn;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBAuxOff;
        private TransParentHotPictureBox.TransParentHotPictureBox tPBAuxOn;
    }
}
