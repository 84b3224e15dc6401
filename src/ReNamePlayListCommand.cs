/*
 * Menu command that has the owning explorer rename a playlist, showing any failure after a
 * localized prefix and logging the exception.
 */
using System;
using System.Text;
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class ReNamePlayListCommand : AbstractMenuCommand
    {
        #region AbstractMenuCommand 成员

        public override void Run()
        {
            PlayMapListExplorerControl explorer = this.Owner as PlayMapListExplorerControl;
            if (explorer != null)
            {
                try
                {
                    explorer.ReNamePlayList();
                }
                catch (Exception ex)
                {
                    // Unlike the other playlist commands, the prefix and message are joined by a
                    // comma with no space.
                    MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.ReNameFailed") + "," + ex.Message);
                    LoggingService.Error(ex);
                }
            }
        }

        #endregion
    }
}
