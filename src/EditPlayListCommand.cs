/*
 * Menu command that has the owning explorer save its selected playlist, showing any failure with a
 * localized prefix and logging the exception.
 */
using System;
using System.Text;
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class EditPlayListCommand : AbstractMenuCommand
    {
        #region AbstractMenuCommand 成员

        public override void Run()
        {
            // Any owner that is not the explorer yields null here, so the command silently does
            // nothing.
            PlayMapListExplorerControl explorer = this.Owner as PlayMapListExplorerControl;
            if (explorer != null)
            {
                try
                {
                    explorer.SaveSelectedPlayList();
                }
                catch (Exception ex)
                {
                    MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.PlayMapList.SaveFailed") + ", " + ex.Message);
                    LoggingService.Error(ex);
                }
            }
        }

        #endregion
    }
}
