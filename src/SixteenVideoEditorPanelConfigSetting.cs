/*
 * Exposes the video settings panel as an options page. InitControl builds the panel once and loads
 * the current values, Control places it on the page, and SetInformation saves through the panel's
 * OK handling. InitControl must run before Control or SetInformation, because both use the panel
 * it creates.
 */
using System;
using System.Text;
using TORTAVIA.NetView.AddIn;
using System.Windows.Forms;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop;
using System.Drawing;

namespace SixteenVideo
{
    public class SixteenVideoEditorPanelConfigSetting : ISetting
    {
        SixteenVideoEditorPanel f_SixteenVideoEditorPanel;
        /// <summary>
        /// Guards InitControl so later calls keep the existing panel and any edits made in it.
        /// </summary>
        bool m_Inited;
        #region ISetting 成员

        public System.Windows.Forms.Control Control
        {
            get
            {
                // Position and background are applied again on every access, before the panel is
                // returned.
                f_SixteenVideoEditorPanel.Control.Location = new Point(5, 10);
                f_SixteenVideoEditorPanel.Control.BackColor = Color.White;
                return f_SixteenVideoEditorPanel.Control;
            }
        }

        public bool InitControl()
        {
            if (!m_Inited)
            {
                f_SixteenVideoEditorPanel = new SixteenVideoEditorPanel();
                f_SixteenVideoEditorPanel.ReceiveDialogMessage( DialogMessage.Activated);
                m_Inited = true;
            }
            return m_Inited;
        }

        public string Title
        {
            get { return ResourceService.GetString("TORTAVIA.Option.Dialog.VideoSetting"); }
        }

        public bool SetInformation()
        {
            // Passes on the panel's result for OK, after the panel has written and saved the
            // values.
            return f_SixteenVideoEditorPanel.ReceiveDialogMessage(DialogMessage.OK);
        }

        public bool Inited
        {
            get { return m_Inited; }
        }

        #endregion

        #region ICommand 成员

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

#pragma warning disable 67
        /// <summary>
        /// Event is called when Owner property
        /// </summary>
        public event EventHandler OwnerChanged;
#pragma warning restore 67

        #endregion
    }
}
