/*
 * Plays a camera in the video view, but only when that view is the active content of the active
 * workbench window; otherwise it does nothing.
 */
using ICSharpCode.SharpDevelop.Gui;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;
using ICSharpCode.Core;

namespace SixteenVideo
{
	public class SixteenVideoPlayCameraVideo
	{
		public void PlayCameraVideo(CameraDevice camera)
		{
			VideoViewContent viewContent = WorkbenchSingleton.Workbench.ActiveWorkbenchWindow.ActiveViewContent as VideoViewContent;
			if (viewContent != null) {
                viewContent.ViewGroup.Play(camera);
			}
		}
	}
}
