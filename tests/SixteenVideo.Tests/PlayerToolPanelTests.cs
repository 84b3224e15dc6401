/*
 * Drives the video view's player tool panel on the shared UI thread and checks how its buttons act
 * on the view's grid, players, patrol manager and the capture and record folders. The helpers
 * reach the panel's private button fields and its private timer method by reflection. After each
 * state change a test calls Tick, so the buttons' Visible and Enabled flags follow that change
 * without waiting for the panel's timer. Every test opens a fresh view through ViewTests.OpenView.
 * Settings written to VideoConfigService and PropertyService are process-wide, so some tests put
 * back what they changed, such as the screen mode and the catch-picture property.
 */
using System.Collections.Generic;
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
        /// <summary>
        /// Finds the panel in the first panel of the view group's only SplitContainer; Single
        /// throws unless there is exactly one of each, so a change to the view's layout fails here
        /// before any assertion.
        /// </summary>
        static PlayerToolPanel Panel(VideoViewContent view)
        {
            SplitContainer split = ((Control)view.ViewGroup).Controls.OfType<SplitContainer>().Single();
            return split.Panel1.Controls.OfType<PlayerToolPanel>().Single();
        }

        /// <summary>
        /// Buttons are private fields of the panel looked up by field name, so a renamed field
        /// leaves GetField returning null and the lookup throws.
        /// </summary>
        static Control Button(VideoViewContent view, string name)
        {
            return Field(Panel(view), name);
        }

        /// <summary>
        /// Also used by RecordTests and SettingsTests to read any instance field, public or
        /// private, of an object; the value is cast to Control, so it fits only fields that hold
        /// controls.
        /// </summary>
        internal static Control Field(object owner, string name)
        {
            return (Control)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>What the panel's one-second timer does.</summary>
        static void Tick(VideoViewContent view)
        {
            // Calls the private UpdateToolBar directly instead of waiting a second, so the
            // assertions after it see the state a tick would set.
            typeof(PlayerToolPanel).GetMethod("UpdateToolBar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel(view), null);
        }

        static string NewFolder(string name)
        {
            // Each call gives a new path under the temp folder with a GUID, so calls and runs do
            // not collide; the folder is not created here, which lets a test check that nothing
            // created it.
            return Path.Combine(Path.GetTempPath(), "sixteenvideo-" + name + "-" + System.Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void LayoutButtonsChangeTheGridsLayout()
        {
            // Ui.Run executes the body on the message-loop thread and rethrows a failure from
            // there, including one raised by a timer, as this test's failure.
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                Ui.Click(Button(view, "NineWindows"));
                // The layout engine's ID names the arrangement the clicked button chose.
                Assert.Equal("LayoutNine", ((AbstractLayoutEngine)view.ViewGroup.CurrentLayout).ID);
                Ui.Click(Button(view, "FullScreen"));
                // FullScreen switches the whole workbench, and Back switches it back.
                Assert.True(Host.Workbench.FullScreen);
                Ui.Click(Button(view, "Back"));
                Assert.False(Host.Workbench.FullScreen);

                // In wide screen mode the panel swaps the nine-window button for the wide
                // three-window one, but only on a tick, hence Tick before Visible is checked.
                view.ViewGroup.ScreenMode = ScreenMode.Wide;
                Tick(view);
                Assert.False(Button(view, "NineWindows").Visible);
                Assert.True(Button(view, "WideThree").Visible);
                Ui.Click(Button(view, "WideThree"));
                Assert.Equal("LayoutWideThree", ((AbstractLayoutEngine)view.ViewGroup.CurrentLayout).ID);
                // Puts back the normal screen mode this test changed.
                view.ViewGroup.ScreenMode = ScreenMode.Normal;
            });
        }

        [Fact]
        public void TheTimerFollowsPlayingRecordingAndPatrolling()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                // With nothing playing, capture and record are disabled and the patrol buttons are
                // hidden.
                Tick(view);
                Assert.False(Button(view, "CaptureBt").Enabled);
                Assert.False(Button(view, "RecordBt").Enabled);
                Assert.False(Button(view, "TPNotAuto").Visible);

                // Playing c1 and recording on the selected window enables capture and, at the next
                // tick, swaps the record button for the stop button.
                view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
                view.ViewGroup.SelectedItems[0].StartRecordVideo(Path.GetTempFileName());
                Tick(view);
                Assert.True(Button(view, "CaptureBt").Enabled);
                Assert.False(Button(view, "RecordBt").Visible);
                Assert.True(Button(view, "StopRecordBt").Visible);
                // The recording is stopped before the patrol checks, so only the patrol state
                // changes below.
                view.ViewGroup.SelectedItems[0].StopRecordVideo();

                ViewPlayManager manager = view.ViewGroup.Manager;
                // Patrols every camera of the root office with auto flip off, as the click below
                // turning it on shows; paging is enabled while flipping is manual.
                manager.StartPatrolor(ModuleManager.Instance.RootOffice.GetItems<CameraDevice>(), false);
                Tick(view);
                Assert.True(Button(view, "TPNotAuto").Visible);
                Assert.True(Button(view, "TPPageDown").Enabled);
                // TPNotAuto toggles automatic flipping: the first click turns it on, which
                // disables page down at the next tick, and the second click turns it off again.
                Ui.Click(Button(view, "TPNotAuto"));
                Assert.True(manager.IsAutoFlip);
                Tick(view);
                Assert.False(Button(view, "TPPageDown").Enabled);
                Ui.Click(Button(view, "TPNotAuto"));
                // The selected window's camera ID is taken before paging, so page down can be seen
                // moving to another camera and page up returning to this one.
                string first = ((IViewPlay)manager.SelectedPlay.Player).CameraDevice.ID;
                Ui.Click(Button(view, "TPPageDown"));
                Assert.NotEqual(first, ((IViewPlay)manager.SelectedPlay.Player).CameraDevice.ID);
                Ui.Click(Button(view, "TPPageUp"));
                Assert.Equal(first, ((IViewPlay)manager.SelectedPlay.Player).CameraDevice.ID);
                // Stopping the patrol hides the paging buttons at the next tick.
                manager.StopPatrolor();
                Tick(view);
                Assert.False(Button(view, "TPPageUp").Visible);
            });
        }

        [Fact]
        public void CaptureWithNoWindowSelectedDoesNothingAndTheVolumeButtonOpensTheSlider()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                string pictures = NewFolder("pictures");
                VideoConfigService.ManualPictureSavePath = pictures;
                // With a camera playing but no window selected, Capture must write nothing; the
                // folder may not even exist, so the assertion accepts a missing folder or an empty
                // one.
                view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
                view.ViewGroup.Manager.SelectedPlay = null;
                Ui.Click(Button(view, "CaptureBt"));
                Assert.False(Directory.Exists(pictures) && Directory.GetFiles(pictures).Length > 0);

                // The volume button is a picture box field; clicking it shows the shared SetVolume
                // instance, which is hidden again afterwards.
                Ui.Click(Button(view, "transParentHotPictureBox1"));
                Assert.True(TORTAVIA.ViewPlay.SetVolume.Instance.Visible);
                TORTAVIA.ViewPlay.SetVolume.Instance.Hide();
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
                // ShowTooltipForm makes capture and stop-record open the modal saved dialog, which
                // Ui.Answer must close or the click would not return.
                VideoConfigService.ShowTooltipForm = true;
                view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
                string shown = null;
                // The dialog is modal: its own OK button closes it.
                Ui.Answer(() => Ui.Click(Button(view, "CaptureBt")), dialog =>
                {
                    // The file name is read while the dialog is still open, then compared with the
                    // single file the capture wrote.
                    shown = TooltipForm.Instance.FileName;
                    Ui.Click(Field(dialog, "btnOk"));
                    return dialog.DialogResult;
                });
                string picture = Directory.GetFiles(pictures).Single();
                // The picture's name starts with the display name of camera c1 in the test data,
                // then an opening bracket.
                Assert.StartsWith("Gate A.01[", Path.GetFileName(picture));
                Assert.Equal(picture, shown);
                // Pressing the dialog's OK leaves the shared TooltipForm instance hidden.
                Assert.False(TooltipForm.Instance.Visible);

                // Record starts on the selected window, the same one that just captured.
                Ui.Click(Button(view, "RecordBt"));
                IPlay first = view.ViewGroup.SelectedItems[0];
                Assert.True(first.IsRecording);
                // Each window keeps its record file: stopping the first names the first's file.
                ControlViewPlay second = (ControlViewPlay)view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c4"));
                // The second window is selected so that its own Record click starts it; the first
                // is then selected again so Stop acts on the first.
                view.ViewGroup.Manager.SelectedPlay = second;
                Ui.Click(Button(view, "RecordBt"));
                view.ViewGroup.Manager.SelectedPlay = (ControlViewPlay)first;
                string stopped = null;
                Ui.Answer(() => Ui.Click(Button(view, "StopRecordBt")), dialog =>
                {
                    stopped = TooltipForm.Instance.FileName;
                    // Cancel closes the dialog without its buttons; only the file name it reported
                    // matters here.
                    return DialogResult.Cancel;
                });
                Assert.False(first.IsRecording);
                Assert.True(second.IsRecording);
                // The reported file is the one c1's window wrote in the record folder, while the
                // second window keeps recording until it is stopped below.
                Assert.Equal(Directory.GetFiles(VideoConfigService.ManualRecordSavePath, "Gate A.01[*").Single(), stopped);
                second.StopRecordVideo();
            });
        }

        [Fact]
        public void TheSavedDialogConvertsAPictureAndOpensTheFile()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                string copies = NewFolder("copies");
                // Unlike the picture folder, the copy folder must already exist; the three
                // properties turn on the picture copy that the dialog makes into Imagepath.
                Directory.CreateDirectory(copies);
                VideoConfigService.ManualPictureSavePath = NewFolder("pictures");
                VideoConfigService.ShowTooltipForm = true;
                ICSharpCode.Core.PropertyService.Set("IsCatchPicture", true);
                ICSharpCode.Core.PropertyService.Set("IsChangeImage", true);
                ICSharpCode.Core.PropertyService.Set("Imagepath", copies);
                // The finally block sets IsCatchPicture back to false even when an assertion
                // fails.
                try
                {
                    view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
                    TooltipForm form = null;
                    System.Drawing.Size size = default(System.Drawing.Size);
                    string copy = null;
                    // The saved dialog is answered by its own buttons; the message boxes they open are answered OK.
                    List<string> texts = Ui.Answer(() => Ui.Click(Button(view, "CaptureBt")), dialog =>
                    {
                        // Message boxes opened by the dialog's buttons come to this same answer
                        // and close with OK; texts collects each dialog's text in order, the saved
                        // dialog's own first.
                        if (!(dialog is TooltipForm))
                            return DialogResult.OK;
                        form = (TooltipForm)dialog;
                        // Size and label are read before any button is pressed, as the form shows
                        // them when it opens.
                        size = form.Size;
                        copy = Field(form, "labFileName").Text;
                        // Handwork makes the converted copy and reports success, then OpenFile
                        // reports the file; these become texts 1 and 2.
                        Ui.Click(Field(form, "btnHandwork"));
                        Ui.Click(Field(form, "btnOpenFile"));
                        ((CheckBox)Field(form, "cBNotShowNextTime")).Checked = true;
                        Ui.Click(Field(form, "btnOk"));
                        return form.DialogResult;
                    });
                    // The form's height is derived from the image group box: its bottom plus 32
                    // plus 70, so a box ending at 200 gives 302, at a width of 381.
                    Assert.Equal(new System.Drawing.Size(381, Field(form, "groupBoxImage").Bottom + 32 + 70), size);
                    // The label shows the copy's file name, which must match this fixed pattern.
                    Assert.Matches(@"^C777\d{14}000000000011\.jpg$", copy);
                    Assert.Equal(Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.TooltipForm.ConvertImageSuccess"), texts[1]);
                    // The copy in the Imagepath folder must equal the captured picture byte for
                    // byte.
                    Assert.Equal(File.ReadAllBytes(form.FileName), File.ReadAllBytes(copies + "\\" + copy));
                    // This machine has no program that opens a picture, so the code's own report shows.
                    Assert.EndsWith(form.FileName, texts[2]);
                    Assert.False(VideoConfigService.ShowTooltipForm);

                    // After the form's file name is given the .avi extension, the shared instance
                    // has the fixed 381 by 326 size instead of the picture layout measured above.
                    form.FileName = Path.ChangeExtension(form.FileName, ".avi");
                    Assert.Equal(new System.Drawing.Size(381, 326), TooltipForm.Instance.Size);
                }
                finally
                {
                    ICSharpCode.Core.PropertyService.Set("IsCatchPicture", false);
                }
            });
        }
    }
}
