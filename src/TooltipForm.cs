/*
 * Shows a singleton dialog after a file is saved. It displays the saved path, opens the file or
 * its folder in Explorer, can hand the file to a caller-supplied upload delegate, and, when the
 * "IsCatchPicture" setting is on, copies a .bmp/.jpg capture into a chosen directory under a
 * generated .jpg name. Callers read Instance, which sizes the form from the FileName it already
 * holds, then set FileName, which builds the generated name and NewPathString and decides whether
 * the upload controls show. Pressing OK writes the image settings through PropertyService and sets
 * VideoConfigService.ShowTooltipForm from the "don't show again" checkbox.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ICSharpCode.Core;
using TORTAVIA.ViewPlay;
using TORTAVIA.NetView.AddIn;
using System.Diagnostics; 
using System.IO; 

namespace SixteenVideo
{
	/// <summary>
	/// TORTAVIA.ViewPlay完成文件保存后提示框
	/// </summary>
	public class TooltipForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the timer created in InitializeComponent, so Dispose releases it along with the
		/// form.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Full path of the saved file. It stays empty until FileName is given a non-empty value,
        /// and null or empty assignments keep the previous path.
        /// </summary>
        private string m_FileName=string.Empty;
        private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBoxInfor;
		private System.Windows.Forms.CheckBox cBNotShowNextTime;
		private System.Windows.Forms.Label labelFileName;
		private System.Windows.Forms.Label labelFileSave;
		private System.Windows.Forms.Label labelDirectory;
		private System.Windows.Forms.Label labelOpenFile;
        private System.Windows.Forms.Button btnOpenForder;
		private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;        
        private GroupBox groupBoxImage;
        private CheckBox IsChangeImage;
        private Label label2;
        private Label label1;
        private Label labFileName;
        private Button btnHandwork;
        private Button btnOpenFileName;
        private Button btnPath;
        private Button btnWangOpneFile;
        private TextBox txtPath;
        private Timer timerChenge;//定声器
        private Button btUpdate;
        private Label lbUpdate;

        /// <summary>
        /// Created lazily on the first read of Instance and reused after that, so the path, the
        /// checkbox states and the folder text carry over from one showing to the next.
        /// </summary>
        private static TooltipForm m_Instance = null;//Instance

        /// <summary>
        /// Mirrors cBNotShowNextTime; btnOk_Click writes its negation to
        /// VideoConfigService.ShowTooltipForm.
        /// </summary>
        private bool m_IsNotShowNextTime = false;//选择不再提示
        /// <summary>
        /// Default message prefixes, replaced by the localized strings in InitLanguage; the error
        /// boxes append the failing path to them.
        /// </summary>
        private string filenotfound = "可能是申请视频不成功导至抓图失败,找不到指定文件:";
        private string foldernotfound = "指定的目录不存在:";
        /// <summary>
        /// Generated .jpg name built in the FileName setter. It is shown in labFileName and used as
        /// the copy target name in ChangeImageBmpToJpg.
        /// </summary>
        private string fileNametext="";//文件名称        

		/// <summary>
		/// Path the image buttons open. The FileName setter seeds it with the saved "Imagepath"
		/// plus fileNametext, and a successful copy replaces it with the real destination.
		/// </summary>
		public string NewPathString;
        /// <summary>
        /// 上传代理
        /// </summary>
        public delegate void DownloadedDelegate(string downloadPath);
        /// <summary>
        /// When non-null, it lets the upload button appear for non-image files, and StartAutoUpdate
        /// calls it.
        /// </summary>
        private DownloadedDelegate m_UserDelegate = null;

		private TooltipForm()
		{
			// InitLanguage must run after InitializeComponent because it writes into the controls
			// created there.
			InitializeComponent();
			InitLanguage();
			ResourceService.LanguageChanged += new EventHandler(ResourceService_LanguageChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// groupBoxImage sits at Y 221 inside a tab page only 219 high, so it stays out of view
		/// until Instance enlarges the tab control. btnCancel carries DialogResult.Cancel, so it
		/// closes a modal showing without saving any setting.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBoxInfor = new System.Windows.Forms.GroupBox();
			this.btUpdate = new System.Windows.Forms.Button();
			this.lbUpdate = new System.Windows.Forms.Label();
			this.btnOpenForder = new System.Windows.Forms.Button();
			this.labelDirectory = new System.Windows.Forms.Label();
			this.btnOpenFile = new System.Windows.Forms.Button();
			this.labelOpenFile = new System.Windows.Forms.Label();
			this.cBNotShowNextTime = new System.Windows.Forms.CheckBox();
			this.labelFileName = new System.Windows.Forms.Label();
			this.labelFileSave = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBoxImage = new System.Windows.Forms.GroupBox();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnPath = new System.Windows.Forms.Button();
			this.btnWangOpneFile = new System.Windows.Forms.Button();
			this.btnOpenFileName = new System.Windows.Forms.Button();
			this.labFileName = new System.Windows.Forms.Label();
			this.btnHandwork = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.IsChangeImage = new System.Windows.Forms.CheckBox();
			this.timerChenge = new System.Windows.Forms.Timer(this.components);
			this.groupBoxInfor.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxImage.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOk.Location = new System.Drawing.Point(179, 271);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(272, 271);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// groupBoxInfor
			// 
			this.groupBoxInfor.Controls.Add(this.btUpdate);
			this.groupBoxInfor.Controls.Add(this.lbUpdate);
			this.groupBoxInfor.Controls.Add(this.btnOpenForder);
			this.groupBoxInfor.Controls.Add(this.labelDirectory);
			this.groupBoxInfor.Controls.Add(this.btnOpenFile);
			this.groupBoxInfor.Controls.Add(this.labelOpenFile);
			this.groupBoxInfor.Location = new System.Drawing.Point(13, 86);
			this.groupBoxInfor.Name = "groupBoxInfor";
			this.groupBoxInfor.Size = new System.Drawing.Size(318, 119);
			this.groupBoxInfor.TabIndex = 2;
			this.groupBoxInfor.TabStop = false;
			this.groupBoxInfor.Text = "如何处理此文件?";
			// 
			// btUpdate
			// 
			this.btUpdate.Location = new System.Drawing.Point(237, 100);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(75, 23);
			this.btUpdate.TabIndex = 8;
			this.btUpdate.Text = "上传";
			this.btUpdate.UseVisualStyleBackColor = true;
			this.btUpdate.Visible = false;
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// lbUpdate
			// 
			this.lbUpdate.AutoSize = true;
			this.lbUpdate.Location = new System.Drawing.Point(37, 104);
			this.lbUpdate.Name = "lbUpdate";
			this.lbUpdate.Size = new System.Drawing.Size(77, 12);
			this.lbUpdate.TabIndex = 7;
			this.lbUpdate.Text = "上传视频文件";
			this.lbUpdate.Visible = false;
			// 
			// btnOpenForder
			// 
			this.btnOpenForder.Location = new System.Drawing.Point(238, 71);
			this.btnOpenForder.Name = "btnOpenForder";
			this.btnOpenForder.Size = new System.Drawing.Size(75, 23);
			this.btnOpenForder.TabIndex = 5;
			this.btnOpenForder.Text = "打开";
			this.btnOpenForder.UseVisualStyleBackColor = true;
			this.btnOpenForder.Click += new System.EventHandler(this.btnOpenForder_Click);
			// 
			// labelDirectory
			// 
			this.labelDirectory.AutoSize = true;
			this.labelDirectory.Location = new System.Drawing.Point(16, 76);
			this.labelDirectory.Name = "labelDirectory";
			this.labelDirectory.Size = new System.Drawing.Size(119, 12);
			this.labelDirectory.TabIndex = 1;
			this.labelDirectory.Text = "2、打开文件所在目录";
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.Location = new System.Drawing.Point(238, 35);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(75, 23);
			this.btnOpenFile.TabIndex = 6;
			this.btnOpenFile.Text = "打开";
			this.btnOpenFile.UseVisualStyleBackColor = true;
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			// 
			// labelOpenFile
			// 
			this.labelOpenFile.AutoSize = true;
			this.labelOpenFile.Location = new System.Drawing.Point(16, 35);
			this.labelOpenFile.Name = "labelOpenFile";
			this.labelOpenFile.Size = new System.Drawing.Size(71, 12);
			this.labelOpenFile.TabIndex = 0;
			this.labelOpenFile.Text = "1、打开文件";
			// 
			// cBNotShowNextTime
			// 
			this.cBNotShowNextTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cBNotShowNextTime.AutoSize = true;
			this.cBNotShowNextTime.Location = new System.Drawing.Point(19, 275);
			this.cBNotShowNextTime.Name = "cBNotShowNextTime";
			this.cBNotShowNextTime.Size = new System.Drawing.Size(84, 16);
			this.cBNotShowNextTime.TabIndex = 3;
			this.cBNotShowNextTime.Text = "下次不提示";
			this.cBNotShowNextTime.UseVisualStyleBackColor = true;
			this.cBNotShowNextTime.CheckedChanged += new System.EventHandler(this.cBShowNextTime_CheckedChanged);
			// 
			// labelFileName
			// 
			this.labelFileName.AutoEllipsis = true;
			this.labelFileName.Location = new System.Drawing.Point(16, 50);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.Size = new System.Drawing.Size(294, 23);
			this.labelFileName.TabIndex = 1;
			this.labelFileName.Text = "f";
			// 
			// labelFileSave
			// 
			this.labelFileSave.AutoSize = true;
			this.labelFileSave.Location = new System.Drawing.Point(11, 26);
			this.labelFileSave.Name = "labelFileSave";
			this.labelFileSave.Size = new System.Drawing.Size(89, 12);
			this.labelFileSave.TabIndex = 4;
			this.labelFileSave.Text = "文件已经保存为";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(9, 9);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(354, 245);
			this.tabControl1.TabIndex = 5;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBoxImage);
			this.tabPage1.Controls.Add(this.groupBoxInfor);
			this.tabPage1.Controls.Add(this.labelFileName);
			this.tabPage1.Controls.Add(this.labelFileSave);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(346, 219);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "信息";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBoxImage
			// 
			this.groupBoxImage.Controls.Add(this.txtPath);
			this.groupBoxImage.Controls.Add(this.btnPath);
			this.groupBoxImage.Controls.Add(this.btnWangOpneFile);
			this.groupBoxImage.Controls.Add(this.btnOpenFileName);
			this.groupBoxImage.Controls.Add(this.labFileName);
			this.groupBoxImage.Controls.Add(this.btnHandwork);
			this.groupBoxImage.Controls.Add(this.label2);
			this.groupBoxImage.Controls.Add(this.label1);
			this.groupBoxImage.Controls.Add(this.IsChangeImage);
			this.groupBoxImage.Location = new System.Drawing.Point(13, 221);
			this.groupBoxImage.Name = "groupBoxImage";
			this.groupBoxImage.Size = new System.Drawing.Size(318, 165);
			this.groupBoxImage.TabIndex = 5;
			this.groupBoxImage.TabStop = false;
			this.groupBoxImage.Text = "转换图片";
			// 
			// txtPath
			// 
			this.txtPath.Enabled = false;
			this.txtPath.Location = new System.Drawing.Point(96, 63);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(118, 21);
			this.txtPath.TabIndex = 5;
			this.txtPath.Text = "C:\\";
			// 
			// btnPath
			// 
			this.btnPath.Location = new System.Drawing.Point(237, 63);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(75, 23);
			this.btnPath.TabIndex = 4;
			this.btnPath.Text = "浏览";
			this.btnPath.UseVisualStyleBackColor = true;
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// btnWangOpneFile
			// 
			this.btnWangOpneFile.Location = new System.Drawing.Point(237, 136);
			this.btnWangOpneFile.Name = "btnWangOpneFile";
			this.btnWangOpneFile.Size = new System.Drawing.Size(75, 23);
			this.btnWangOpneFile.TabIndex = 4;
			this.btnWangOpneFile.Text = "打开目录";
			this.btnWangOpneFile.UseVisualStyleBackColor = true;
			this.btnWangOpneFile.Click += new System.EventHandler(this.btnWangOpneFile_Click);
			// 
			// btnOpenFileName
			// 
			this.btnOpenFileName.Location = new System.Drawing.Point(237, 99);
			this.btnOpenFileName.Name = "btnOpenFileName";
			this.btnOpenFileName.Size = new System.Drawing.Size(75, 23);
			this.btnOpenFileName.TabIndex = 4;
			this.btnOpenFileName.Text = "打开文件";
			this.btnOpenFileName.UseVisualStyleBackColor = true;
			this.btnOpenFileName.Click += new System.EventHandler(this.btnOpenFileName_Click);
			// 
			// labFileName
			// 
			this.labFileName.AutoSize = true;
			this.labFileName.Location = new System.Drawing.Point(75, 33);
			this.labFileName.Name = "labFileName";
			this.labFileName.Size = new System.Drawing.Size(221, 12);
			this.labFileName.TabIndex = 3;
			this.labFileName.Text = "C7772011083800000000000人民大街1.jpg";
			// 
			// btnHandwork
			// 
			this.btnHandwork.Location = new System.Drawing.Point(145, 102);
			this.btnHandwork.Name = "btnHandwork";
			this.btnHandwork.Size = new System.Drawing.Size(75, 23);
			this.btnHandwork.TabIndex = 2;
			this.btnHandwork.Text = "手动转换";
			this.btnHandwork.UseVisualStyleBackColor = true;
			this.btnHandwork.Click += new System.EventHandler(this.btnHandwork_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "转换后图片:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "转换图片目录:";
			// 
			// IsChangeImage
			// 
			this.IsChangeImage.AutoSize = true;
			this.IsChangeImage.Location = new System.Drawing.Point(12, 106);
			this.IsChangeImage.Name = "IsChangeImage";
			this.IsChangeImage.Size = new System.Drawing.Size(72, 16);
			this.IsChangeImage.TabIndex = 0;
			this.IsChangeImage.Text = "自动转换";
			this.IsChangeImage.UseVisualStyleBackColor = true;
			// 
			// timerChenge
			// 
			this.timerChenge.Interval = 3000;
			// 
			// TooltipForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(375, 298);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.cBNotShowNextTime);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TooltipForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "保存";
			this.groupBoxInfor.ResumeLayout(false);
			this.groupBoxInfor.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBoxImage.ResumeLayout(false);
			this.groupBoxImage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void ResourceService_LanguageChanged(object sender, EventArgs e)
		{
			this.InitLanguage();
		}

		/// <summary>
		/// Overwrites the designer's built-in texts with resource strings. It reruns on every
		/// language change, so the error prefixes follow the current language too.
		/// </summary>
		private void InitLanguage()
		{
			this.labelFileSave.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.FileSavedAs");
			this.groupBoxInfor.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.GroupBoxInfoText");
			this.labelOpenFile.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.LabelOpenFile");
			this.labelDirectory.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.LabelOpenDir");
            this.btnOpenFile.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.Open");
			// Both "open" buttons share one resource string.
			this.btnOpenForder.Text = this.btnOpenFile.Text;
			this.btnOk.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.Ok");
			this.btnCancel.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.Cancel");
			this.cBNotShowNextTime.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.Don'tHint");
			this.filenotfound = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.FileNotFound");
			this.foldernotfound = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.FolderNotExists");
            this.tabPage1.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.Information");

            this.groupBoxImage.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ChangeImage");
            this.label2.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ImageName");
            this.label1.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ImagePath");
            this.IsChangeImage.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.AutoChange");
            this.btnPath.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.Browse");
            this.btnHandwork.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ConvertByHand");
            this.btnOpenFileName.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.OpenFile");
            this.btnWangOpneFile.Text = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.OpenPath");
        }
        /// <summary>
        /// Instance
        /// </summary>
        public static TooltipForm Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new TooltipForm();
                }
                // Resizing is skipped until a file name has been set. It uses whatever FileName
                // held at this read, so a name set afterwards takes effect only on the next read
                // of Instance.
                if (m_Instance.FileName.Length > 0)
                {
                    // The extension runs from the last '.' to the end, e.g. "C:\v\rec.BMP" gives
                    // start 8, length 4, then ".bmp".
                    int iStartIndex = m_Instance.FileName.LastIndexOf(".");
                    int iLastIndex = m_Instance.FileName.Length;
                    string extension = m_Instance.FileName.Substring(iStartIndex, iLastIndex - iStartIndex).ToLower();

                    bool bIsCatchPic = PropertyService.Get<bool>("IsCatchPicture", false);
                    if (extension == ".bmp" || extension == ".jpg")
                    {
                        if (bIsCatchPic)
                        {
                            // Grows the tab control so the image group fits: 221 + 165 + 32 = 418
                            // for the tab control and 418 + 70 = 488 for the form height.
                            int iCurPosition = m_Instance.groupBoxImage.Location.Y + m_Instance.groupBoxImage.Height + 32;
                            m_Instance.Size = new Size(381, iCurPosition + 70);
                            m_Instance.tabControl1.Size = new Size(354, iCurPosition);
                        }
                        else
                        {
                            // The default 381×326 size leaves the image group hidden below the
                            // visible area.
                            m_Instance.Size = new Size(381, 326);
                            m_Instance.tabControl1.Size = new Size(354, 245);
                        }
                    }
                    else
                    {
                        m_Instance.Size = new Size(381, 326);
                        m_Instance.tabControl1.Size = new Size(354, 245);
                    }
                }

                return m_Instance;
            }
        }
        /// <summary>
        /// 不再提示
        /// </summary>
        public bool NotShowNextTime
        {
            get
            {
                return m_IsNotShowNextTime;
            }

            set
            {
                // Setting the checkbox raises cBShowNextTime_CheckedChanged, which writes the same
                // value back into m_IsNotShowNextTime.
                m_IsNotShowNextTime = value;

                cBNotShowNextTime.Checked = m_IsNotShowNextTime;

                bool bIsCatchPic = PropertyService.Get<bool>("IsCatchPicture", false);
                if (bIsCatchPic)
                {
                    // The saved "IsChangeImage" choice decides whether the convert and open-image
                    // buttons are usable; when it is off, the target folder text is also cleared.
                    IsChangeImage.Checked = PropertyService.Get<bool>("IsChangeImage", false);
                    if (IsChangeImage.Checked)
                    {
                        btnHandwork.Enabled = true;
                        btnOpenFileName.Enabled = true;
                        btnWangOpneFile.Enabled = true;
                    }
                    else
                    {
                        txtPath.Text = "";
                        btnHandwork.Enabled = false;
                        btnOpenFileName.Enabled = false;
                        btnWangOpneFile.Enabled = false;
                    }
                }
            }
        }

		/// <summary>
		/// 保存文件名
		/// </summary>
		public string FileName
		{
			get
			{
				return m_FileName;
			}

			set
			{
                if (value != null && value!="")
                {
                    // Requires a '[' in the value. Everything from the first '[' is dropped, then
                    // everything up to and including the last '.' of the rest. For example,
                    // "D:\v\x.y[z]" becomes "D:\v\x.y" and then "y".
                    string exs = value.Remove(value.IndexOf('[')).Remove(0, value.Remove(value.IndexOf('[')).LastIndexOf('.') + 1);                
                    //获取当前系统时间
                    DateTime dtNow = DateTime.Now;
                    string dtNowStr = dtNow.ToString("yyyyMMddHHmmss");
                    // The name is the "C777" prefix, a 14-digit yyyyMMddHHmmss timestamp, nine
                    // zeros, the extracted text, "1" and ".jpg".
                    fileNametext = "C777" + dtNowStr + "000000000" + exs + "1" + ".jpg";
                    m_FileName = value;
                }
               //默认图片名称                 
                this.labelFileName.Text = m_FileName;
                this.labFileName.Text = fileNametext; 
                this.txtPath.Text= PropertyService.Get<string>("Imagepath", "");
                this.NewPathString = PropertyService.Get<string>("Imagepath", "") + "\\" + fileNametext;

                // Upload controls show only when a delegate is set and the path contains neither
                // ".bmp" nor ".jpg". Contains matches anywhere in the path and is case-sensitive.
                if (this.m_UserDelegate != null)
                {
                    if (m_FileName.Contains(".bmp") || m_FileName.Contains(".jpg"))
                    {
                        this.lbUpdate.Visible = false;
                        this.btUpdate.Visible = false;
                    }
                    else
                    {
                        this.lbUpdate.Visible = true;
                        this.btUpdate.Visible = true;
                    }
                }
                else
                {
                    this.lbUpdate.Visible = false;
                    this.btUpdate.Visible = false;
                }
			}
		}

		/// <summary>
		/// 选择设置项事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cBShowNextTime_CheckedChanged(object sender, System.EventArgs e)
		{
			m_IsNotShowNextTime = cBNotShowNextTime.Checked;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
            // When capture is on, the dialog stays open while auto-convert is checked with no
            // folder; otherwise the choice and the folder are saved before closing.
            bool bIsCatchPic = PropertyService.Get<bool>("IsCatchPicture", false);
            if (bIsCatchPic)
            {
                if ((IsChangeImage.Checked == true && txtPath.Text == "") || txtPath.Text == null)
                {
                    MessageBox.Show(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.InputBrowseAddress"), ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Hint"));
                    return;
                }

                PropertyService.Set<bool>("IsChangeImage", IsChangeImage.Checked);
                PropertyService.Set<string>("Imagepath", txtPath.Text);

                VideoConfigService.ShowTooltipForm = !m_IsNotShowNextTime;

                // Assigning DialogResult closes a form that was opened with ShowDialog.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                VideoConfigService.ShowTooltipForm = !m_IsNotShowNextTime;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }            
		}

		private void btnOpenFile_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Opens the file with its associated program. Only Win32Exception is caught and
                // reported; other exception types propagate.
                Process.Start(m_FileName); 
            }
            catch(Win32Exception)//指定的文件可能有错，或者为null)     
            {           
                MessageService.ShowError(this.filenotfound + m_FileName);
            }
		}

		private void btnOpenForder_Click(object sender, System.EventArgs e)
		{
			try
			{
                // When the file exists, Explorer opens with it selected, e.g.
                // "/select,D:\v\a.mp4"; otherwise just the containing directory is opened.
                string argument = File.Exists(m_FileName) ? @"/select," + m_FileName : Path.GetDirectoryName(m_FileName); 
                Process.Start("explorer",argument); 
			}
			catch (Win32Exception)//指定的文件可能有错，或者为null) 
			{
				MessageService.ShowError(foldernotfound + System.IO.Path.GetDirectoryName(m_FileName));//Path.GetDirectoryName(m_FileName)返回除文件名以外的全路径
			}
		}

        //处理图片后缀为.bmp文件问题，复制.bmp文件为.jpg文件
        public void ChangeImageBmpToJpg()
        {                      
            // The bytes are copied unchanged; only the name ends in .jpg. File.Copy is called
            // without overwrite, so a second copy to the same folder before FileName changes hits
            // an existing target and shows the failure message.
            string strDestionPath=txtPath.Text + "\\" + fileNametext;
            try
            {
                System.IO.File.Copy(m_FileName, strDestionPath);
                // The open buttons are enabled only after a successful copy, and NewPathString now
                // points at the copy.
                this.btnOpenFileName.Enabled = true;
                this.btnWangOpneFile.Enabled = true;
                this.NewPathString = strDestionPath;
                MessageBox.Show(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ConvertImageSuccess"), ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
             }
             catch (Exception er)
             {
                 MessageBox.Show(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ConvertImageFailed") + er.Message, ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information);                 
             }
        }

        private void btnHandwork_Click(object sender, EventArgs e)
        {
            // A folder must be chosen before converting; otherwise the user is prompted and
            // nothing is copied.
            if (txtPath.Text == "" || txtPath.Text == null)
            {
                MessageBox.Show(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.SelectAddress"), ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ChangeImageBmpToJpg();    
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Choosing a folder also ticks auto-convert and enables manual conversion;
                // cancelling the browser leaves everything unchanged.
                string newPath = dialog.SelectedPath;
                txtPath.Text = newPath;
                btnHandwork.Enabled = true;
                IsChangeImage.Checked = true;         
            }
        }

        private void btnOpenFileName_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the converted image, or whatever NewPathString was seeded with if no copy
                // has succeeded yet.
                Process.Start(this.NewPathString);
            }
            catch (Win32Exception)//指定的文件可能有错，或者为null)     
            {
                MessageService.ShowError(this.filenotfound + this.NewPathString);                
            }
        }

        private void btnWangOpneFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Same Explorer selection rule as btnOpenForder_Click, applied to the converted
                // image path.
                string argument = File.Exists(this.NewPathString) ? @"/select," + this.NewPathString : Path.GetDirectoryName(this.NewPathString);
                Process.Start("explorer", argument);
            }
            catch (Win32Exception)//指定的文件可能有错，或者为null)     
            {
                MessageService.ShowError(foldernotfound + System.IO.Path.GetDirectoryName(NewPathString));//Path.GetDirectoryName(m_FileName)返回除文件名以外的全路径
            }
        }

        /// <summary>
        /// The setter shows the upload controls for any non-null delegate regardless of file type.
        /// Only the FileName setter hides them for images, so assign this before FileName for that
        /// rule to apply.
        /// </summary>
        public DownloadedDelegate UserDelegate
        {
            get
            {
                return this.m_UserDelegate;
            }
            set
            {
                if (value != null)
                {
                    this.lbUpdate.Visible = true;
                    this.btUpdate.Visible = true;
                }
                else
                {
                    this.lbUpdate.Visible = false;
                    this.btUpdate.Visible = false;
                }            
                this.m_UserDelegate = value;
            }
        }

        private void btUpdate_Click(object sender, EventArgs e)
        {
            // 开始上传
            StartAutoUpdate(this.m_FileName);
        }


        public void StartAutoUpdate(string fileMane)
        {
            // Invokes the delegate synchronously on the caller's thread, and only for an existing
            // file; a missing delegate or file shows the upload-failure message instead.
            if (this.m_UserDelegate != null && File.Exists(fileMane))
            {
                // 调用上传代理
                this.m_UserDelegate(fileMane);   
            }
            else
            {
                MessageService.ShowMessage(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.UploadFail"));
            }
        }
	}
}
