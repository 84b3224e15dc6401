/*
 * Menu command that has the owning explorer load its playlists, with no error handling here, so
 * exceptions go to the caller.
 */
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class LoadClassCommand : AbstractMenuCommand
    {
        #region AbstractMenuCommand 成员

        public override void Run()
        {
            PlayMapListExplorerControl explorer = this.Owner as PlayMapListExplorerControl;
            if (explorer != null)
            {
                explorer.LoadPlayList();
            }
        }

        #endregion
    }
}
