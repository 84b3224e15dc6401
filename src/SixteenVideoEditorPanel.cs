/*
 * Connects the video settings dialog page with the stored video configuration. On Activated it
 * copies each VideoConfigService value into a SixteenVideoConfigPanel. On OK it copies them back,
 * saves them and pushes the time-division recording setting to a short-lived ViewPlay session. The
 * tooltip option is stored as ShowTooltipForm but shown as NotShowTooltipForm, so both directions
 * negate it.
 */
using System;
using TORTAVIA.NetView.Module;
using System.IO;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.UI;

using SixteenVideo;

namespace SixteenVideo
{
    public class SixteenVideoEditorPanel : ICSharpCode.SharpDevelop.IDialogPanel
    {
        /// <summary>
        /// Created once in the constructor and returned by Control, so the values loaded on
        /// Activated are the ones read back on OK.
        /// </summary>
        private SixteenVideoConfigPanel m_Control;

        public SixteenVideoEditorPanel()
        {
            this.m_Control = new SixteenVideoConfigPanel();
        }

        #region IDialogPanel Members

        public System.Windows.Forms.Control Control
        {
            get { return m_Control; }
        }

        /// <summary>
        /// No customization object is used: the getter gives null and the setter ignores its value.
        /// </summary>
        public object CustomizationObject
        {
            get { return null; }
            set {}
        }

        public bool EnableFinish
        {
            get { return true; }
        }

        public event EventHandler EnableFinishChanged;

        /// <summary>
        /// 保存 Key-Value 到Config中
        /// </summary>
        /// <param name="Name">key</param>
        /// <param name="Value">Value</param>
        private void SaveKeyValue(string Name, string Value)
        {

            if (!Directory.Exists(Name))
                Directory.CreateDirectory(Name);
            ModuleManager.Instance.Context.User.PropertyService.Set<string>(Name, Value);
        }

        /// <summary>
        /// Reads a string from the user's property store, giving an empty string when the key has
        /// no value.
        /// </summary>
        private string GetValue(string Name)
        {
            return ModuleManager.Instance.Context.User.PropertyService.Get<string>(Name, "");
        }

        /// <summary>
        /// 在完成对话框时候需要执行的操作
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ReceiveDialogMessage(ICSharpCode.SharpDevelop.DialogMessage message)
        {


            // Returns true for every message; messages other than OK and Activated are ignored.
            switch (message)
            {
                // All fields are written before the single Save, and the ViewPlay call comes after
                // it, so the settings are already stored if that call throws.
                case ICSharpCode.SharpDevelop.DialogMessage.OK:
                    //解码器回放硬盘监控路径
                    VideoConfigService.ManualPictureSavePath = m_Control.ManualPictureSavePath;
                    VideoConfigService.ManualRecordSavePath = m_Control.ManualRecordSavePath;
                    VideoConfigService.AlarmPictureSavePath = m_Control.AlarmPictureSavePath;
                    VideoConfigService.AlarmRecordSavePath = m_Control.AlarmRecordSavepath;
                    VideoConfigService.ShowTooltipForm = !(m_Control.NotShowTooltipForm);
                    VideoConfigService.CatchPictureTimerInterval = m_Control.CatchPictureTimerInterval;
                    VideoConfigService.FlipTime = m_Control.FlipTime;
                    VideoConfigService.DivisionRecordSpace = m_Control.DivisionRecordSpace;
                    VideoConfigService.DivisionRecordTime = m_Control.DivisionRecordTime;
                    VideoConfigService.RecordDivision = m_Control.RecordDivision;
                    VideoConfigService.SerialPort = m_Control.SerialPort;
                    VideoConfigService.EnablePseudoMagnify = m_Control.EnablePseudoMagnify;
                    VideoConfigService.EncoderUrl = m_Control.EncoderUrl;
                    //保存配置
                    VideoConfigService.Save();
                    //设置时间分割录像
                    SetDivisionRecordEnable(VideoConfigService.RecordDivision, VideoConfigService.DivisionRecordTime, VideoConfigService.DivisionRecordSpace);
                    break;

                case ICSharpCode.SharpDevelop.DialogMessage.Activated:
                    m_Control.ManualPictureSavePath = VideoConfigService.ManualPictureSavePath;
                    m_Control.ManualRecordSavePath = VideoConfigService.ManualRecordSavePath;
                    m_Control.AlarmPictureSavePath = VideoConfigService.AlarmPictureSavePath;
                    m_Control.AlarmRecordSavepath = VideoConfigService.AlarmRecordSavePath;
                    m_Control.NotShowTooltipForm = !VideoConfigService.ShowTooltipForm;
                    m_Control.CatchPictureTimerInterval = VideoConfigService.CatchPictureTimerInterval;
                    m_Control.FlipTime = VideoConfigService.FlipTime;
                    m_Control.DivisionRecordSpace = VideoConfigService.DivisionRecordSpace;
                    m_Control.DivisionRecordTime = VideoConfigService.DivisionRecordTime;
                    m_Control.RecordDivision = VideoConfigService.RecordDivision;
                    m_Control.SerialPort = VideoConfigService.SerialPort;
                    m_Control.EnablePseudoMagnify = VideoConfigService.EnablePseudoMagnify;
                    m_Control.EncoderUrl = VideoConfigService.EncoderUrl;
                    break;

                default:
                    break;
            }
            return true;
        }

        //设置时间分割录像
        private static void SetDivisionRecordEnable(bool flag, int time, int space)
        {
            // The temporary session uses the logged-in context's address, port and user. The
            // finally block uninitializes and disposes it even when a step throws, and the
            // exception still reaches the caller.
            ViewPlay viewPlay = new ViewPlay();
            try
            {
                viewPlay.Initialize(ModuleManager.Instance.Context.IP, ModuleManager.Instance.Context.Port, ModuleManager.Instance.Context.User.ID);

                viewPlay.EnableRecodeCover = flag;

                // The flag is read back from viewPlay rather than taken from the flag argument,
                // and time and space are sent only when it is on.
                if (viewPlay.EnableRecodeCover == true)
                {
                    viewPlay.SetRecodeCoverParam(time, space);
                }
            }
            finally
            {
                viewPlay.UnInitialize();
                viewPlay.Dispose();
            }
        }
        #endregion
    }
}
