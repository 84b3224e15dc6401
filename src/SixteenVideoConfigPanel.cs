/*
 * A settings panel for a video view that edits four save folders (manual and alarm, picture and
 * recording), a few checkboxes and numeric values. Every public property reads or writes a control
 * directly, so the controls themselves hold the settings and there is no separate backing state.
 * The four path boxes share one Validating handler that rejects network paths and folders that do
 * not exist, and the browse buttons share one folder dialog. The constructor builds the controls,
 * wires the handlers, overwrites the designer texts with localized strings, then hides some
 * controls on local login.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.Utility;
using TORTAVIA.NetView.Module;
using ICSharpCode.Core;

namespace SixteenVideo
{
    /// <summary>
    /// The property getters convert spinner values from decimal to int by truncation. Assigning a
    /// value outside a spinner's Minimum/Maximum throws from NumericUpDown.Value.
    /// </summary>
    public class SixteenVideoConfigPanel : UserControl
    {
        /// <summary>
        /// Owns toolTip1 and the folder dialog, so disposing this container in Dispose releases
        /// both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gBInfo;
        private System.Windows.Forms.Label labelAlarmRecordPath;
        private System.Windows.Forms.Label labelAlarmPicPath;
        private System.Windows.Forms.Label labelManMadeRecordPath;
        private System.Windows.Forms.Label LabelManMadePicPath;
        private System.Windows.Forms.TextBox tbAlarmRecordPath;
        private System.Windows.Forms.TextBox tbAlarmPicPath;
        private System.Windows.Forms.TextBox tbManualRecordPath;
        private System.Windows.Forms.TextBox tbManualPicPath;
        private System.Windows.Forms.Button btnManualPic;
        private System.Windows.Forms.Button btnAlarmRecord;
        private System.Windows.Forms.Button btnManualRecord;
        private System.Windows.Forms.Button btnAlarmPic;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbNotShowTooltipForm;
        private System.Windows.Forms.Label lbPictureTimerInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbRecordDivision;
        private System.Windows.Forms.Panel plRecordDivision;
        private System.Windows.Forms.NumericUpDown nupTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown mtbSpace;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.CheckBox checkDisablePseudoMagnify;
        private System.Windows.Forms.CheckBox cbEncoderUrl;
        /// <summary>
        /// One dialog is shared by all four browse buttons. Its SelectedPath carries over between
        /// clicks, so a button whose box holds no existing folder opens where the last browse
        /// ended.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fbd;

        /// <summary>
        /// Runs once per type, before any instance exists, so the string lookups in InitLanguage
        /// can resolve the "TORTAVIA.NetView.AddIn.SixteenVideo.Config.*" keys.
        /// </summary>
        static SixteenVideoConfigPanel()
        {
            ResourceService.RegisterStrings("SixteenVideo.StringResources", typeof(VideoViewContent).Assembly);
        }
		
        public SixteenVideoConfigPanel()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // The dialog is created here rather than by the designer. Adding it to components ties
            // its disposal to this control.
            fbd = new System.Windows.Forms.FolderBrowserDialog();
            components.Add(fbd);
            fbd.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // The first browse opens in the user's config directory unless the edited box already
            // names an existing folder.
            fbd.SelectedPath = ModuleManager.Instance.Context.User.PropertyService.ConfigDirectory;             
            fbd.ShowNewFolderButton = true;
            // All four boxes use the same handler. It tells them apart by their Location.Y, so
            // these boxes must keep distinct rows.
            tbManualPicPath.Validating += new System.ComponentModel.CancelEventHandler(tbPathInput_Validating);
            tbManualRecordPath.Validating += new System.ComponentModel.CancelEventHandler(tbPathInput_Validating);
            tbAlarmPicPath.Validating += new System.ComponentModel.CancelEventHandler(tbPathInput_Validating);
            tbAlarmRecordPath.Validating += new System.ComponentModel.CancelEventHandler(tbPathInput_Validating);
            // Must follow InitializeComponent, because it replaces the texts the designer has just
            // assigned.
            InitLanguage();
            // On local login the record-division checkbox and panel, the serial-port label and
            // spinner, and the magnify checkbox are hidden. Their properties still read and write
            // the hidden controls.
            if (ModuleManager.Instance.IsLocalLogin)
            {
                cbRecordDivision.Visible = false;
                plRecordDivision.Visible = false;
                label6.Visible = false; numPort.Visible = false;
                checkDisablePseudoMagnify.Visible = false;
            }
        }

        #region Designer

        /// <summary>
        /// components is null only if InitializeComponent never ran. Otherwise this disposes the
        /// tooltip and folder dialog with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The captions set here are overwritten in InitLanguage, and
        /// the spinner limits set here decide which values the properties below accept.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gBInfo = new System.Windows.Forms.GroupBox();
            this.btnAlarmPic = new System.Windows.Forms.Button();
            this.btnManualPic = new System.Windows.Forms.Button();
            this.btnAlarmRecord = new System.Windows.Forms.Button();
            this.btnManualRecord = new System.Windows.Forms.Button();
            this.tbAlarmRecordPath = new System.Windows.Forms.TextBox();
            this.tbAlarmPicPath = new System.Windows.Forms.TextBox();
            this.tbManualRecordPath = new System.Windows.Forms.TextBox();
            this.tbManualPicPath = new System.Windows.Forms.TextBox();
            this.labelAlarmRecordPath = new System.Windows.Forms.Label();
            this.labelAlarmPicPath = new System.Windows.Forms.Label();
            this.labelManMadeRecordPath = new System.Windows.Forms.Label();
            this.LabelManMadePicPath = new System.Windows.Forms.Label();
            this.cbNotShowTooltipForm = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbRecordDivision = new System.Windows.Forms.CheckBox();
            this.lbPictureTimerInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.plRecordDivision = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mtbSpace = new System.Windows.Forms.NumericUpDown();
            this.nupTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cbEncoderUrl = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.checkDisablePseudoMagnify = new System.Windows.Forms.CheckBox();
            this.gBInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.plRecordDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtbSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // gBInfo
            // 
            this.gBInfo.Controls.Add(this.btnAlarmPic);
            this.gBInfo.Controls.Add(this.btnManualPic);
            this.gBInfo.Controls.Add(this.btnAlarmRecord);
            this.gBInfo.Controls.Add(this.btnManualRecord);
            this.gBInfo.Controls.Add(this.tbAlarmRecordPath);
            this.gBInfo.Controls.Add(this.tbAlarmPicPath);
            this.gBInfo.Controls.Add(this.tbManualRecordPath);
            this.gBInfo.Controls.Add(this.tbManualPicPath);
            this.gBInfo.Controls.Add(this.labelAlarmRecordPath);
            this.gBInfo.Controls.Add(this.labelAlarmPicPath);
            this.gBInfo.Controls.Add(this.labelManMadeRecordPath);
            this.gBInfo.Controls.Add(this.LabelManMadePicPath);
            this.gBInfo.Location = new System.Drawing.Point(8, 0);
            this.gBInfo.Name = "gBInfo";
            this.gBInfo.Size = new System.Drawing.Size(335, 120);
            this.gBInfo.TabIndex = 0;
            this.gBInfo.TabStop = false;
            this.gBInfo.Text = "保存路径";
            // 
            // btnAlarmPic
            // 
            this.btnAlarmPic.Location = new System.Drawing.Point(295, 70);
            this.btnAlarmPic.Name = "btnAlarmPic";
            this.btnAlarmPic.Size = new System.Drawing.Size(31, 20);
            this.btnAlarmPic.TabIndex = 12;
            this.btnAlarmPic.Text = "...";
            this.btnAlarmPic.UseVisualStyleBackColor = true;
            this.btnAlarmPic.Click += new System.EventHandler(this.btnAlarmPic_Click);
            // 
            // btnManualPic
            // 
            this.btnManualPic.Location = new System.Drawing.Point(294, 14);
            this.btnManualPic.Name = "btnManualPic";
            this.btnManualPic.Size = new System.Drawing.Size(32, 20);
            this.btnManualPic.TabIndex = 11;
            this.btnManualPic.Text = "...";
            this.btnManualPic.UseVisualStyleBackColor = true;
            this.btnManualPic.Click += new System.EventHandler(this.btnManualPic_Click);
            // 
            // btnAlarmRecord
            // 
            this.btnAlarmRecord.Location = new System.Drawing.Point(295, 97);
            this.btnAlarmRecord.Name = "btnAlarmRecord";
            this.btnAlarmRecord.Size = new System.Drawing.Size(31, 20);
            this.btnAlarmRecord.TabIndex = 10;
            this.btnAlarmRecord.Text = "...";
            this.btnAlarmRecord.UseVisualStyleBackColor = true;
            this.btnAlarmRecord.Click += new System.EventHandler(this.btnAlarmRecord_Click);
            // 
            // btnManualRecord
            // 
            this.btnManualRecord.Location = new System.Drawing.Point(294, 42);
            this.btnManualRecord.Name = "btnManualRecord";
            this.btnManualRecord.Size = new System.Drawing.Size(32, 20);
            this.btnManualRecord.TabIndex = 8;
            this.btnManualRecord.Text = "...";
            this.btnManualRecord.UseVisualStyleBackColor = true;
            this.btnManualRecord.Click += new System.EventHandler(this.btnManualRecord_Click);
            // 
            // tbAlarmRecordPath
            // 
            this.tbAlarmRecordPath.Location = new System.Drawing.Point(71, 96);
            this.tbAlarmRecordPath.Name = "tbAlarmRecordPath";
            this.tbAlarmRecordPath.Size = new System.Drawing.Size(216, 21);
            this.tbAlarmRecordPath.TabIndex = 7;
            // 
            // tbAlarmPicPath
            // 
            this.tbAlarmPicPath.Location = new System.Drawing.Point(71, 69);
            this.tbAlarmPicPath.Name = "tbAlarmPicPath";
            this.tbAlarmPicPath.Size = new System.Drawing.Size(216, 21);
            this.tbAlarmPicPath.TabIndex = 6;
            // 
            // tbManualRecordPath
            // 
            this.tbManualRecordPath.Location = new System.Drawing.Point(71, 42);
            this.tbManualRecordPath.Name = "tbManualRecordPath";
            this.tbManualRecordPath.Size = new System.Drawing.Size(216, 21);
            this.tbManualRecordPath.TabIndex = 5;
            // 
            // tbManualPicPath
            // 
            this.tbManualPicPath.Location = new System.Drawing.Point(71, 15);
            this.tbManualPicPath.Name = "tbManualPicPath";
            this.tbManualPicPath.Size = new System.Drawing.Size(216, 21);
            this.tbManualPicPath.TabIndex = 4;
            // 
            // labelAlarmRecordPath
            // 
            this.labelAlarmRecordPath.AutoSize = true;
            this.labelAlarmRecordPath.Location = new System.Drawing.Point(6, 100);
            this.labelAlarmRecordPath.Name = "labelAlarmRecordPath";
            this.labelAlarmRecordPath.Size = new System.Drawing.Size(59, 12);
            this.labelAlarmRecordPath.TabIndex = 3;
            this.labelAlarmRecordPath.Text = "告警录像:";
            // 
            // labelAlarmPicPath
            // 
            this.labelAlarmPicPath.AutoSize = true;
            this.labelAlarmPicPath.Location = new System.Drawing.Point(6, 73);
            this.labelAlarmPicPath.Name = "labelAlarmPicPath";
            this.labelAlarmPicPath.Size = new System.Drawing.Size(59, 12);
            this.labelAlarmPicPath.TabIndex = 2;
            this.labelAlarmPicPath.Text = "告警抓图:";
            // 
            // labelManMadeRecordPath
            // 
            this.labelManMadeRecordPath.AutoSize = true;
            this.labelManMadeRecordPath.Location = new System.Drawing.Point(6, 47);
            this.labelManMadeRecordPath.Name = "labelManMadeRecordPath";
            this.labelManMadeRecordPath.Size = new System.Drawing.Size(59, 12);
            this.labelManMadeRecordPath.TabIndex = 1;
            this.labelManMadeRecordPath.Text = "手动录像:";
            // 
            // LabelManMadePicPath
            // 
            this.LabelManMadePicPath.AutoSize = true;
            this.LabelManMadePicPath.Location = new System.Drawing.Point(6, 20);
            this.LabelManMadePicPath.Name = "LabelManMadePicPath";
            this.LabelManMadePicPath.Size = new System.Drawing.Size(59, 12);
            this.LabelManMadePicPath.TabIndex = 0;
            this.LabelManMadePicPath.Text = "手动抓图:";
            // 
            // cbNotShowTooltipForm
            // 
            this.cbNotShowTooltipForm.AutoSize = true;
            this.cbNotShowTooltipForm.Location = new System.Drawing.Point(12, 15);
            this.cbNotShowTooltipForm.Name = "cbNotShowTooltipForm";
            this.cbNotShowTooltipForm.Size = new System.Drawing.Size(174, 16);
            this.cbNotShowTooltipForm.TabIndex = 1;
            this.cbNotShowTooltipForm.Text = "不再显示抓图/录像提示窗口";
            this.cbNotShowTooltipForm.UseVisualStyleBackColor = true;
            // 
            // cbRecordDivision
            // 
            this.cbRecordDivision.AutoSize = true;
            this.cbRecordDivision.Checked = true;
            this.cbRecordDivision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRecordDivision.Location = new System.Drawing.Point(16, 91);
            this.cbRecordDivision.Name = "cbRecordDivision";
            this.cbRecordDivision.Size = new System.Drawing.Size(72, 16);
            this.cbRecordDivision.TabIndex = 5;
            this.cbRecordDivision.Text = "分段录像";
            this.cbRecordDivision.UseVisualStyleBackColor = true;
            this.cbRecordDivision.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lbPictureTimerInterval
            // 
            this.lbPictureTimerInterval.AutoSize = true;
            this.lbPictureTimerInterval.Location = new System.Drawing.Point(11, 41);
            this.lbPictureTimerInterval.Name = "lbPictureTimerInterval";
            this.lbPictureTimerInterval.Size = new System.Drawing.Size(143, 12);
            this.lbPictureTimerInterval.TabIndex = 1;
            this.lbPictureTimerInterval.Text = "定时抓图时间间隔（秒）:";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(181, 37);
            this.numInterval.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(78, 21);
            this.numInterval.TabIndex = 2;
            this.numInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plRecordDivision);
            this.groupBox1.Controls.Add(this.cbRecordDivision);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbEncoderUrl);
            this.groupBox1.Controls.Add(this.cbNotShowTooltipForm);
            this.groupBox1.Controls.Add(this.lbPictureTimerInterval);
            this.groupBox1.Controls.Add(this.numInterval);
            this.groupBox1.Location = new System.Drawing.Point(8, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 184);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "其它";
            // 
            // plRecordDivision
            // 
            this.plRecordDivision.Controls.Add(this.label5);
            this.plRecordDivision.Controls.Add(this.label3);
            this.plRecordDivision.Controls.Add(this.mtbSpace);
            this.plRecordDivision.Controls.Add(this.nupTime);
            this.plRecordDivision.Controls.Add(this.label4);
            this.plRecordDivision.Controls.Add(this.label2);
            this.plRecordDivision.Location = new System.Drawing.Point(6, 113);
            this.plRecordDivision.Name = "plRecordDivision";
            this.plRecordDivision.Size = new System.Drawing.Size(320, 64);
            this.plRecordDivision.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(175, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "兆将覆盖保存";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(174, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "分钟将分段保存";
            // 
            // mtbSpace
            // 
            this.mtbSpace.Location = new System.Drawing.Point(119, 36);
            this.mtbSpace.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.mtbSpace.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mtbSpace.Name = "mtbSpace";
            this.mtbSpace.Size = new System.Drawing.Size(53, 21);
            this.mtbSpace.TabIndex = 1;
            this.mtbSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtbSpace.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nupTime
            // 
            this.nupTime.Location = new System.Drawing.Point(120, 6);
            this.nupTime.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.nupTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupTime.Name = "nupTime";
            this.nupTime.Size = new System.Drawing.Size(53, 21);
            this.nupTime.TabIndex = 1;
            this.nupTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "剩余空间小于";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "录像时间大于";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(181, 64);
            this.numericUpDown1.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown1.TabIndex = 4;
            this.numericUpDown1.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "翻页时间(秒):";
            // 
            // cbEncoderUrl
            // 
            this.cbEncoderUrl.AutoSize = true;
            this.cbEncoderUrl.Location = new System.Drawing.Point(183, 15);
            this.cbEncoderUrl.Name = "cbEncoderUrl";
            this.cbEncoderUrl.Size = new System.Drawing.Size(108, 16);
            this.cbEncoderUrl.TabIndex = 1;
            this.cbEncoderUrl.Text = "不显示解码地址";
            this.cbEncoderUrl.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 312);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "透明通道串口:";
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(134, 310);
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(54, 21);
            this.numPort.TabIndex = 5;
            this.numPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkDisablePseudoMagnify
            // 
            this.checkDisablePseudoMagnify.AutoSize = true;
            this.checkDisablePseudoMagnify.Location = new System.Drawing.Point(191, 311);
            this.checkDisablePseudoMagnify.Name = "checkDisablePseudoMagnify";
            this.checkDisablePseudoMagnify.Size = new System.Drawing.Size(96, 16);
            this.checkDisablePseudoMagnify.TabIndex = 6;
            this.checkDisablePseudoMagnify.Text = "启用电子放大";
            this.checkDisablePseudoMagnify.UseVisualStyleBackColor = true;
            // 
            // SixteenVideoConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkDisablePseudoMagnify);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gBInfo);
            this.Name = "SixteenVideoConfigPanel";
            this.Size = new System.Drawing.Size(349, 338);
            this.gBInfo.ResumeLayout(false);
            this.gBInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plRecordDivision.ResumeLayout(false);
            this.plRecordDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtbSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Each caption comes from the resource table registered in the static constructor. The two
        /// interval labels get a trailing ":" appended here, so their resource strings must not
        /// include one.
        /// </summary>
        private void InitLanguage()
        {
            gBInfo.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.SavePath");
            LabelManMadePicPath.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadePicture");
            labelManMadeRecordPath.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadeRecord");
            labelAlarmPicPath.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.AlarmPic");
            labelAlarmRecordPath.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.AlarmRecord");
            cbNotShowTooltipForm.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.Don'tShowHintForm");            
            lbPictureTimerInterval.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.TimingCaptureInterval") + ":";
            label1.Text= ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.PageTime")+":";
            cbEncoderUrl.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.Don'tShowDecoderAddress");
            cbRecordDivision.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.SectionVideo");
            label2.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.VideoTime");
            label3.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.WillSavebyBlock");
            label4.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.FreeSpace");
            label5.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.WillCover");
            label6.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.TransparantChannelSerial");
            checkDisablePseudoMagnify.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ElectronicAmplification");
            groupBox1.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.Other");
        }
        
        #region Property
        /// <summary>
        /// The setter assigns only when the text differs. Setting a path in code does not raise
        /// Validating, which runs only when focus leaves the box, so such a value is not checked
        /// for existence.
        /// </summary>
        public string ManualPictureSavePath
        {
            get
            {
                return tbManualPicPath.Text;
            }
            internal set
            {
                if (tbManualPicPath.Text != value)
                {
                    tbManualPicPath.Text = value;
                }
            }
        }
        
        public string ManualRecordSavePath
        {
            get
            {
                return tbManualRecordPath.Text;
            }
            internal set
            {
                if (tbManualRecordPath.Text != value)
                {
                    tbManualRecordPath.Text = value;
                }
            }
        }
        
        public string AlarmPictureSavePath
        {
            get
            {
                return tbAlarmPicPath.Text;
            }
            internal set
            {
                if (tbAlarmPicPath.Text != value)
                {
                    tbAlarmPicPath.Text = value;
                }
            }
        }
        
        public string AlarmRecordSavepath
        {
            get
            {
                return tbAlarmRecordPath.Text;
            }
            internal set
            {
                if (tbAlarmRecordPath.Text != value)
                {
                    tbAlarmRecordPath.Text = value;
                }
            }
        }
        
        /// <summary>
        /// The setter skips the assignment when the state already matches, so CheckedChanged-style
        /// events do not fire for a no-op.
        /// </summary>
        public bool NotShowTooltipForm
        {
            get
            {
                return cbNotShowTooltipForm.Checked;
            }
            set
            {
                if (cbNotShowTooltipForm.Checked != value)
                {
                    cbNotShowTooltipForm.Checked = value;
                }
            }
        }
        
        /// <summary>
        /// Range is 1 to 100000000. The setter compares before assigning, so an equal value is a
        /// no-op. Assigning 0 throws ArgumentOutOfRangeException.
        /// </summary>
        public int CatchPictureTimerInterval
        {
            get
            {
                return (int)numInterval.Value;
            }
            set
            {
                if ((int)numInterval.Value != value)
                {
                    numInterval.Value = value;
                }
            }
        }

        /// <summary>
        /// numericUpDown1 has a minimum of 10, so assigning 5 throws. Unlike the setters above,
        /// this one assigns without comparing first.
        /// </summary>
        public int FlipTime
        {
            get
            {
                return (int)numericUpDown1.Value;
            }
            set
            {
                numericUpDown1.Value = value;
            }
        }

        /// <summary>
        /// Setting this raises CheckedChanged when the state changes, and checkBox1_CheckedChanged
        /// then enables or disables the division panel to match.
        /// </summary>
        public bool RecordDivision
        {
            get
            {
                return cbRecordDivision.Checked;
            }
            set
            {
                cbRecordDivision.Checked = value;
            }
        }

        /// <summary>
        /// Range is 1 to 99999. The panel label pairs this spinner with a minutes threshold.
        /// </summary>
        public int DivisionRecordTime
        {
            get
            {
                return (int)nupTime.Value;
            }
            set
            {
                nupTime.Value = value;
            }
        }

        /// <summary>
        /// Range is 1 to 99999. The panel label pairs this spinner with a free-space threshold in
        /// megabytes.
        /// </summary>
        public int DivisionRecordSpace
        {
            get
            {
                return (int)mtbSpace.Value;
            }
            set
            {
                mtbSpace.Value = value;
            }
        }

        /// <summary>
        /// No Maximum is set in the designer, so the NumericUpDown default of 100 applies and the
        /// accepted range is 1 to 100.
        /// </summary>
        public int SerialPort
        {
            get
            {
                return (int)numPort.Value;
            }
            set
            {
                numPort.Value = value;
            }
        }

        /// <summary>
        /// Returns checkDisablePseudoMagnify.Checked unchanged, with no inversion, so a checked box
        /// yields true.
        /// </summary>
        public bool EnablePseudoMagnify
        {
            get
            {
                return checkDisablePseudoMagnify.Checked;
            }
            set
            {
                checkDisablePseudoMagnify.Checked = value;
            }
        }

        /// <summary>
        /// Mirrors cbEncoderUrl.Checked directly in both directions.
        /// </summary>
        public bool EncoderUrl
        {
            get
            {
                return cbEncoderUrl.Checked;
            }
            set
            {
                cbEncoderUrl.Checked = value;
            }
        }

        #endregion

        #region event

        /// <summary>
        /// Setting e.Cancel keeps focus in the box until the input is fixed. A valid, non-empty
        /// path becomes the box's tooltip, and an empty one clears it.
        /// </summary>
        private void tbPathInput_Validating(object sender,System.ComponentModel.CancelEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            string path = textbox.Text;
            // Whitespace-only input counts as empty and is accepted. The box text itself is left
            // untrimmed.
            if (path.Trim() != String.Empty)
            {
                // A UNC path such as \\host\share is rejected here, before any existence check
                // touches the network.
                if (path.StartsWith(@"\\")==true)
                {
                    MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.NetURLNotAllowed"));
                    e.Cancel = true;
                    return;
                }

                // Checks the untrimmed text, so the result can differ from the trimmed path that
                // the browse buttons test.
                if (System.IO.Directory.Exists(path) == false)
                {
                    string errorMessage = string.Empty;
                    // Example: the manual picture box sits at Y=15 and the alarm record box at
                    // Y=96, so their rows pick different prefixes. If no row matches, the prefix
                    // stays empty and only the not-exist text is shown.
                    if (textbox.Location.Y == tbManualPicPath.Location.Y)
                    {
                        errorMessage = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadePicture");
                    }
                    else if (textbox.Location.Y == tbManualRecordPath.Location.Y)
                    {
                        errorMessage = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadeRecord");
                    }
                    else if (textbox.Location.Y == tbAlarmPicPath.Location.Y)
                    {
                        errorMessage = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.AlarmPic");
                    }
                    else if (textbox.Location.Y == tbAlarmRecordPath.Location.Y)
                    {
                        errorMessage = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.AlarmRecord");
                    }
                    MessageService.ShowError(errorMessage + ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.PathNotExist"));
                    e.Cancel = true;
                    return;
                }
                // The tooltip shows the whole path, which can be wider than the 216-pixel box.
                toolTip1.SetToolTip(textbox, textbox.Text);
            }
            else
            {
                toolTip1.SetToolTip(textbox, "");
            }
        }

        /// <summary>
        /// Opens at the box's trimmed folder when it exists, and writes the chosen folder back on
        /// OK. Cancel leaves the box unchanged, and the new text is validated only when focus later
        /// leaves the box.
        /// </summary>
        private void btnManualPic_Click(object sender, EventArgs e)
        {
            fbd.Description = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadePictureForder");
            if (this.tbManualPicPath.Text != "" && System.IO.Directory.Exists(this.tbManualPicPath.Text.Trim()))
            {
                fbd.SelectedPath = this.tbManualPicPath.Text.Trim();
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbManualPicPath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as btnManualPic_Click, for the manual recording box and its own dialog
        /// description.
        /// </summary>
        private void btnManualRecord_Click(object sender, EventArgs e)
        {
            fbd.Description = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadeRecordForder");
            if (this.tbManualRecordPath.Text != "" && System.IO.Directory.Exists(this.tbManualRecordPath.Text.Trim()))
            {
                fbd.SelectedPath = this.tbManualRecordPath.Text.Trim();
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbManualRecordPath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as btnManualPic_Click, for the alarm picture box.
        /// </summary>
        private void btnAlarmPic_Click(object sender, EventArgs e)
        {
            fbd.Description = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.AlarmPictureForder");
            if (this.tbAlarmPicPath.Text != "" && System.IO.Directory.Exists(this.tbAlarmPicPath.Text.Trim()))
            {
                fbd.SelectedPath = this.tbAlarmPicPath.Text.Trim();
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbAlarmPicPath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as btnManualPic_Click, for the alarm recording box.
        /// </summary>
        private void btnAlarmRecord_Click(object sender, EventArgs e)
        {
            fbd.Description = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Config.AlarmRecordForder");
            if (this.tbAlarmRecordPath.Text != "" && System.IO.Directory.Exists(this.tbAlarmRecordPath.Text.Trim()))
            {
                fbd.SelectedPath = this.tbAlarmRecordPath.Text.Trim();
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbAlarmRecordPath.Text = fbd.SelectedPath;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the division settings usable only while division is checked. The designer sets
        /// Checked before attaching this handler, and the panel starts enabled, so both begin in
        /// agreement.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            plRecordDivision.Enabled = cbRecordDivision.Checked;
        }
	}
}
