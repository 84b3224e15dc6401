/*
 * Menu command that has the owning explorer remove its selected playlist, showing any failure with
 * a localized prefix and logging the exception.
 */
using System;
using System.Text;
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class RemovePlayListCommand : AbstractMenuCommand
    {
        #region AbstractMenuCommand 成员

        public override void Run()
        {
            // Any owner other than the explorer gives null here, and nothing is removed.
            PlayMapListExplorerControl explorer = this.Owner as PlayMapListExplorerControl;
            if (explorer != null)
            {
                try
                {
                    explorer.RemoveSelectedPlayList();
                }
                catch (Exception ex)
                {
                    MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.RemoveOneFailed") + ", " + ex.Message);
                    LoggingService.Error(ex);
                }
            }
        }

        #endregion
    }
}
