/*
 * Drives the PTZ page of the video view and the stand-alone ControlNavigationControl against the
 * test camera data: moves, switches, speed, presets, cruise, when the page is enabled, and control
 * contest. The helpers walk from a VideoViewContent through its NavigateBar to the first bar
 * button's ControlNavigationer and then to its private CameraControls, read by reflection. Tests
 * assert on the camera's recorded state, such as Moving, Switches, Captured and Locked, and on the
 * titles of the MessageNotifier popups. ContestServer switches contest on and makes Gate B
 * controlled by another user, so that a refusal can be checked.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MT.WindowsUI.NavigationPane;
using TORTAVIA.NetView.Controls;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using Xunit;

namespace SixteenVideo.Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Gate B (c4) is marked as already controlled by another user with the Admin role, and the
        /// refusal message must name that role.
        /// </summary>
        static readonly string ContestServer = Data.Server.Replace("controlContest='false'", "controlContest='true'")
            .Replace("<Camera id='c4' name='Gate B' channel='1' />", "<Camera id='c4' name='Gate B' channel='1' control='true' controlledBy='other' controllerRole='Admin' />");

        static NavigateBar Bar(VideoViewContent view)
        {
            return ((ViewControl)view.Control).Navigation.Controls.OfType<NavigateBar>().Single();
        }

        static ControlNavigationer Ptz(VideoViewContent view)
        {
            // The first bar button holds the PTZ page, and its content control is the
            // ControlNavigationer.
            return (ControlNavigationer)((NavigateBarPanel)Bar(view).NavigateBarButtons[0]).Content.Control;
        }

        static CameraControls Buttons(ControlNavigationer ptz)
        {
            // The camera buttons sit in a private field, read through the reflection helper shared
            // with the player tool panel tests.
            return (CameraControls)PlayerToolPanelTests.Field(ptz, "m_CameraControls");
        }

        static CameraDevice Camera(string id)
        {
            return (CameraDevice)ModuleManager.Instance.GetItem(id);
        }

        /// <summary>The popups that a contest event shows.</summary>
        static int Popups(System.Action contest)
        {
            // Counts the open notifier forms before and after the action, so popups left by
            // earlier steps of the same test are not counted.
            int before = Application.OpenForms.OfType<MessageNotifier>().Count();
            contest();
            return Application.OpenForms.OfType<MessageNotifier>().Count() - before;
        }

        static void Press(Control button)
        {
            // Point.Empty is the button's top-left corner, so the press lands on the button; moves
            // start on press and stop on release.
            Ui.MouseDown(button, MouseButtons.Left, 1, Point.Empty);
        }

        static void Release(Control button)
        {
            Ui.MouseUp(button);
        }

        /// <summary>The preset button's menu, opened.</summary>
        static ContextMenuStrip Presets(ControlNavigationer ptz)
        {
            // The preset menu is a private field of the page, opened here so that its items can be
            // clicked or inspected.
            return Ui.Open((ContextMenuStrip)typeof(ControlNavigationer).GetField("menu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ptz));
        }

        [Fact]
        public void ThePtzPageMovesSwitchesPresetsAndCruisesTheSelectedCamera()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                ControlNavigationer ptz = Ptz(view);
                // The page stays disabled until a camera plays in the selected window.
                Assert.False(ptz.Enabled);
                view.ViewGroup.Play(Camera("c1"));
                Assert.True(ptz.Enabled);
                CameraControls buttons = Buttons(ptz);
                CameraDevice c1 = Camera("c1");
                // Maps each button to the exact command string the camera records for it, with the
                // strings as they stand.
                var moves = new Dictionary<Control, string>
                {
                    { buttons.btMoveUp, "Up" }, { buttons.btMoveDown, "Down" }, { buttons.btMoveLeft, "Left" }, { buttons.btMoveRight, "Right" },
                    { buttons.btIncIris, "IRISEnlarge" }, { buttons.btDecIris, "IRISShring" }, { buttons.btZoomIn, "FocusIn" },
                    { buttons.btZoomOut, "FocusOut" }, { buttons.btFocusIn, "ZoomIn" }, { buttons.btFocusOut, "ZoomOut" },
                };
                foreach (KeyValuePair<Control, string> move in moves)
                {
                    Press(move.Key);
                    // Each press starts exactly one move, and its release clears Moving before the
                    // next button is pressed.
                    Assert.Equal(new[] { move.Value }, c1.Moving);
                    Release(move.Key);
                    Assert.Empty(c1.Moving);
                }
                // Auto pan is pressed but never released in this test, so it stays in Moving.
                Press(buttons.btPanAuto);
                Assert.Contains("PanAuto", c1.Moving);

                buttons.trackBar1.Value = buttons.trackBar1.Maximum;
                // Setting Value does not raise Scroll, so OnScroll is invoked directly; the
                // maximum gives speed 100, which is also stored in the user's properties.
                Ui.Invoke(buttons.trackBar1, "OnScroll", System.EventArgs.Empty);
                Assert.Equal(100, c1.Speed);
                Assert.Equal(100, ModuleManager.Instance.Context.User.PropertyService.Get("CameraControlSpeed", 0));

                foreach (string name in new[] { "Light", "Wiper", "Fan", "Hot", "Aux" })
                {
                    // Two button field names differ from the camera's switch keys: Hot maps to
                    // Heater and Aux maps to AUX.
                    string key = name == "Hot" ? "Heater" : name == "Aux" ? "AUX" : name;
                    Ui.Click(PlayerToolPanelTests.Field(buttons, name + "On"));
                    Assert.True(c1.Switches[key]);
                    Ui.Click(PlayerToolPanelTests.Field(buttons, name + "Off"));
                    Assert.False(c1.Switches[key]);
                }

                ContextMenuStrip presets = Presets(ptz);
                // Choosing the preset named Door moves c1 to preset p1.
                Ui.Item(presets.Items, "Door").PerformClick();
                Assert.Equal("p1", c1.Position.ID);

                // The cruise uses the track number in the numeric box at the moment the cruise
                // button is clicked, here 3.
                buttons.nmTrackLine.Value = 3;
                Ui.Click(buttons.pb_TRACK_CRUISE);
                Assert.Equal(3, c1.CruiseTrack);
            });
        }

        [Fact]
        public void ThePageIsEnabledOnlyForAPlayingCameraTheUserMayControl()
        {
            Ui.Run(() =>
            {
                // Hall A (c2) gets the control flag but keeps only View permission, so playing c2
                // must still leave the page disabled.
                VideoViewContent view = ViewTests.OpenView(Data.Server.Replace("name='Hall A' channel='2' permissions='View'", "name='Hall A' channel='2' control='true' permissions='View'"));
                ControlNavigationer ptz = Ptz(view);
                view.ViewGroup.Play(Camera("c2"));
                Assert.False(ptz.Enabled);
                ContextMenuStrip presets = Presets(ptz);
                // With no usable preset, the menu holds an N/A item that is disabled.
                Assert.False(Ui.Item(presets.Items, "N/A").Enabled);

                view.ViewGroup.Manager.StopAllPlay();
                view.ViewGroup.Play(Camera("c1"));
                Assert.True(ptz.Enabled);
                ((ControlViewPlay)view.ViewGroup.SelectedItems[0]).Stop();
                Assert.False(ptz.Enabled);
            });
        }

        [Fact]
        public void ControlContestRequestsLocksCancelsAndTellsOfKicksAndRefusals()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView(ContestServer);
                view.ViewGroup.Play(Camera("c1"));
                CameraControls buttons = Buttons(Ptz(view));
                // With contest switched on, the panel with the apply, lock and cancel buttons is
                // visible.
                Assert.True(buttons.panelTop.Visible);

                // Apply captures control and shows the request notice; Apply then stays disabled
                // until control is lost.
                Ui.Click(buttons.btApply);
                Assert.True(Camera("c1").Captured);
                Assert.Equal(Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.RequestControl"), MessageNotifier.Last.TitleText);
                Assert.False(buttons.btApply.Enabled);
                Ui.Click(buttons.btLockControl);
                Assert.True(Camera("c1").Locked);
                Assert.False(buttons.btLockControl.Enabled);
                Assert.True(buttons.btCancelControl.Enabled);
                // Cancel steps back one stage per click: the first click unlocks, and the second
                // releases control and shows the release notice.
                Ui.Click(buttons.btCancelControl);
                Assert.False(Camera("c1").Locked);
                Ui.Click(buttons.btCancelControl);
                Assert.False(Camera("c1").Captured);
                Assert.Equal(Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ReleaeControl"), MessageNotifier.Last.TitleText);

                // A move button asks for control first in a contest system; a higher user then takes it.
                Ui.Click(buttons.btMoveUp);
                Assert.True(Camera("c1").Captured);
                // A kick by a higher user takes control away, shows the lost-control notice and
                // enables Apply again.
                Camera("c1").Contest(ModuleManager.Instance.Context.User, true, KickType.Higher);
                Assert.Equal(Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.LostControl"), MessageNotifier.Last.TitleText);
                Assert.True(buttons.btApply.Enabled);
                // The selected window plays again: its new player's events are hooked once.
                ((ControlViewPlay)view.ViewGroup.SelectedItems[0]).Play(Camera("c1"));
                // A count of exactly one popup shows that replaying the window hooked the new
                // player's contest events once.
                Assert.Equal(1, Popups(() => Camera("c1").Contest(ModuleManager.Instance.Context.User, true, KickType.Higher)));

                view.ViewGroup.Play(Camera("c4"));
                view.ViewGroup.SelectPlayer(Camera("c4"));
                // c4 is already held by an Admin user, so Apply fails and the message content
                // names that role in angle brackets.
                Ui.Click(buttons.btApply);
                Assert.Equal(Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.ControlContest.ControlFailed"), MessageNotifier.Last.TitleText);
                Assert.Contains("<Admin>", MessageNotifier.Last.ContentText);
            });
        }

        [Fact]
        public void TheBarKeepsItsButtonCountAndALocalLoginHidesPresetsAndCruise()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView();
                // Set to zero so that closing the view stores 0 in the user's properties.
                Bar(view).DisplayedButtonCount = 0;
                CameraControls closed = Buttons(Ptz(view));
                // Closing the view must also unhook the old buttons from LanguageChanged.
                SixteenVideoViewContentHelper.Close();
                Assert.False(Ui.Subscribed(typeof(ICSharpCode.Core.ResourceService), "LanguageChanged", closed));
                Assert.Equal(0, ModuleManager.Instance.Context.User.PropertyService.Get("DisplayedButtonCount", -1));
                ModuleManager.Instance.Context.User.PropertyService.Set("DisplayedButtonCount", 1);
                // The first big tool bar button reopens the view, which reads the stored count of
                // 1 back.
                Host.Workbench.BigToolBar.Items[0].PerformClick();
                Assert.Equal(1, Bar(VideoViewContent.Instance).DisplayedButtonCount);
                // On a normal login the preset button is visible.
                Assert.True(Buttons(Ptz(VideoViewContent.Instance)).btPOS.Visible);

                // A local login hides the preset, cruise and show buttons.
                view = ViewTests.OpenView(Data.Server.Replace("localLogin='false'", "localLogin='true'"));
                CameraControls buttons = Buttons(Ptz(view));
                Assert.False(buttons.btPOS.Visible);
                Assert.False(buttons.pb_TRACK_CRUISE.Visible);
                Assert.False(buttons.btShow.Visible);
            });
        }

        [Fact]
        public void TheOtherPtzPanelMovesSwitchesAndAsksForControlOnTheGivenPlayers()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView(ContestServer);
                view.ViewGroup.Play(Camera("c1"));
                // This panel is not owned by any view, so the test wires it to the view's selected
                // windows itself.
                ControlNavigationControl panel = new ControlNavigationControl();
                // Linked again whenever the window plays, as the view links its own page.
                ControlViewPlay window = (ControlViewPlay)view.ViewGroup.SelectedItems[0];
                window.AfterPlayAction += delegate { panel.SelectedItems = view.ViewGroup.SelectedItems; };
                // Linked once now, because c1 is already playing.
                panel.SelectedItems = view.ViewGroup.SelectedItems;
                CameraDevice c1 = Camera("c1");
                // The panel's buttons are private fields, reached by name through the shared
                // helper.
                Press(PlayerToolPanelTests.Field(panel, "tPBUp"));
                Assert.Contains("Up", c1.Moving);
                Release(PlayerToolPanelTests.Field(panel, "tPBUp"));
                Assert.Empty(c1.Moving);
                Ui.Click(PlayerToolPanelTests.Field(panel, "tPBWiperOn"));
                Assert.True(c1.Switches["Wiper"]);
                Ui.Click(PlayerToolPanelTests.Field(panel, "tPBRequest"));
                Assert.True(c1.Captured);
                Ui.Click(PlayerToolPanelTests.Field(panel, "tPBLock"));
                Assert.True(c1.Locked);
                // After the lock, a single cancel leaves c1 no longer captured.
                Ui.Click(PlayerToolPanelTests.Field(panel, "tPBCancel"));
                Assert.False(c1.Captured);
                window.Play(c1);
                Assert.Equal(1, Popups(() => c1.Contest(ModuleManager.Instance.Context.User, true, KickType.Higher)));
                // Disposing the panel must unhook it from LanguageChanged.
                panel.Dispose();
                Assert.False(Ui.Subscribed(typeof(ICSharpCode.Core.ResourceService), "LanguageChanged", panel));
            });
        }
    }
}
