using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using Xunit;

namespace SixteenVideo.Tests
{
    public class PlayerToolPanelTests
    {
        static Control Button(VideoViewContent view, string name)
        {
            SplitContainer split = ((Control)view.ViewGroup).Controls.OfType<SplitContainer>().Single();
            PlayerToolPanel panel = split.Panel1.Controls.OfType<PlayerToolPanel>().Single();
            return (Control)typeof(PlayerToolPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        }

        [Fact]
        public void LayoutButtonsChangeTheGridsLayout()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                Ui.Click(Button(view, "NineWindows"));
                Assert.Equal("LayoutNine", ((AbstractLayoutEngine)view.ViewGroup.CurrentLayout).ID);
                Ui.Click(Button(view, "FullScreen"));
                Assert.True(Host.Workbench.FullScreen);
                Ui.Click(Button(view, "Back"));
                Assert.False(Host.Workbench.FullScreen);
            });
        }

        [Fact]
        public void CaptureAndRecordWriteFilesInTheConfiguredFoldersAndShowTheSavedDialog()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                string pictures = Path.Combine(Path.GetTempPath(), "sixteenvideo-pictures-" + System.Guid.NewGuid().ToString("N"));
                VideoConfigService.ManualPictureSavePath = pictures;
                VideoConfigService.ShowTooltipForm = true;
                view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
                Ui.Click(Button(view, "CaptureBt"));
                string picture = Directory.GetFiles(pictures).Single();
                Assert.StartsWith("Gate A.01[", Path.GetFileName(picture));
                Assert.True(TooltipForm.Instance.Visible);
                Assert.Equal(picture, TooltipForm.Instance.FileName);
                TooltipForm.Instance.Hide();

                Ui.Click(Button(view, "RecordBt"));
                Assert.True(view.ViewGroup.SelectedItems[0].IsRecording);
                Ui.Click(Button(view, "StopRecordBt"));
                Assert.False(view.ViewGroup.SelectedItems[0].IsRecording);
                Assert.Single(Directory.GetFiles(VideoConfigService.ManualRecordSavePath, "Gate A.01[*"));
                TooltipForm.Instance.Hide();
            });
        }
    }
}
