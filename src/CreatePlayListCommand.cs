/*
 * Menu command that has the owning playlist explorer create a new playlist, showing any failure
 * with a localized prefix and logging it.
 */
using System;
using System.Text;
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class CreatePlayListCommand : AbstractMenuCommand
    {
        #region AbstractMenuCommand 成员

        public override void Run()
        {
            PlayMapListExplorerControl explorer = this.Owner as PlayMapListExplorerControl;
            if (explorer != null)
            {
                try
                {
                    explorer.CreatePlayList();
                }
                catch (Exception ex)
                {
                    MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.CreateFailed") + ", " + ex.Message);
                    // The exception's ToString is appended after a fixed English line, so the
                    // stack trace also reaches the log.
                    LoggingService.Error("Create new video playlist failed.\r\n"+ ex);
                }
            }
        }

        #endregion
    }
}
