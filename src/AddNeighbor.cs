/*
 * Shows a caller-supplied list of routes as icons in a list view and lets the user log in to one
 * of them. Double-clicking an item, or choosing the context-menu entry, calls Connect, which opens
 * a Login dialog for the selected route. When that dialog returns OK, the route's icon is removed
 * from the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PictureButton;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Proxy;
using ICSharpCode.Core;
using SixteenVideo;

namespace SixteenVideo
{
    public class AddNeighbor : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListView routeList;
        private System.Windows.Forms.ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsiConnect;

        /// <summary>
        /// Kept by reference and only read here; if null, the view stays empty.
        /// </summary>
        IList<Route> m_NeighborRouteList;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNeighbor));
            this.routeList = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // routeList
            // 
            this.routeList.ContextMenuStrip = this.contextMenuStrip1;
            this.routeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.routeList.LargeImageList = this.imageList1;
            this.routeList.Location = new System.Drawing.Point(0, 0);
            this.routeList.Name = "routeList";
            this.routeList.Size = new System.Drawing.Size(507, 298);
            this.routeList.TabIndex = 0;
            this.routeList.UseCompatibleStateImageBehavior = false;
            this.routeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.routeList_MouseClick);
            this.routeList.DoubleClick += new System.EventHandler(this.routeList_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiConnect});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // tsiConnect
            // 
            this.tsiConnect.Name = "tsiConnect";
            this.tsiConnect.Size = new System.Drawing.Size(94, 22);
            this.tsiConnect.Text = "连接";
            this.tsiConnect.Click += new System.EventHandler(this.tsiConnect_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "network-neiborhood01.png");
            // 
            // AddNeighbor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 298);
            this.Controls.Add(this.routeList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNeighbor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网上邻域";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public AddNeighbor(IList<Route> list)
        {
            InitializeComponent();

            m_NeighborRouteList = list;

            // Must follow InitializeComponent, because it adds items to routeList, which that call
            // creates.
            InitListView();


            this.Icon = ResourceService.GetIcon("Icons.16x16.TORTAVIA.Route");
        }

        private void InitListView()
        {
            if (m_NeighborRouteList != null)
            {
                ListViewItem item;
                foreach (Route route in m_NeighborRouteList)
                {
                    item = this.routeList.Items.Add(route.RouteName);
                    // Index 0 is the only image loaded into imageList1. The Tag holds the Route so
                    // Connect can get it back from the selected item.
                    item.ImageIndex = 0;
                    item.Tag = route;
                }
            }
        }


        private void routeList_DoubleClick(object sender, EventArgs e)
        {
            Connect();
        }

        private void routeList_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu item's enabled state changes only on a mouse click, so it follows the
            // selection as of the last click.
            if (this.routeList.SelectedItems.Count > 0)
            {
                this.tsiConnect.Enabled = true;
            }
            else
            {
                this.tsiConnect.Enabled = false;
            }
        }

        private void tsiConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Acts on the first selected item only; items whose Tag is not a Route are ignored.
        /// </summary>
        public void Connect()
        {
            if (this.routeList.SelectedItems.Count > 0 && this.routeList.SelectedItems[0] != null)
            {
                ListViewItem item = this.routeList.SelectedItems[0];

                Route route = this.routeList.SelectedItems[0].Tag as Route;

                if (route != null)
                {

                    using (Login login = new Login(route))
                    {
                        if (login.ShowDialog() == DialogResult.OK)
                        {
                            // Only the list-view item is removed; the Route stays in
                            // m_NeighborRouteList.
                            item.Remove();//倒入成功，删除
                        }
                    }
                }
            }
        }
    }
}
