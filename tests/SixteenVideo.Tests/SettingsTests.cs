/*
 * Checks the add-in's two Options pages through the workbench's real Options dialog, which
 * Options<T> opens on the page of the wanted setting type before editing and accepting it. The
 * video page's values are checked after a new login, to see that they are kept for that user. The
 * newest ViewPlay is checked to see that record division reaches the player. The alarm windows
 * page is checked through AlarmPlayers and the window number a played camera gets. Two tests give
 * the user a name made unique with a GUID, so settings saved by earlier runs do not show.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpDevelop.Gui;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Utility;
using TORTAVIA.ViewPlayManager;
using Xunit;

namespace SixteenVideo.Tests
{
    public class SettingsTests
    {
        /// <summary>Opens Options on the page of that type, lets change run on it, and presses OK.</summary>
        static void Options<T>(Action<T> change) where T : ISetting
        {
            Ui.Answer(() => Host.Workbench.ShowOptions(), form =>
            {
                OptionsDialog dialog = (OptionsDialog)form;
                // Settings holds one page of type T, or Single throws; its index is what ShowPage
                // needs.
                int index = dialog.Settings.IndexOf(dialog.Settings.OfType<T>().Single());
                dialog.ShowPage(index);
                change((T)dialog.Settings[index]);
                // Accept saves the page's edits before OK closes the modal dialog.
                dialog.Accept();
                return DialogResult.OK;
            });
        }

        static SixteenVideoConfigPanel Page(SixteenVideoEditorPanelConfigSetting setting)
        {
            // The setting's Control is its config panel; the cast fails for any other control.
            return (SixteenVideoConfigPanel)setting.Control;
        }

        static void Validate(TextBox box, CancelEventArgs e)
        {
            // The validating event is raised through the protected OnValidating, so no focus
            // change is needed; the handler answers by setting Cancel on e.
            Ui.Invoke(box, "OnValidating", e);
        }

        [Fact]
        public void TheVideoPageSavesItsSettingsAndPassesRecordDivisionToThePlayer()
        {
            // The workbench must exist before Ui.Run, since Options opens its dialog.
            Assert.NotNull(Host.Workbench);
            Ui.Run(() =>
            {
                string server = Data.Server.Replace("name='tester'", "name='settings-" + Guid.NewGuid().ToString("N") + "'");
                Data.Login(server);
                // The folder is created because the page refuses a missing one.
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sixteenvideo-" + Guid.NewGuid().ToString("N"))).FullName;
                Options<SixteenVideoEditorPanelConfigSetting>(setting =>
                {
                    SixteenVideoConfigPanel page = Page(setting);
                    Assert.True(PlayerToolPanelTests.Field(page, "cbRecordDivision").Visible);
                    page.ManualPictureSavePath = folder;
                    page.NotShowTooltipForm = true;
                    page.RecordDivision = true;
                    page.DivisionRecordTime = 15;
                    page.DivisionRecordSpace = 200;
                });
                // The newest ViewPlay was made when the page was accepted; it received the server
                // address, port, user, the division switch and the time 15 and space 200, and is
                // not yet initialized.
                ViewPlay player = ViewPlay.Instances.Last();
                Assert.Equal(new object[] { "127.0.0.1", 9000, "u1", true, 15, 200, false },
                    new object[] { player.IP, player.Port, player.UserID, player.EnableRecodeCover, player.RecodeCoverTime, player.RecodeCoverSpace, player.Initialized });

                // Logging in again reloads the saved settings, so the folder and the hidden saved
                // dialog come back and the page shows them.
                Data.Login(server);
                Assert.Equal(folder, VideoConfigService.ManualPictureSavePath);
                Assert.False(VideoConfigService.ShowTooltipForm);
                Options<SixteenVideoEditorPanelConfigSetting>(setting =>
                {
                    Assert.Equal(folder, Page(setting).ManualPictureSavePath);
                    Assert.True(Page(setting).NotShowTooltipForm);
                    Page(setting).RecordDivision = false;
                });
                // With division switched off, the player made on accept gets a division time of 0,
                // not the 15 saved before.
                Assert.Equal(0, ViewPlay.Instances.Last().RecodeCoverTime);
            });
        }

        [Fact]
        public void ThePageRefusesAMissingOrNetworkFolderAndALocalLoginHidesDivision()
        {
            Ui.Run(() =>
            {
                Data.Login();
                SixteenVideoConfigPanel page = new SixteenVideoConfigPanel();
                TextBox box = (TextBox)PlayerToolPanelTests.Field(page, "tbManualPicPath");
                CancelEventArgs missing = new CancelEventArgs(), network = new CancelEventArgs(), good = new CancelEventArgs();
                // A missing folder cancels validation with a single message made of the picture
                // label followed by the path-not-exist text.
                box.Text = "/no/such/folder";
                Assert.Equal(new[] { Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.Config.ManMadePicture") + Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.Config.PathNotExist") },
                    Ui.Answer(() => Validate(box, missing)));
                // A network share is refused with one message; an existing local folder then
                // passes with none.
                box.Text = @"\\server\share";
                Assert.Single(Ui.Answer(() => Validate(box, network)));
                box.Text = Path.GetTempPath();
                Validate(box, good);
                Assert.Equal(new[] { true, true, false }, new[] { missing.Cancel, network.Cancel, good.Cancel });

                // Under a local login the division checkbox is hidden while the path box stays;
                // the panel is shown in a form first, since Visible is false for a control that is
                // not shown.
                Data.Login(Data.Server.Replace("localLogin='false'", "localLogin='true'"));
                Form form = new Form();
                form.Controls.Add(new SixteenVideoConfigPanel());
                form.Show();
                SixteenVideoConfigPanel local = (SixteenVideoConfigPanel)form.Controls[0];
                Assert.False(PlayerToolPanelTests.Field(local, "cbRecordDivision").Visible);
                Assert.True(PlayerToolPanelTests.Field(local, "tbManualPicPath").Visible);
                form.Close();
            });
        }

        [Fact]
        public void TheAlarmWindowsPageKeepsTheChosenTilesAndTheViewSkipsThem()
        {
            Ui.Run(() =>
            {
                string server = Data.Server.Replace("name='tester'", "name='alarms-" + Guid.NewGuid().ToString("N") + "'");
                VideoViewContent view = ViewTests.OpenView(server);
                Options<AlarmPlayConfigSetting>(setting =>
                {
                    // The tiles numbered 1 and 3 are marked as alarm windows.
                    foreach (ViewPanel tile in setting.Control.Controls.OfType<ViewPanel>().Where(t => t.NO == 1 || t.NO == 3))
                        tile.State = true;
                });
                Assert.Equal(new[] { 1, 3 }, AlarmPlayers.Instance.AlarmWindows);
                view.ViewGroup.Manager.SelectedPlay = null;
                // With no window selected, playing c1 skips alarm window 1 and takes window 2.
                Assert.Equal(2, ((ControlViewPlay)view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"))).VideoNo);

                // After a new login the page shows the same two tiles chosen.
                Data.Login(server);
                Options<AlarmPlayConfigSetting>(setting =>
                    Assert.Equal(new[] { 1, 3 }, setting.Control.Controls.OfType<ViewPanel>().Where(t => t.State).Select(t => t.NO).OrderBy(n => n)));
                // After a restart the saved windows are skipped from the start.
                QueueManager.ExcludeList.Clear();
                // The exclude list was cleared, so this new view must skip windows 1 and 3 from
                // the saved setting alone.
                view = ViewTests.OpenView(server);
                view.ViewGroup.Manager.SelectedPlay = null;
                Assert.Equal(2, ((ControlViewPlay)view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"))).VideoNo);
                // The list is cleared again so later tests start without excluded windows.
                QueueManager.ExcludeList.Clear();
            });
        }
    }
}
