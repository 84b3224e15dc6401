/*
 * Menu command that has the owning playlist explorer clear its playlists, showing any failure with
 * a localized prefix and logging the exception.
 */
using System;
using System.Text;
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class ClearUPPlayListCommand : AbstractMenuCommand
    {
        #region AbstractMenuCommand 成员

        public override void Run()
        {
            // Any other owner makes this null, and the command then does nothing.
            PlayMapListExplorerControl explorer = this.Owner as PlayMapListExplorerControl;
            if (explorer != null)
            {
                try
                {
                    explorer.ClearPlayList();
                }
                catch (Exception ex)
                {
                    MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.ClearFailed") + ", " + ex.Message);
                    LoggingService.Error(ex);
                }
            }
        }

        #endregion
    }
}
