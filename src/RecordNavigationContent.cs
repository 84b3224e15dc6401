/*
 * Wraps a RecordNavigationControl as a navigation view and exposes it through Control. Its
 * ItemDoAction and ItemStopAction events are raised again with this object as sender. Selection
 * comes in through SelectItem, which keeps only IIDName entries and passes them to the control.
 * StopItem finds the file to stop through a ControlViewPlay's player. When a record file search
 * begins, the caption of the navigate-bar button is updated, but only after a NavigateBarPanel has
 * been assigned through NavigateBarButton.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.Utility;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Controls;

using ICSharpCode.Core;

namespace SixteenVideo
{
    public class RecordNavigationContent : INavigationViewContent, IDisposable, ICommand
	{
        /// <summary>
        /// Created when the field is initialised, so it already exists when the constructor
        /// subscribes to its events.
        /// </summary>
        private RecordNavigationControl m_vc = new RecordNavigationControl();
        //原始选中的设备或通道,外部设置
        private IList<IIDName> SelectedItems = new List<IIDName>();
        private string title = "录像回放";

        /// <summary>
        /// Every member reaches the control through this virtual accessor, so a subclass that
        /// overrides it changes which control is wired, shown and stopped.
        /// </summary>
        protected virtual RecordNavigationControl vc
        {
            get
            {
                return m_vc;
            }
        }


		public RecordNavigationContent()
		{
            vc.ItemDoAction+=new EventHandler<IDNameEventArgs>(vc_ItemDoAction);
            vc.ItemStopAction+=new EventHandler<IDNameEventArgs>(vc_ItemStopAction);
            vc.RecordSearchFileBegin += new EventHandler(vc_RecordSearchFileBegin);           
		}

        void vc_RecordSearchFileBegin(object sender, EventArgs e)
        {
            // The caption is the resource string, a hyphen and the name of the control's first
            // selected item, for example "Playback-Camera 1". Button types other than
            // NavigateBarPanel are left unchanged.
            if (this.NavigateBarButton != null && this.NavigateBarButton is SixteenVideo.NavigateBarPanel)
            {
                (this.NavigateBarButton as SixteenVideo.NavigateBarPanel).Caption = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.RecordPlay") + "-" + vc.SelectedItems[0].Name;
            }
        }

        void vc_ItemStopAction(object sender, IDNameEventArgs e)
        {
            // Raising the event again makes this content object, not the inner control, the sender
            // that subscribers see.
            this.OnItemStopAction(e);
        }

        void vc_ItemDoAction(object sender, IDNameEventArgs e)
        {
            this.OnItemDoAction(e);
        }

        #region INavigationViewContent Members

        private MT.WindowsUI.NavigationPane.NavigateBarButton m_Button = null;
        public System.Windows.Forms.Control Control
        {
            get
            {
                return this.vc;
            }
        }

        public string TitleName
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public object NavigateBarButton
        {
            get
            {
                return m_Button;
            }
            set
            {
                // Values of any other type are ignored, and so is null because the is test fails
                // on it. Either way the previously stored button stays in place.
                if (value is MT.WindowsUI.NavigationPane.NavigateBarButton)
                {
                    m_Button = value as MT.WindowsUI.NavigationPane.NavigateBarButton;
                }
            }
        }

        #region IDispose成员

        /// <summary>
        /// 释放对象
        /// </summary>
        public void Dispose()
        {
            
        }

        #endregion

        

        /// <summary>
        /// 激发ItemDoAction事件
        /// </summary>
        /// <param name="e">An <see cref="IDNameEventArgs" /> instance containing the event data.</param>
        protected void OnItemDoAction(IDNameEventArgs e)
        {
            // The null test skips raising the event when nobody has subscribed.
            if (this.ItemDoAction != null)
            {
                this.ItemDoAction(this, e);
            }
        }

        /// <summary>
        /// 激发ItemStopAction事件
        /// </summary>
        /// <param name="e">An <see cref="IDNameEventArgs" /> instance containing the event data.</param>
        protected void OnItemStopAction(IDNameEventArgs e)
        {
            if (this.ItemStopAction != null)
            {
                this.ItemStopAction(this,e);
            }
        }

        public void SelectItem(IList<object> items)
        {
            // The same list instance is cleared and refilled on every call rather than replaced.
            SelectedItems.Clear();
            foreach (object item in items)
            {
                // Entries that do not implement IIDName are silently dropped.
                if (item is IIDName)
                {
                    SelectedItems.Add(item as IIDName);
                }
            }
            // If no entry qualifies, for example when all items are strings, the count is 0. The
            // control then keeps whatever selection it was given before, even though the local
            // list is now empty.
            if (SelectedItems.Count > 0)
            {
                vc.SelectedItems = SelectedItems;
            }
        }

        public virtual void StopItem(object Item)
        {
            // Items that are not a ControlViewPlay are ignored, as are views whose player does not
            // implement IFilePlayBack.
            ControlViewPlay view = Item as ControlViewPlay;
            if (view != null)
            {
                IFilePlayBack playback = view.Player as IFilePlayBack;
                if (playback != null)
                {
                    // The control is told which recording to stop by the video file of the
                    // playback, not by the view.
                    vc.StopFile(playback.VideoFile);    
                }
                
            }
        }

        #endregion

        #region ICommand Members

        public object Owner
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public void Run()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region VLC呼出设备事件

        /// <summary>
        ///呼出设备事件
        /// </summary>
        public event EventHandler<IDNameEventArgs> ItemDoAction;
        /// <summary>
        /// Occurs when [item stop action].
        /// </summary>
        public event EventHandler<IDNameEventArgs> ItemStopAction;
        #endregion

        #region ICommand Members


        public event EventHandler OwnerChanged;

        #endregion
    }
}
