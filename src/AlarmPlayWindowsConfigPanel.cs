/*
 * Lets the user choose which view panels in a layout serve as alarm playback windows, and keeps
 * that choice in the AlarmPlayers singleton. AlarmPlayConfigSetting creates the panel in
 * InitControl, which also marks the saved windows as selected. SetInformation copies the selected
 * panels' numbers back and saves them. InitControl must run before Control or SetInformation,
 * since both use the panel it creates.
 */
using System;
using System.Text;
using TORTAVIA.NetView.UI;
using System.Windows.Forms;
using ICSharpCode.SharpDevelop;
using System.Security.Cryptography;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using System.Data;
using System.Drawing;
using TORTAVIA.NetView.Controls;

namespace SixteenVideo
{
    /// <summary>
    /// 用于配置告警监视窗口的面板
    /// </summary>
    class AlarmPlayWindowsConfigPanel : IDialogPanel
    {
        /// <summary>
        /// 布局面板
        /// </summary>
        private LayoutPanel m_LayoutPanel;

        public AlarmPlayWindowsConfigPanel()
        {
            m_LayoutPanel = new LayoutPanel();
            // Shows the last layout in LayoutServices.NormalLayouts; if that collection were
            // empty, the index would be -1.
            this.m_LayoutPanel.CurrentLayout = LayoutServices.NormalLayouts[LayoutServices.NormalLayouts.Count - 1];
        }
        #region IDialogPanel 成员
        public object CustomizationObject
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public System.Windows.Forms.Control Control
        {
            get
            {
                return this.m_LayoutPanel;
            }
        }


        public bool EnableFinish
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 处理父界面发过来的消息
        /// SettingDialog发过来调用 SetInformation 消息
        /// SettingDialog发过来调用 InitControl 消息
        /// </summary>
        public bool ReceiveDialogMessage(DialogMessage message)
        {
            switch (message)
            {
                case DialogMessage.SetInformation:
                    // Clearing first makes the save replace the stored set rather than add to it,
                    // so a saved {1, 3} with panels 3 and 4 selected ends as {3, 4}.
                    AlarmPlayers.Instance.AlarmWindows.Clear();
                    foreach (IViewPanel viewPanel in this.m_LayoutPanel.SelectedItems)
                    {
                        AlarmPlayers.Instance.AlarmWindows.Add(viewPanel.NO);
                    }
                    AlarmPlayers.Instance.SaveAlarmWindows();
                    break;
                case DialogMessage.InitControl:
                    // For each saved number, the first panel in the layout whose NO matches is
                    // marked selected; saved numbers with no matching panel are skipped.
                    foreach (int AlarmWindow in AlarmPlayers.Instance.AlarmWindows)
                    {
                        foreach (Control control in this.m_LayoutPanel.Controls)
                        {
                            IViewPanel viewPanel = control as IViewPanel;
                            if (viewPanel != null && viewPanel.NO == AlarmWindow)
                            {
                                viewPanel.State = true;
                                // Stops at the first match, so a duplicate NO in the layout leaves
                                // the later panel unselected.
                                break;
                            }
                        }
                    }
                    break;
            }
            
            // Returns true for every message, including ones not handled above.
            return true;
        }

        public event EventHandler EnableFinishChanged;

        #endregion
    }
    /// <summary>
    /// 告警监视窗口设置
    /// </summary>
    public class AlarmPlayConfigSetting : ISetting, ICommand
    {
        public AlarmPlayConfigSetting()
        {
        }

        AlarmPlayWindowsConfigPanel f_AlarmPlayWindowsConfigPanel;
        #region ISetting 成员

        public System.Windows.Forms.Control Control
        {
            get
            {
                // These settings are applied again on each read of Control; reading it before
                // InitControl fails on the null panel.
                f_AlarmPlayWindowsConfigPanel.Control.Location = new Point(5, 10);
                f_AlarmPlayWindowsConfigPanel.Control.BackColor = Color.White;
                f_AlarmPlayWindowsConfigPanel.Control.Dock = DockStyle.Fill;
                return f_AlarmPlayWindowsConfigPanel.Control;
            }
        }

        bool m_Inited = false;

        public bool InitControl()
        {
            // The flag keeps repeated calls from creating a new panel, so the user's unsaved
            // selections survive and the saved windows are loaded only once.
            if (!m_Inited)
            {
                f_AlarmPlayWindowsConfigPanel = new AlarmPlayWindowsConfigPanel();
                f_AlarmPlayWindowsConfigPanel.ReceiveDialogMessage(DialogMessage.InitControl);
                m_Inited = true;
            }
            return m_Inited;
        }

        public string Title
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.Option.Dialog.AlarmPlayWindowSetting");
            }
        }

        public bool SetInformation()
        {
            // Writes the current selection through AlarmPlayers.SaveAlarmWindows.
            return f_AlarmPlayWindowsConfigPanel.ReceiveDialogMessage(DialogMessage.SetInformation);
        }

        public bool Inited
        {
            get
            {
                return m_Inited;
            }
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

        public event EventHandler OwnerChanged;

        #endregion
    }
}
