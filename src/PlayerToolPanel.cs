/*
 * A toolbar control for a multi-window video view. It ties layout buttons to layout engines,
 * checks the view group once a second to refresh the buttons, and passes clicks on to the
 * workbench, to the view group's manager and to the selected player. The constructor builds the
 * designer controls, swaps the tooltips for localized strings, starts a one-second timer and tags
 * each layout button with its engine. On each tick UpdateToolBar reads the shared
 * VideoViewContent.Instance view group and chooses which buttons to show: the normal or the wide
 * layout set, full screen or exit, and the record, capture and page buttons. The record click
 * stores the output file for the selected item in m_RecordFiles, so the stop click can later
 * report that same file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.UI; 

using ICSharpCode.Core;
using ResourceService = ICSharpCode.Core.ResourceService;
using Control = System.Windows.Forms.Control;
using ICSharpCode.SharpDevelop.Gui;
using System.Collections.Generic;
using TORTAVIA.ViewPlay;


namespace SixteenVideo
{
	/// <summary>
	/// The panel keeps two button lists, NormalBts and WideBts, and m_RecordFiles; the timer ticks
	/// and the click handlers all rely on them.
	/// </summary>
	public class PlayerToolPanel : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Disposed in Dispose(bool) only when not null; m_Timer is created in the constructor and
        /// is not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both FullScreen and Back sit at point (735, 5), and UpdateToolBar always makes their
        /// Visible values opposite, so they share one spot on the toolbar.
        /// </summary>
        private TransParentHotPictureBox.TransParentHotPictureBox FullScreen;
        private TransParentHotPictureBox.TransParentHotPictureBox Back;
        private System.Windows.Forms.Panel Panel1;
        private TransParentHotPictureBox.TransParentHotPictureBox SixWindows;
        private TransParentHotPictureBox.TransParentHotPictureBox OneWindow;
        private TransParentHotPictureBox.TransParentHotPictureBox SixteenWindows;
        private TransParentHotPictureBox.TransParentHotPictureBox NineWindows;
        private TransParentHotPictureBox.TransParentHotPictureBox EightWindows;
        private TransParentHotPictureBox.TransParentHotPictureBox FourWindows;
        private TransParentHotPictureBox.TransParentHotPictureBox WideSeven;
        private TransParentHotPictureBox.TransParentHotPictureBox WideNine;
        private TransParentHotPictureBox.TransParentHotPictureBox WideFifteen;
        private TransParentHotPictureBox.TransParentHotPictureBox WideThree;
        private TransParentHotPictureBox.TransParentHotPictureBox WideTwelve;
        private TransParentHotPictureBox.TransParentHotPictureBox WideFour;
        private TransParentHotPictureBox.TransParentHotPictureBox WideSix;
        /// <summary>
        /// TPPageUp and TPPageDown are shown only while the manager reports IsFliping, and they are
        /// disabled while IsAutoFlip is true.
        /// </summary>
        private TransParentHotPictureBox.TransParentHotPictureBox TPPageUp;
        private TransParentHotPictureBox.TransParentHotPictureBox TPPageDown;
        /// <summary>
        /// TPNotAuto toggles automatic flipping; UpdateToolBar changes its four images to match the
        /// current IsAutoFlip state.
        /// </summary>
        private TransParentHotPictureBox.TransParentHotPictureBox TPNotAuto;
        private TransParentHotPictureBox.TransParentHotPictureBox Menu;
        /// <summary>
        /// Opens the volume control via SetVolume.Instance.
        /// </summary>
        private TransParentHotPictureBox.TransParentHotPictureBox transParentHotPictureBox1;
        private TransParentHotPictureBox.TransParentHotPictureBox CaptureBt;
        private TransParentHotPictureBox.TransParentHotPictureBox StopRecordBt;
        private TransParentHotPictureBox.TransParentHotPictureBox RecordBt;
        /// <summary>
        /// Kept hidden; UpdateToolBar loads the resource images stored under this control's name
        /// and puts them on TPNotAuto while auto-flip is on.
        /// </summary>
        private TransParentHotPictureBox.TransParentHotPictureBox TPAuto;
        /// <summary>
        /// Polls UpdateToolBar once a second; nothing here tells the panel when the view group
        /// changes.
        /// </summary>
        private System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Built from the add-in tree in CreateContextMenuItems.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menu;

        /// <summary>
        /// The base Dispose raises the Disposed event, and PlayerToolPanel_Disposed stops the timer
        /// in that handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every button, puts the layout buttons inside Panel1, and loads the images for
        /// each state from the resources. The positions set here for the layout buttons are
        /// replaced later by SetLauoutButtonTags.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerToolPanel));
            this.Panel1 = new System.Windows.Forms.Panel();
            this.WideSeven = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.WideNine = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.WideFifteen = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.WideThree = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.WideTwelve = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.WideFour = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.WideSix = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.SixWindows = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.OneWindow = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.SixteenWindows = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.NineWindows = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.EightWindows = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.FourWindows = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.Menu = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.Back = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.TPPageDown = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.TPNotAuto = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.TPPageUp = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.FullScreen = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.transParentHotPictureBox1 = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.CaptureBt = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.StopRecordBt = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.RecordBt = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.TPAuto = new TransParentHotPictureBox.TransParentHotPictureBox();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WideSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideNine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideFifteen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideTwelve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SixWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SixteenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NineWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EightWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FourWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPPageDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPNotAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPPageUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaptureBt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopRecordBt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecordBt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPAuto)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel1.BackgroundImage")));
            this.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Panel1.Controls.Add(this.WideSeven);
            this.Panel1.Controls.Add(this.WideNine);
            this.Panel1.Controls.Add(this.WideFifteen);
            this.Panel1.Controls.Add(this.WideThree);
            this.Panel1.Controls.Add(this.WideTwelve);
            this.Panel1.Controls.Add(this.WideFour);
            this.Panel1.Controls.Add(this.WideSix);
            this.Panel1.Controls.Add(this.SixWindows);
            this.Panel1.Controls.Add(this.OneWindow);
            this.Panel1.Controls.Add(this.SixteenWindows);
            this.Panel1.Controls.Add(this.NineWindows);
            this.Panel1.Controls.Add(this.EightWindows);
            this.Panel1.Controls.Add(this.FourWindows);
            this.Panel1.Location = new System.Drawing.Point(254, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(395, 38);
            this.Panel1.TabIndex = 76;
            // 
            // WideSeven
            // 
            this.WideSeven.BackColor = System.Drawing.Color.Transparent;
            this.WideSeven.BColorDifferencre = ((byte)(50));
            this.WideSeven.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideSeven.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideSeven.DisabledImage")));
            this.WideSeven.GColorDifference = ((byte)(50));
            this.WideSeven.HotImage = ((System.Drawing.Image)(resources.GetObject("WideSeven.HotImage")));
            this.WideSeven.Image = ((System.Drawing.Image)(resources.GetObject("WideSeven.Image")));
            this.WideSeven.IsCarve = true;
            this.WideSeven.Location = new System.Drawing.Point(178, 4);
            this.WideSeven.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideSeven.MouseDownImage")));
            this.WideSeven.Name = "WideSeven";
            this.WideSeven.RColorDifference = ((byte)(50));
            this.WideSeven.Size = new System.Drawing.Size(39, 27);
            this.WideSeven.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideSeven.TabIndex = 106;
            this.WideSeven.TabStop = false;
            this.WideSeven.ToolTip = "七画面";
            this.WideSeven.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // WideNine
            // 
            this.WideNine.BackColor = System.Drawing.Color.Transparent;
            this.WideNine.BColorDifferencre = ((byte)(50));
            this.WideNine.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideNine.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideNine.DisabledImage")));
            this.WideNine.GColorDifference = ((byte)(50));
            this.WideNine.HotImage = ((System.Drawing.Image)(resources.GetObject("WideNine.HotImage")));
            this.WideNine.Image = ((System.Drawing.Image)(resources.GetObject("WideNine.Image")));
            this.WideNine.IsCarve = true;
            this.WideNine.Location = new System.Drawing.Point(223, 3);
            this.WideNine.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideNine.MouseDownImage")));
            this.WideNine.Name = "WideNine";
            this.WideNine.RColorDifference = ((byte)(50));
            this.WideNine.Size = new System.Drawing.Size(39, 27);
            this.WideNine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideNine.TabIndex = 103;
            this.WideNine.TabStop = false;
            this.WideNine.ToolTip = "九画面";
            this.WideNine.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // WideFifteen
            // 
            this.WideFifteen.BackColor = System.Drawing.Color.Transparent;
            this.WideFifteen.BColorDifferencre = ((byte)(50));
            this.WideFifteen.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideFifteen.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideFifteen.DisabledImage")));
            this.WideFifteen.GColorDifference = ((byte)(50));
            this.WideFifteen.HotImage = ((System.Drawing.Image)(resources.GetObject("WideFifteen.HotImage")));
            this.WideFifteen.Image = ((System.Drawing.Image)(resources.GetObject("WideFifteen.Image")));
            this.WideFifteen.IsCarve = true;
            this.WideFifteen.Location = new System.Drawing.Point(313, 4);
            this.WideFifteen.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideFifteen.MouseDownImage")));
            this.WideFifteen.Name = "WideFifteen";
            this.WideFifteen.RColorDifference = ((byte)(50));
            this.WideFifteen.Size = new System.Drawing.Size(39, 27);
            this.WideFifteen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideFifteen.TabIndex = 105;
            this.WideFifteen.TabStop = false;
            this.WideFifteen.ToolTip = "十五画面";
            this.WideFifteen.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // WideThree
            // 
            this.WideThree.BackColor = System.Drawing.Color.Transparent;
            this.WideThree.BColorDifferencre = ((byte)(50));
            this.WideThree.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideThree.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideThree.DisabledImage")));
            this.WideThree.GColorDifference = ((byte)(50));
            this.WideThree.HotImage = ((System.Drawing.Image)(resources.GetObject("WideThree.HotImage")));
            this.WideThree.Image = ((System.Drawing.Image)(resources.GetObject("WideThree.Image")));
            this.WideThree.IsCarve = true;
            this.WideThree.Location = new System.Drawing.Point(43, 4);
            this.WideThree.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideThree.MouseDownImage")));
            this.WideThree.Name = "WideThree";
            this.WideThree.RColorDifference = ((byte)(50));
            this.WideThree.Size = new System.Drawing.Size(39, 27);
            this.WideThree.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideThree.TabIndex = 100;
            this.WideThree.TabStop = false;
            this.WideThree.ToolTip = "三画面";
            this.WideThree.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // WideTwelve
            // 
            this.WideTwelve.BackColor = System.Drawing.Color.Transparent;
            this.WideTwelve.BColorDifferencre = ((byte)(50));
            this.WideTwelve.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideTwelve.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideTwelve.DisabledImage")));
            this.WideTwelve.GColorDifference = ((byte)(50));
            this.WideTwelve.HotImage = ((System.Drawing.Image)(resources.GetObject("WideTwelve.HotImage")));
            this.WideTwelve.Image = ((System.Drawing.Image)(resources.GetObject("WideTwelve.Image")));
            this.WideTwelve.IsCarve = true;
            this.WideTwelve.Location = new System.Drawing.Point(268, 4);
            this.WideTwelve.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideTwelve.MouseDownImage")));
            this.WideTwelve.Name = "WideTwelve";
            this.WideTwelve.RColorDifference = ((byte)(50));
            this.WideTwelve.Size = new System.Drawing.Size(39, 27);
            this.WideTwelve.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideTwelve.TabIndex = 104;
            this.WideTwelve.TabStop = false;
            this.WideTwelve.ToolTip = "十二画面";
            this.WideTwelve.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // WideFour
            // 
            this.WideFour.BackColor = System.Drawing.Color.Transparent;
            this.WideFour.BColorDifferencre = ((byte)(50));
            this.WideFour.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideFour.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideFour.DisabledImage")));
            this.WideFour.GColorDifference = ((byte)(50));
            this.WideFour.HotImage = ((System.Drawing.Image)(resources.GetObject("WideFour.HotImage")));
            this.WideFour.Image = ((System.Drawing.Image)(resources.GetObject("WideFour.Image")));
            this.WideFour.IsCarve = true;
            this.WideFour.Location = new System.Drawing.Point(88, 4);
            this.WideFour.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideFour.MouseDownImage")));
            this.WideFour.Name = "WideFour";
            this.WideFour.RColorDifference = ((byte)(50));
            this.WideFour.Size = new System.Drawing.Size(39, 27);
            this.WideFour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideFour.TabIndex = 101;
            this.WideFour.TabStop = false;
            this.WideFour.ToolTip = "四画面";
            this.WideFour.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // WideSix
            // 
            this.WideSix.BackColor = System.Drawing.Color.Transparent;
            this.WideSix.BColorDifferencre = ((byte)(50));
            this.WideSix.Cursor = System.Windows.Forms.Cursors.Default;
            this.WideSix.DisabledImage = ((System.Drawing.Image)(resources.GetObject("WideSix.DisabledImage")));
            this.WideSix.GColorDifference = ((byte)(50));
            this.WideSix.HotImage = ((System.Drawing.Image)(resources.GetObject("WideSix.HotImage")));
            this.WideSix.Image = ((System.Drawing.Image)(resources.GetObject("WideSix.Image")));
            this.WideSix.IsCarve = true;
            this.WideSix.Location = new System.Drawing.Point(133, 4);
            this.WideSix.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("WideSix.MouseDownImage")));
            this.WideSix.Name = "WideSix";
            this.WideSix.RColorDifference = ((byte)(50));
            this.WideSix.Size = new System.Drawing.Size(39, 27);
            this.WideSix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WideSix.TabIndex = 102;
            this.WideSix.TabStop = false;
            this.WideSix.ToolTip = "六画面";
            this.WideSix.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            // 
            // SixWindows
            // 
            this.SixWindows.BackColor = System.Drawing.Color.Transparent;
            this.SixWindows.BColorDifferencre = ((byte)(50));
            this.SixWindows.Cursor = System.Windows.Forms.Cursors.Default;
            this.SixWindows.DisabledImage = ((System.Drawing.Image)(resources.GetObject("SixWindows.DisabledImage")));
            this.SixWindows.GColorDifference = ((byte)(50));
            this.SixWindows.HotImage = ((System.Drawing.Image)(resources.GetObject("SixWindows.HotImage")));
            this.SixWindows.Image = ((System.Drawing.Image)(resources.GetObject("SixWindows.Image")));
            this.SixWindows.IsCarve = true;
            this.SixWindows.Location = new System.Drawing.Point(155, 4);
            this.SixWindows.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("SixWindows.MouseDownImage")));
            this.SixWindows.Name = "SixWindows";
            this.SixWindows.RColorDifference = ((byte)(50));
            this.SixWindows.Size = new System.Drawing.Size(39, 27);
            this.SixWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SixWindows.TabIndex = 92;
            this.SixWindows.TabStop = false;
            this.SixWindows.ToolTip = "六画面";
            this.SixWindows.TransParentColor = System.Drawing.Color.Fuchsia;
            // 
            // OneWindow
            // 
            this.OneWindow.BackColor = System.Drawing.Color.Transparent;
            this.OneWindow.BColorDifferencre = ((byte)(50));
            this.OneWindow.Cursor = System.Windows.Forms.Cursors.Default;
            this.OneWindow.DisabledImage = ((System.Drawing.Image)(resources.GetObject("OneWindow.DisabledImage")));
            this.OneWindow.GColorDifference = ((byte)(50));
            this.OneWindow.HotImage = ((System.Drawing.Image)(resources.GetObject("OneWindow.HotImage")));
            this.OneWindow.Image = ((System.Drawing.Image)(resources.GetObject("OneWindow.Image")));
            this.OneWindow.IsCarve = true;
            this.OneWindow.Location = new System.Drawing.Point(65, 4);
            this.OneWindow.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("OneWindow.MouseDownImage")));
            this.OneWindow.Name = "OneWindow";
            this.OneWindow.RColorDifference = ((byte)(50));
            this.OneWindow.Size = new System.Drawing.Size(39, 27);
            this.OneWindow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.OneWindow.TabIndex = 91;
            this.OneWindow.TabStop = false;
            this.OneWindow.ToolTip = "单画面";
            this.OneWindow.TransParentColor = System.Drawing.Color.Fuchsia;
            // 
            // SixteenWindows
            // 
            this.SixteenWindows.BackColor = System.Drawing.Color.Transparent;
            this.SixteenWindows.BColorDifferencre = ((byte)(50));
            this.SixteenWindows.Cursor = System.Windows.Forms.Cursors.Default;
            this.SixteenWindows.DisabledImage = ((System.Drawing.Image)(resources.GetObject("SixteenWindows.DisabledImage")));
            this.SixteenWindows.GColorDifference = ((byte)(50));
            this.SixteenWindows.HotImage = ((System.Drawing.Image)(resources.GetObject("SixteenWindows.HotImage")));
            this.SixteenWindows.Image = ((System.Drawing.Image)(resources.GetObject("SixteenWindows.Image")));
            this.SixteenWindows.IsCarve = true;
            this.SixteenWindows.Location = new System.Drawing.Point(290, 4);
            this.SixteenWindows.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("SixteenWindows.MouseDownImage")));
            this.SixteenWindows.Name = "SixteenWindows";
            this.SixteenWindows.RColorDifference = ((byte)(50));
            this.SixteenWindows.Size = new System.Drawing.Size(39, 27);
            this.SixteenWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SixteenWindows.TabIndex = 90;
            this.SixteenWindows.TabStop = false;
            this.SixteenWindows.ToolTip = "十六画面";
            this.SixteenWindows.TransParentColor = System.Drawing.Color.Fuchsia;
            // 
            // NineWindows
            // 
            this.NineWindows.BackColor = System.Drawing.Color.Transparent;
            this.NineWindows.BColorDifferencre = ((byte)(50));
            this.NineWindows.Cursor = System.Windows.Forms.Cursors.Default;
            this.NineWindows.DisabledImage = ((System.Drawing.Image)(resources.GetObject("NineWindows.DisabledImage")));
            this.NineWindows.GColorDifference = ((byte)(50));
            this.NineWindows.HotImage = ((System.Drawing.Image)(resources.GetObject("NineWindows.HotImage")));
            this.NineWindows.Image = ((System.Drawing.Image)(resources.GetObject("NineWindows.Image")));
            this.NineWindows.IsCarve = true;
            this.NineWindows.Location = new System.Drawing.Point(245, 4);
            this.NineWindows.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("NineWindows.MouseDownImage")));
            this.NineWindows.Name = "NineWindows";
            this.NineWindows.RColorDifference = ((byte)(50));
            this.NineWindows.Size = new System.Drawing.Size(39, 27);
            this.NineWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.NineWindows.TabIndex = 89;
            this.NineWindows.TabStop = false;
            this.NineWindows.ToolTip = "九画面";
            this.NineWindows.TransParentColor = System.Drawing.Color.Fuchsia;
            // 
            // EightWindows
            // 
            this.EightWindows.BackColor = System.Drawing.Color.Transparent;
            this.EightWindows.BColorDifferencre = ((byte)(50));
            this.EightWindows.Cursor = System.Windows.Forms.Cursors.Default;
            this.EightWindows.DisabledImage = ((System.Drawing.Image)(resources.GetObject("EightWindows.DisabledImage")));
            this.EightWindows.GColorDifference = ((byte)(50));
            this.EightWindows.HotImage = ((System.Drawing.Image)(resources.GetObject("EightWindows.HotImage")));
            this.EightWindows.Image = ((System.Drawing.Image)(resources.GetObject("EightWindows.Image")));
            this.EightWindows.IsCarve = true;
            this.EightWindows.Location = new System.Drawing.Point(200, 4);
            this.EightWindows.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("EightWindows.MouseDownImage")));
            this.EightWindows.Name = "EightWindows";
            this.EightWindows.RColorDifference = ((byte)(50));
            this.EightWindows.Size = new System.Drawing.Size(39, 27);
            this.EightWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.EightWindows.TabIndex = 88;
            this.EightWindows.TabStop = false;
            this.EightWindows.ToolTip = "八画面";
            this.EightWindows.TransParentColor = System.Drawing.Color.Fuchsia;
            // 
            // FourWindows
            // 
            this.FourWindows.BackColor = System.Drawing.Color.Transparent;
            this.FourWindows.BColorDifferencre = ((byte)(50));
            this.FourWindows.Cursor = System.Windows.Forms.Cursors.Default;
            this.FourWindows.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FourWindows.DisabledImage")));
            this.FourWindows.GColorDifference = ((byte)(50));
            this.FourWindows.HotImage = ((System.Drawing.Image)(resources.GetObject("FourWindows.HotImage")));
            this.FourWindows.Image = ((System.Drawing.Image)(resources.GetObject("FourWindows.Image")));
            this.FourWindows.IsCarve = true;
            this.FourWindows.Location = new System.Drawing.Point(110, 4);
            this.FourWindows.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("FourWindows.MouseDownImage")));
            this.FourWindows.Name = "FourWindows";
            this.FourWindows.RColorDifference = ((byte)(50));
            this.FourWindows.Size = new System.Drawing.Size(39, 27);
            this.FourWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.FourWindows.TabIndex = 87;
            this.FourWindows.TabStop = false;
            this.FourWindows.ToolTip = "四画面";
            this.FourWindows.TransParentColor = System.Drawing.Color.Fuchsia;
            // 
            // Menu
            // 
            this.Menu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Menu.BackColor = System.Drawing.Color.Transparent;
            this.Menu.BColorDifferencre = ((byte)(50));
            this.Menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menu.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Menu.DisabledImage")));
            this.Menu.GColorDifference = ((byte)(50));
            this.Menu.HotImage = ((System.Drawing.Image)(resources.GetObject("Menu.HotImage")));
            this.Menu.Image = ((System.Drawing.Image)(resources.GetObject("Menu.Image")));
            this.Menu.IsCarve = true;
            this.Menu.Location = new System.Drawing.Point(778, 3);
            this.Menu.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("Menu.MouseDownImage")));
            this.Menu.Name = "Menu";
            this.Menu.RColorDifference = ((byte)(50));
            this.Menu.Size = new System.Drawing.Size(16, 16);
            this.Menu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menu.TabIndex = 77;
            this.Menu.TabStop = false;
            this.Menu.ToolTip = "显示地图";
            this.Menu.TransParentColor = System.Drawing.Color.Fuchsia;
            this.Menu.Visible = true;
            this.Menu.Click += new System.EventHandler(this.Menu_Click);
            // 
            // Back
            // 
            this.Back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Back.BackColor = System.Drawing.Color.Transparent;
            this.Back.BColorDifferencre = ((byte)(50));
            this.Back.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Back.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Back.DisabledImage")));
            this.Back.GColorDifference = ((byte)(50));
            this.Back.HotImage = ((System.Drawing.Image)(resources.GetObject("Back.HotImage")));
            this.Back.Image = ((System.Drawing.Image)(resources.GetObject("Back.Image")));
            this.Back.IsCarve = true;
            this.Back.Location = new System.Drawing.Point(735, 5);
            this.Back.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("Back.MouseDownImage")));
            this.Back.Name = "Back";
            this.Back.RColorDifference = ((byte)(50));
            this.Back.Size = new System.Drawing.Size(30, 30);
            this.Back.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Back.TabIndex = 75;
            this.Back.TabStop = false;
            this.Back.ToolTip = "退出全屏";
            this.Back.TransParentColor = System.Drawing.Color.Fuchsia;
            this.Back.Click += new System.EventHandler(this.Back_Click);
            // 
            // TPPageDown
            // 
            this.TPPageDown.BackColor = System.Drawing.Color.Transparent;
            this.TPPageDown.BColorDifferencre = ((byte)(50));
            this.TPPageDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.TPPageDown.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TPPageDown.DisabledImage")));
            this.TPPageDown.GColorDifference = ((byte)(50));
            this.TPPageDown.HotImage = ((System.Drawing.Image)(resources.GetObject("TPPageDown.HotImage")));
            this.TPPageDown.Image = ((System.Drawing.Image)(resources.GetObject("TPPageDown.Image")));
            this.TPPageDown.IsCarve = true;
            this.TPPageDown.Location = new System.Drawing.Point(201, 5);
            this.TPPageDown.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("TPPageDown.MouseDownImage")));
            this.TPPageDown.Name = "TPPageDown";
            this.TPPageDown.RColorDifference = ((byte)(50));
            this.TPPageDown.Size = new System.Drawing.Size(30, 30);
            this.TPPageDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TPPageDown.TabIndex = 75;
            this.TPPageDown.TabStop = false;
            this.TPPageDown.ToolTip = "下一页";
            this.TPPageDown.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.TPPageDown.Click += new System.EventHandler(this.TPPageDown_Click);
            // 
            // TPNotAuto
            // 
            this.TPNotAuto.BackColor = System.Drawing.Color.Transparent;
            this.TPNotAuto.BColorDifferencre = ((byte)(50));
            this.TPNotAuto.Cursor = System.Windows.Forms.Cursors.Default;
            this.TPNotAuto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.DisabledImage")));
            this.TPNotAuto.GColorDifference = ((byte)(50));
            this.TPNotAuto.HotImage = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.HotImage")));
            this.TPNotAuto.Image = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.Image")));
            this.TPNotAuto.IsCarve = true;
            this.TPNotAuto.Location = new System.Drawing.Point(125, 5);
            this.TPNotAuto.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.MouseDownImage")));
            this.TPNotAuto.Name = "TPNotAuto";
            this.TPNotAuto.RColorDifference = ((byte)(50));
            this.TPNotAuto.Size = new System.Drawing.Size(30, 30);
            this.TPNotAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TPNotAuto.TabIndex = 75;
            this.TPNotAuto.TabStop = false;
            this.TPNotAuto.ToolTip = "手动";
            this.TPNotAuto.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.TPNotAuto.Click += new System.EventHandler(this.TPNotAuto_Click);
            // 
            // TPPageUp
            // 
            this.TPPageUp.BackColor = System.Drawing.Color.Transparent;
            this.TPPageUp.BColorDifferencre = ((byte)(50));
            this.TPPageUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.TPPageUp.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TPPageUp.DisabledImage")));
            this.TPPageUp.GColorDifference = ((byte)(50));
            this.TPPageUp.HotImage = ((System.Drawing.Image)(resources.GetObject("TPPageUp.HotImage")));
            this.TPPageUp.Image = ((System.Drawing.Image)(resources.GetObject("TPPageUp.Image")));
            this.TPPageUp.IsCarve = true;
            this.TPPageUp.Location = new System.Drawing.Point(163, 5);
            this.TPPageUp.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("TPPageUp.MouseDownImage")));
            this.TPPageUp.Name = "TPPageUp";
            this.TPPageUp.RColorDifference = ((byte)(50));
            this.TPPageUp.Size = new System.Drawing.Size(30, 30);
            this.TPPageUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TPPageUp.TabIndex = 75;
            this.TPPageUp.TabStop = false;
            this.TPPageUp.ToolTip = "上一页";
            this.TPPageUp.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.TPPageUp.Click += new System.EventHandler(this.TPPageUp_Click);
            // 
            // FullScreen
            // 
            this.FullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FullScreen.BackColor = System.Drawing.Color.Transparent;
            this.FullScreen.BColorDifferencre = ((byte)(50));
            this.FullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FullScreen.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FullScreen.DisabledImage")));
            this.FullScreen.GColorDifference = ((byte)(50));
            this.FullScreen.HotImage = ((System.Drawing.Image)(resources.GetObject("FullScreen.HotImage")));
            this.FullScreen.Image = ((System.Drawing.Image)(resources.GetObject("FullScreen.Image")));
            this.FullScreen.IsCarve = true;
            this.FullScreen.Location = new System.Drawing.Point(735, 5);
            this.FullScreen.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("FullScreen.MouseDownImage")));
            this.FullScreen.Name = "FullScreen";
            this.FullScreen.RColorDifference = ((byte)(50));
            this.FullScreen.Size = new System.Drawing.Size(30, 30);
            this.FullScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.FullScreen.TabIndex = 74;
            this.FullScreen.TabStop = false;
            this.FullScreen.ToolTip = "全屏";
            this.FullScreen.TransParentColor = System.Drawing.Color.Fuchsia;
            this.FullScreen.Click += new System.EventHandler(this.FullScreen_Click);
            // 
            // transParentHotPictureBox1
            // 
            this.transParentHotPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.transParentHotPictureBox1.BColorDifferencre = ((byte)(50));
            this.transParentHotPictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.transParentHotPictureBox1.DisabledImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox1.DisabledImage")));
            this.transParentHotPictureBox1.GColorDifference = ((byte)(50));
            this.transParentHotPictureBox1.HotImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox1.HotImage")));
            this.transParentHotPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox1.Image")));
            this.transParentHotPictureBox1.IsCarve = true;
            this.transParentHotPictureBox1.Location = new System.Drawing.Point(87, 5);
            this.transParentHotPictureBox1.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("transParentHotPictureBox1.MouseDownImage")));
            this.transParentHotPictureBox1.Name = "transParentHotPictureBox1";
            this.transParentHotPictureBox1.RColorDifference = ((byte)(50));
            this.transParentHotPictureBox1.Size = new System.Drawing.Size(30, 30);
            this.transParentHotPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.transParentHotPictureBox1.TabIndex = 75;
            this.transParentHotPictureBox1.TabStop = false;
            this.transParentHotPictureBox1.ToolTip = "设置音量";
            this.transParentHotPictureBox1.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.transParentHotPictureBox1.Click += new System.EventHandler(this.transParentHotPictureBox1_Click);
            // 
            // CaptureBt
            // 
            this.CaptureBt.BackColor = System.Drawing.Color.Transparent;
            this.CaptureBt.BColorDifferencre = ((byte)(50));
            this.CaptureBt.Cursor = System.Windows.Forms.Cursors.Default;
            this.CaptureBt.DisabledImage = ((System.Drawing.Image)(resources.GetObject("CaptureBt.DisabledImage")));
            this.CaptureBt.GColorDifference = ((byte)(50));
            this.CaptureBt.HotImage = ((System.Drawing.Image)(resources.GetObject("CaptureBt.HotImage")));
            this.CaptureBt.Image = ((System.Drawing.Image)(resources.GetObject("CaptureBt.Image")));
            this.CaptureBt.IsCarve = true;
            this.CaptureBt.Location = new System.Drawing.Point(49, 5);
            this.CaptureBt.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("CaptureBt.MouseDownImage")));
            this.CaptureBt.Name = "CaptureBt";
            this.CaptureBt.RColorDifference = ((byte)(50));
            this.CaptureBt.Size = new System.Drawing.Size(30, 30);
            this.CaptureBt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CaptureBt.TabIndex = 75;
            this.CaptureBt.TabStop = false;
            this.CaptureBt.ToolTip = "抓图";
            this.CaptureBt.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.CaptureBt.Click += new System.EventHandler(this.CaptureBt_Click);
            // 
            // StopRecordBt
            // 
            this.StopRecordBt.BackColor = System.Drawing.Color.Transparent;
            this.StopRecordBt.BColorDifferencre = ((byte)(50));
            this.StopRecordBt.Cursor = System.Windows.Forms.Cursors.Default;
            this.StopRecordBt.DisabledImage = ((System.Drawing.Image)(resources.GetObject("StopRecordBt.DisabledImage")));
            this.StopRecordBt.GColorDifference = ((byte)(50));
            this.StopRecordBt.HotImage = ((System.Drawing.Image)(resources.GetObject("StopRecordBt.HotImage")));
            this.StopRecordBt.Image = ((System.Drawing.Image)(resources.GetObject("StopRecordBt.Image")));
            this.StopRecordBt.IsCarve = true;
            this.StopRecordBt.Location = new System.Drawing.Point(14, 5);
            this.StopRecordBt.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("StopRecordBt.MouseDownImage")));
            this.StopRecordBt.Name = "StopRecordBt";
            this.StopRecordBt.RColorDifference = ((byte)(50));
            this.StopRecordBt.Size = new System.Drawing.Size(30, 30);
            this.StopRecordBt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.StopRecordBt.TabIndex = 76;
            this.StopRecordBt.TabStop = false;
            this.StopRecordBt.ToolTip = "停止录像";
            this.StopRecordBt.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.StopRecordBt.Click += new System.EventHandler(this.StopRecordBt_Click);
            // 
            // RecordBt
            // 
            this.RecordBt.BackColor = System.Drawing.Color.Transparent;
            this.RecordBt.BColorDifferencre = ((byte)(50));
            this.RecordBt.Cursor = System.Windows.Forms.Cursors.Default;
            this.RecordBt.DisabledImage = ((System.Drawing.Image)(resources.GetObject("RecordBt.DisabledImage")));
            this.RecordBt.GColorDifference = ((byte)(50));
            this.RecordBt.HotImage = ((System.Drawing.Image)(resources.GetObject("RecordBt.HotImage")));
            this.RecordBt.Image = ((System.Drawing.Image)(resources.GetObject("RecordBt.Image")));
            this.RecordBt.IsCarve = true;
            this.RecordBt.Location = new System.Drawing.Point(11, 5);
            this.RecordBt.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("RecordBt.MouseDownImage")));
            this.RecordBt.Name = "RecordBt";
            this.RecordBt.RColorDifference = ((byte)(50));
            this.RecordBt.Size = new System.Drawing.Size(30, 30);
            this.RecordBt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RecordBt.TabIndex = 74;
            this.RecordBt.TabStop = false;
            this.RecordBt.ToolTip = "录像";
            this.RecordBt.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.RecordBt.Click += new System.EventHandler(this.RecordBt_Click);
            // 
            // TPAuto
            // 
            this.TPAuto.BackColor = System.Drawing.Color.Transparent;
            this.TPAuto.BColorDifferencre = ((byte)(50));
            this.TPAuto.Cursor = System.Windows.Forms.Cursors.Default;
            this.TPAuto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TPAuto.DisabledImage")));
            this.TPAuto.GColorDifference = ((byte)(50));
            this.TPAuto.HotImage = ((System.Drawing.Image)(resources.GetObject("TPAuto.HotImage")));
            this.TPAuto.Image = ((System.Drawing.Image)(resources.GetObject("TPAuto.Image")));
            this.TPAuto.IsCarve = true;
            this.TPAuto.Location = new System.Drawing.Point(0, 0);
            this.TPAuto.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("TPAuto.MouseDownImage")));
            this.TPAuto.Name = "TPAuto";
            this.TPAuto.RColorDifference = ((byte)(50));
            this.TPAuto.Size = new System.Drawing.Size(30, 30);
            this.TPAuto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TPAuto.TabIndex = 78;
            this.TPAuto.TabStop = false;
            this.TPAuto.ToolTip = "手动";
            this.TPAuto.TransParentColor = System.Drawing.Color.FromArgb(252, 1, 231);
            this.TPAuto.Visible = false;
            // 
            // PlayerToolPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.CaptureBt);
            this.Controls.Add(this.RecordBt);
            this.Controls.Add(this.StopRecordBt);
            this.Controls.Add(this.Menu);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.FullScreen);
            this.Controls.Add(this.Back);
            this.Controls.Add(this.transParentHotPictureBox1);
            this.Controls.Add(this.TPPageDown);
            this.Controls.Add(this.TPNotAuto);
            this.Controls.Add(this.TPAuto);
            this.Controls.Add(this.TPPageUp);
            this.Name = "PlayerToolPanel";
            this.Size = new System.Drawing.Size(817, 38);
            this.Resize += new System.EventHandler(this.PlayerToolPanel_Resize);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WideSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideNine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideFifteen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideTwelve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WideSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SixWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SixteenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NineWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EightWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FourWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPPageDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPNotAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPPageUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transParentHotPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaptureBt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopRecordBt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecordBt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPAuto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// The order matters: the controls must exist before InitText and SetLauoutButtonTags touch
		/// them. The timer starts at once, so the first UpdateToolBar runs about one second after
		/// construction.
		/// </summary>
		public PlayerToolPanel()
		{
			InitializeComponent();
            InitText();

            // A WinForms timer ticks on the UI thread, so UpdateToolBar can change controls
            // directly.
            m_Timer = new System.Windows.Forms.Timer();
            m_Timer.Interval = 1000;
            m_Timer.Tick += new EventHandler(m_Timer_Tick);
            m_Timer.Enabled = true;
            // Stopping the timer when the panel is disposed keeps ticks from reaching controls
            // that are gone.
            Disposed+=new EventHandler(PlayerToolPanel_Disposed);
            SetLauoutButtonTags();

            CreateContextMenuItems();

            // Shows Menu only if the add-in tree has view contents for the work area.
            Menu.Visible = CheckMenuVisible();
		}

        /// <summary>
        /// Builds the items at the work-area add-in path with this panel as owner and reports
        /// whether any exist. An exception is logged and the result is false, so Menu stays hidden.
        /// </summary>
        private bool CheckMenuVisible()
        {
            try
            {
                int count = ICSharpCode.Core.AddInTree.BuildItems("/Zxvnms/Workbench/VideoView/WorkArea/ViewContent", this, false).Count;
                return count > 0;
            }
            catch (Exception e)
            {
                LoggingService.Error(e.Message);
            }
            return false;
        }

        #region 初始化工具栏条的资料
        /// <summary>
        /// Replaces the tooltips set in the designer with strings from ResourceService, so they
        /// follow the current UI language. The wide layout buttons keep their designer tooltips.
        /// </summary>
        private void InitText()
        {
            RecordBt.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.Record");
            CaptureBt.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.CatchPicture");
            this.transParentHotPictureBox1.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.SoundVolumnSetting");
            this.OneWindow.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.SingalPicture");
            this.FourWindows.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.FourPicture");
            this.SixWindows.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.SixPicture");
            this.EightWindows.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.EightPicture");
            this.NineWindows.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.NinePicture");
            this.SixteenWindows.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.SixteenPicture");
            this.FullScreen.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.FullScreen");
            this.Back.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ExitFullScreen");
            this.StopRecordBt.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.StopRecord");
            this.Menu.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ShowMap");
            this.TPNotAuto.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.ByHand");
            this.TPPageUp.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.LastPage");
            this.TPPageDown.ToolTip = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.NextPage");
        }
        #endregion

        #region 创建右键菜单
        /// <summary>
        /// Builds the context menu from the add-in tree path for the work area; the panel is the
        /// menu's owner.
        /// </summary>
        private void CreateContextMenuItems()
        {
            m_menu = MenuService.CreateContextMenu(
                this, "/Zxvnms/Workbench/VideoView/WorkArea/WorkAreaExchange"
                );
        }
        #endregion
        /// <summary>
        /// Normal-mode layout buttons that have a matching engine, in the order of
        /// LayoutServices.NormalLayouts; this order sets their left-to-right positions.
        /// </summary>
        List<TransParentHotPictureBox.TransParentHotPictureBox> NormalBts = new List<TransParentHotPictureBox.TransParentHotPictureBox>();
       
        /// <summary>
        /// Wide-mode layout buttons that have a matching engine, in the order of
        /// LayoutServices.WideLayouts.
        /// </summary>
        List<TransParentHotPictureBox.TransParentHotPictureBox> WideBts = new List<TransParentHotPictureBox.TransParentHotPictureBox>();

        /// <summary>
        /// 设置按钮的tag
        /// </summary>
        private void SetLauoutButtonTags()
        {
            // Each engine is matched by the ID of its AbstractLayoutEngine. An engine whose ID is
            // not listed binds no button. A button with no engine gets no Tag, no click handler
            // and no place in the list.
            foreach (System.Windows.Forms.Layout.LayoutEngine engine in LayoutServices.NormalLayouts)
            {
                switch ((engine as AbstractLayoutEngine).ID)
                {
                    case "LayoutOne":
                        {
                            OneWindow.Tag = engine;
                            // Every layout button shares the handler OneWindow_Click, which reads
                            // the engine from the button's Tag.
                            this.OneWindow.Click += new EventHandler(this.OneWindow_Click);
                            NormalBts.Add(this.OneWindow);
                            break;
                        }
                    case "LayoutFour":
                        {
                            FourWindows.Tag = engine;
                            this.FourWindows.Click += new EventHandler(this.OneWindow_Click);
                            NormalBts.Add(this.FourWindows);
                            break;
                        }
                    case "LayoutSix":
                        {
                            SixWindows.Tag = engine;
                            this.SixWindows.Click += new EventHandler(this.OneWindow_Click);
                            NormalBts.Add(this.SixWindows);
                            break;
                        }
                    case "LayoutEight":
                        {
                            EightWindows.Tag = engine;
                            this.EightWindows.Click += new EventHandler(this.OneWindow_Click);
                            NormalBts.Add(this.EightWindows);
                            break;
                        }
                    case "LayoutNine":
                        {
                            NineWindows.Tag = engine;
                            this.NineWindows.Click += new EventHandler(this.OneWindow_Click);
                            NormalBts.Add(this.NineWindows);
                            break;
                        }
                    case "LayoutSixteen":
                        {
                            SixteenWindows.Tag = engine;
                            this.SixteenWindows.Click += new EventHandler(this.OneWindow_Click);
                            NormalBts.Add(this.SixteenWindows);
                            break;
                        }
                }
            }
            // Same binding as above, for the wide layouts.
            foreach (System.Windows.Forms.Layout.LayoutEngine engine in LayoutServices.WideLayouts)
            {
                switch ((engine as AbstractLayoutEngine).ID)
                {
                    case "LayoutWideThree":
                        {
                            WideThree.Tag = engine;
                            this.WideThree.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideThree);
                            break;
                        }
                    case "LayoutWideFour":
                        {
                            WideFour.Tag = engine;
                            this.WideFour.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideFour);
                            break;
                        }
                    case "LayoutWideSix":
                        {
                            WideSix.Tag = engine;
                            this.WideSix.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideSix);
                            break;
                        }
                    case "LayoutWideSeven":
                        {
                            WideSeven.Tag = engine;
                            this.WideSeven.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideSeven);
                            break;
                        }
                    case "LayoutWideNine":
                        {
                            WideNine.Tag = engine;
                            this.WideNine.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideNine);
                            break;
                        }
                    case "LayoutWideTwelve":
                        {
                            WideTwelve.Tag = engine;
                            this.WideTwelve.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideTwelve);
                            break;
                        }
                    case "LayoutWideFifteen":
                        {
                            WideFifteen.Tag = engine;
                            this.WideFifteen.Click += new EventHandler(this.OneWindow_Click);
                            WideBts.Add(this.WideFifteen);
                            break;
                        }
                }
            }

            // Hides every button in Panel1 first, so only the buttons with an engine are shown by
            // the loops below.
            foreach (Control ctrl in this.Panel1.Controls)
            {
                if (ctrl is TransParentHotPictureBox.TransParentHotPictureBox)
                {
                    ctrl.Visible = false;
                }
            }
            // The buttons are spread evenly over 270 pixels, starting at left 43. Six buttons give
            // w = 270 / 5 = 54, so the lefts are 43, 97, 151, 205, 259 and 313. A single button
            // gets w = 0 and sits at 43.
            int w = 0;
            if (NormalBts.Count > 1)
            {
                w = 270 / (NormalBts.Count - 1);
            }
            for (int i = 0; i < NormalBts.Count; i++)
            {
                NormalBts[i].Left = 43 + i * w;
                NormalBts[i].Visible = true;
            }

            // Seven wide buttons give w = 270 / 6 = 45, so the lefts are 43, 88, …, 313. If there
            // is only one, w keeps its earlier value, but it is multiplied by i = 0.
            if (WideBts.Count > 1)
            {
                w = 270 / (WideBts.Count - 1);
            }
            for (int i = 0; i < WideBts.Count; i++)
            {
                WideBts[i].Left = 43 + i * w;
                WideBts[i].Visible = true;
            }
        }

		/// <summary>
		/// Turns the timer off and unhooks the tick handler, so no further UpdateToolBar call runs
		/// against the disposed panel.
		/// </summary>
		private void PlayerToolPanel_Disposed(object sender, EventArgs e)
		{
            m_Timer.Enabled = false;
            m_Timer.Tick -= new EventHandler(m_Timer_Tick);
		}

        private void m_Timer_Tick(object sender, EventArgs e)
        {
            UpdateToolBar();
        }

        private void UpdateToolBar()
        {            
            // Returns early while there is no view group yet. The timer keeps ticking and checks
            // again a second later.
            IViewGroup GroupPlay = VideoViewContent.Instance.ViewGroup;
            if (GroupPlay == null)
                return;
            // If ScreenMode is neither Normal nor Wide, the visibility of the layout buttons is
            // left as it was.
            if (GroupPlay.ScreenMode == TORTAVIA.NetView.UI.ScreenMode.Normal)
            {
                SetNormalBtnsVisible(true);
                SetWideBtnsVisible(false);
            }
            else if (GroupPlay.ScreenMode == TORTAVIA.NetView.UI.ScreenMode.Wide)
            {
                SetNormalBtnsVisible(false);
                SetWideBtnsVisible(true);
            }
            // Only one of the two buttons that share a spot shows: exit while the workbench is
            // full screen, enter otherwise.
            Back.Visible = ICSharpCode.SharpDevelop.Gui.WorkbenchSingleton.Workbench.FullScreen;
            FullScreen.Visible = !Back.Visible;
            
            //设置抓图，录像和停止录像按钮显示状态
            if (GroupPlay.SelectedItems.Count > 0 && GroupPlay.SelectedItems[0] != null && GroupPlay.SelectedItems[0].IsPlaying)
            {
                // The three buttons are enabled only when the first selected item exists and is
                // playing. Record and stop are shown in turn, based on whether that item is
                // recording.
                RecordBt.Enabled = true;
                StopRecordBt.Enabled = true;
                CaptureBt.Enabled = true;
                RecordBt.Visible = !GroupPlay.SelectedItems[0].IsRecording;
                StopRecordBt.Visible = !RecordBt.Visible;

            }
            else
            {
                // With no playing selection, all three are disabled, but their visibility stays as
                // the last playing state left it.
                RecordBt.Enabled = false;
                StopRecordBt.Enabled = false;
                CaptureBt.Enabled = false;
            }
            
            // Creates a resource manager on each tick to reload the images for the current
            // auto-flip state.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PlayerToolPanel));
            if (VideoViewContent.Instance.ViewGroup.Manager.IsAutoFlip)
            {
                // With auto-flip on, TPNotAuto shows the TPAuto images; with it off, it shows its
                // own images.
                this.TPNotAuto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TPAuto.DisabledImage")));
                this.TPNotAuto.HotImage = ((System.Drawing.Image)(resources.GetObject("TPAuto.HotImage")));
                this.TPNotAuto.Image = ((System.Drawing.Image)(resources.GetObject("TPAuto.Image")));
                this.TPNotAuto.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("TPAuto.MouseDownImage")));


            }
            else
            {
                this.TPNotAuto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.DisabledImage")));
                this.TPNotAuto.HotImage = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.HotImage")));
                this.TPNotAuto.Image = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.Image")));
                this.TPNotAuto.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("TPNotAuto.MouseDownImage")));


            }
            // Manual page buttons are disabled during auto-flip, and all three flip controls show
            // only while flipping.
            this.TPPageDown.Enabled = !VideoViewContent.Instance.ViewGroup.Manager.IsAutoFlip;
            this.TPPageUp.Enabled = !VideoViewContent.Instance.ViewGroup.Manager.IsAutoFlip;
            this.TPNotAuto.Visible = VideoViewContent.Instance.ViewGroup.Manager.IsFliping;
            this.TPPageDown.Visible = VideoViewContent.Instance.ViewGroup.Manager.IsFliping;
            this.TPPageUp.Visible = VideoViewContent.Instance.ViewGroup.Manager.IsFliping;
        }

        /// <summary>
        /// Shows or hides every bound wide layout button together.
        /// </summary>
        private void SetWideBtnsVisible(bool p)
        {
            foreach (Control ctrl in WideBts)
            {
                ctrl.Visible = p;
            }
        }

        /// <summary>
        /// Shows or hides every bound normal layout button together.
        /// </summary>
        private void SetNormalBtnsVisible(bool p)
        {
            foreach (Control ctrl in NormalBts)
            {
                ctrl.Visible = p;
            }
        }

        /// <summary>
        /// Shared click handler for all layout buttons. Setting CurrentLayout to the engine in the
        /// Tag switches the layout. A sender with no engine in its Tag does nothing.
        /// </summary>
        private void OneWindow_Click(object sender, EventArgs e)
        {
            TransParentHotPictureBox.TransParentHotPictureBox lb = sender as TransParentHotPictureBox.TransParentHotPictureBox;
            if (lb != null)
            {
                if (lb.Tag is AbstractLayoutEngine)
                {
                    SixteenVideoViewContentHelper.CurrentLayout = lb.Tag as AbstractLayoutEngine;
                }
            }
        }

        /// <summary>
        /// Does nothing without a workbench. The next tick swaps this button for Back.
        /// </summary>
        private void FullScreen_Click(object sender, EventArgs e)
        {
            IWorkbench workbench = WorkbenchSingleton.Workbench;
            if (workbench != null) {
                workbench.FullScreen = true;
            }
        }

        /// <summary>
        /// Leaves full screen. The next tick shows FullScreen again.
        /// </summary>
        private void Back_Click(object sender, EventArgs e)
        {
            IWorkbench workbench = WorkbenchSingleton.Workbench;
            if (workbench != null)
            {
                workbench.FullScreen = false;
            }
        }

        /// <summary>
        /// Saves a snapshot from the first selected item. Only this handler's own check limits it
        /// to one selection; the Enabled state set by the timer also blocks clicks.
        /// </summary>
        private void CaptureBt_Click(object sender, EventArgs e)
        {
            IViewGroup GroupPlay = VideoViewContent.Instance.ViewGroup;
            if (GroupPlay.SelectedItems.Count <= 0)
            {
                return;
            }
            {
                try
                {
                    // The file name depends on the kind of player. A live view uses its camera
                    // device. A playback uses the camera of its video file, its creation time and
                    // its source position.
                    IPlay play = (GroupPlay.SelectedItems[0] as ControlViewPlay).Player;
                    string fileName = string.Empty;
                    if (play is IViewPlay)
                    {
                        IViewPlay vp = play as IViewPlay;
                        fileName = VideoConfigService.GetPictureFullName(vp.CameraDevice, false);
                    }
                    else if (play is IFilePlayBack)
                    {
                        IFilePlayBack vp = play as IFilePlayBack;
                        fileName = VideoConfigService.GetPictureFullName(new FileSaveInformation(vp.VideoFile.Camera, vp.VideoFile.FileCreateTime) { StorePosition = vp.VideoFile.SourceFilePosition });
                    }
                    // A player of neither kind leaves the name empty, so nothing is saved and no
                    // dialog appears.
                    if (fileName != string.Empty)
                    {
                        play.SavePicture(fileName);
                        ShowSaved(fileName);
                    }
                }
                catch (Exception ex)
                {
                    ICSharpCode.Core.LoggingService.Error(ex);
                }
            }
        }

        /// <summary>
        /// Starts recording on the first selected item. The file name is built the same way as for
        /// snapshots, through GetRecordFullName.
        /// </summary>
        private void RecordBt_Click(object sender, EventArgs e)
        {
            IViewGroup GroupPlay = VideoViewContent.Instance.ViewGroup;
            if (GroupPlay.SelectedItems.Count <= 0)
            {
                return;
            }
            {
                try
                {
                    IPlay play = (GroupPlay.SelectedItems[0] as ControlViewPlay).Player;
                    string fileName = string.Empty;
                    if (play is IViewPlay ) 
                    {
                        IViewPlay vp = play as IViewPlay;
                        fileName = VideoConfigService.GetRecordFullName(vp.CameraDevice, false);
                    }
                    else if (play is IFilePlayBack)
                    {
                        IFilePlayBack vp = play as IFilePlayBack;
                        fileName = VideoConfigService.GetRecordFullName(new FileSaveInformation(vp.VideoFile.Camera, vp.VideoFile.FileCreateTime) { StorePosition = vp.VideoFile.SourceFilePosition });
                    }
                   if (fileName != string.Empty)
                    {
                        play.StartRecordVideo(fileName);
                        // Stores the file under the selected item, so StopRecordBt can show it
                        // later. A second start on the same item overwrites the entry.
                        m_RecordFiles[GroupPlay.SelectedItems[0]] = fileName;
                    }
                }
                catch (Exception ex)
                {
                    ICSharpCode.Core.LoggingService.Error(ex);
                }
            }
        }

        /// <summary>
        /// Stops recording on the first selected item and then shows the file stored when recording
        /// started.
        /// </summary>
        private void StopRecordBt_Click(object sender, EventArgs e)
        {
            IViewGroup GroupPlay = VideoViewContent.Instance.ViewGroup;
            if (GroupPlay.SelectedItems.Count <= 0)
            {
                return;
            }
            {
                GroupPlay.SelectedItems[0].StopRecordVideo();
                // A window that was not recording saved no file.
                string file;
                if (m_RecordFiles.TryGetValue(GroupPlay.SelectedItems[0], out file))
                {
                    // Removing the entry means a second stop click on the same item opens no
                    // dialog.
                    m_RecordFiles.Remove(GroupPlay.SelectedItems[0]);
                    ShowSaved(file);
                }
            }
        }

        /// <summary>The file each window records to.</summary>
        readonly Dictionary<IPlay, string> m_RecordFiles = new Dictionary<IPlay, string>();

        /// <summary>Shows the "file saved" dialog for the file, unless the user turned it off.</summary>
        void ShowSaved(string fileName)
        {
            // Clears NotShowNextTime before each display. ShowDialog is modal, so the click
            // handler waits until the dialog closes.
            if (VideoConfigService.ShowTooltipForm)
            {
                TooltipForm.Instance.FileName = fileName;
                TooltipForm.Instance.NotShowNextTime = false;
                TooltipForm.Instance.ShowDialog();
            }
        }

		void PlayerToolPanel_Resize(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Toggles auto-flip. Within a second the timer tick updates the TPNotAuto images and
        /// enables or disables the page buttons.
        /// </summary>
        private void TPNotAuto_Click(object sender, EventArgs e)
        {
            VideoViewContent.Instance.ViewGroup.Manager.IsAutoFlip = !VideoViewContent.Instance.ViewGroup.Manager.IsAutoFlip;
        }

        /// <summary>
        /// Asks the view group's manager to go back one page of the patrol.
        /// </summary>
        private void TPPageUp_Click(object sender, EventArgs e)
        {
            VideoViewContent.Instance.ViewGroup.Manager.PreviewPatrolor();
        }

        /// <summary>
        /// Asks the view group's manager to go forward one page of the patrol.
        /// </summary>
        private void TPPageDown_Click(object sender, EventArgs e)
        {
            VideoViewContent.Instance.ViewGroup.Manager.NextPatrolor();
        }

        /// <summary>
        /// Activates the first control in the view's work area if there is one. Otherwise the click
        /// does nothing.
        /// </summary>
        private void Menu_Click(object sender, EventArgs e)
        {
            if (((((AbstractBaseViewContent)VideoViewContent.Instance).Control as ViewControl).WorkArea.WorkAreaControls.Count > 0))
            {
                (((AbstractBaseViewContent)VideoViewContent.Instance).Control as ViewControl).WorkArea.WorkAreaControls[0].IsActive = true;
            }
        }

        /// <summary>
        /// Opens the volume control through its shared SetVolume.Instance.
        /// </summary>
        private void transParentHotPictureBox1_Click(object sender, EventArgs e)
        {
            SetVolume.Instance.ShowControl();
        }
	}
}
