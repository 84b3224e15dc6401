/*
 * xUnit tests that drive the SixteenVideo view inside the shared workbench host, each running its
 * body through Ui.Run. Almost every test starts with OpenView, which closes any open view, logs in
 * with a server description and opens the view from the main menu. The tests then act on it
 * through menu items, key strokes, commands and tree clicks. They read the results back through
 * the small helpers Window, Playing and DeviceTree. The workbench, ModuleManager.Instance and
 * AlarmPlayers.Instance are shared across tests, so a test that changes alarm windows, screen mode
 * or a patrol puts it back before it ends. Condition builds add-in conditions from XML attributes
 * so the condition evaluators can be called directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop.Gui;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Utility;
using Xunit;

namespace SixteenVideo.Tests
{
    public class ViewTests
    {
        /// <summary>Logs in to the test server and opens the view from the main menu, closing any open one first.</summary>
        internal static VideoViewContent OpenView(string server = Data.Server)
        {
            DefaultWorkbench workbench = Host.Workbench;
            // Closing first makes the menu click below open a fresh view, so at most one
            // VideoViewContent exists for SingleOrDefault to find.
            SixteenVideoViewContentHelper.Close();
            Data.Login(server);
            Ui.Item(workbench.MainMenu.Items, "SixteenVideo").PerformClick();
            ((ToolStripMenuItem)workbench.MainMenu.Items[1]).DropDownItems[0].PerformClick();
            // Returns null when the click opened no view, which the roles test relies on;
            // SingleOrDefault throws if more than one view is open.
            return workbench.ViewContentCollection.OfType<VideoViewContent>().SingleOrDefault();
        }

        /// <summary>
        /// Cast throws if any managed control is not a ControlViewPlay, and Single throws unless
        /// exactly one window has that number.
        /// </summary>
        static ControlViewPlay Window(IViewGroup group, int videoNo)
        {
            return group.Manager.Controls.Cast<ControlViewPlay>().Single(w => w.VideoNo == videoNo);
        }

        /// <summary>
        /// Yields null for a window whose Player is not an IViewPlay, so expected page arrays below
        /// use null for empty windows.
        /// </summary>
        static string Playing(ControlViewPlay window)
        {
            IViewPlay player = window.Player as IViewPlay;
            return player == null ? null : player.CameraDevice.Name;
        }

        static TreeView DeviceTree(VideoViewContent view)
        {
            // Entry 0 of the explorer's view contents is taken as the classical device tree; entry
            // 1 is used as the category tree in later tests.
            return ((ClassicalStyleExplorerControl)view.Explorer.ViewContentCollection[0].Control).treeView1;
        }

        [Fact]
        public void OpenFromTheMenuAndTheBigToolBarSelectsTheFirstWindowThatIsNotAnAlarmWindow()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                Assert.NotNull(view);
                // Window 1 is expected to be selected when no alarm windows are registered.
                Assert.Equal(1, ((ControlViewPlay)view.ViewGroup.SelectedItems[0]).VideoNo);

                Host.Workbench.BigToolBar.Items[0].PerformClick();
                // Clicking the big toolbar's first button while the view is open must not add a
                // second view.
                Assert.Single(Host.Workbench.ViewContentCollection.OfType<VideoViewContent>());

                SixteenVideoViewContentHelper.Close();
                Assert.Empty(Host.Workbench.ViewContentCollection.OfType<VideoViewContent>());
                // With windows 1 and 2 marked as alarm windows, the reopened view selects window
                // 3, the first window outside that list.
                AlarmPlayers.Instance.AlarmWindows.AddRange(new[] { 1, 2 });
                Host.Workbench.BigToolBar.Items[0].PerformClick();
                VideoViewContent reopened = Host.Workbench.ViewContentCollection.OfType<VideoViewContent>().Single();
                Assert.NotSame(view, reopened);
                Assert.Equal(3, ((ControlViewPlay)reopened.ViewGroup.SelectedItems[0]).VideoNo);
                // Cleared so later tests open with no alarm windows and window 1 selected.
                AlarmPlayers.Instance.AlarmWindows.Clear();
            });
        }

        [Fact]
        public void AUserWithoutTheRolesCannotOpenTheView()
        {
            Ui.Run(() =>
            {
                // Swapping the EnterpriseAdmin role for Guest in the server description makes the
                // menu path open no view, so OpenView returns null.
                Assert.Null(OpenView(Data.Server.Replace("roles='EnterpriseAdmin'", "roles='Guest'")));
            });
        }

        [Fact]
        public void DoubleClickingACameraPlaysItInTheGrid()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                TreeView tree = DeviceTree(view);
                TreeNode gate = tree.GetAllNodes().First(n => n.Text == "Gate A");
                // EnsureVisible makes the node's Bounds refer to a painted row before they are
                // used as the click point.
                gate.EnsureVisible();
                // Click count 2 is a double-click, placed 2 pixels inside the node's top-left
                // corner.
                Ui.MouseDown(tree, MouseButtons.Left, 2, gate.Bounds.Location + new System.Drawing.Size(2, 2));
                Assert.Equal("Gate A", Playing(Window(view.ViewGroup, 1)));
                // Playing a camera also sets IsPlaying on the shared device "c1".
                Assert.True(((CameraDevice)ModuleManager.Instance.GetItem("c1")).IsPlaying);

                new SixteenVideoPlayCameraVideo().PlayCameraVideo((CameraDevice)ModuleManager.Instance.GetItem("c2"));
                Assert.Equal("Hall A", Playing(Window(view.ViewGroup, 2)));
                // With two cameras playing, the layout is expected to be LayoutFour.
                Assert.Equal("LayoutFour", ((AbstractLayoutEngine)view.ViewGroup.CurrentLayout).ID);

                ((ClassicalStyleExplorerControl)view.Explorer.ViewContentCollection[0].Control).PlayAllCamera(tree.Nodes[0]);
                // Playing the whole root's five cameras moves the layout to LayoutSix.
                Assert.Equal("LayoutSix", ((AbstractLayoutEngine)view.ViewGroup.CurrentLayout).ID);
                Assert.Equal(new[] { "Gate A", "Gate B", "Hall A", "Hall B", "Yard A" },
                    view.ViewGroup.Manager.Controls.Cast<ControlViewPlay>().Select(Playing).Where(n => n != null).OrderBy(n => n));
            });
        }

        [Fact]
        public void LayoutCommandsAndKeyStrokes()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                IViewGroup group = view.ViewGroup;
                new LayoutNineCommand { Owner = group }.Run();
                Assert.Equal("LayoutNine", ((AbstractLayoutEngine)group.CurrentLayout).ID);
                // Passes only when window 9 is visible, since a hidden window gives 0.
                Assert.Equal(9, Window(group, 9).Visible ? 9 : 0);
                Assert.False(Window(group, 10).Visible);
                new LayoutWideTwelevCommand { Owner = group }.Run();
                Assert.Equal("LayoutWideTwelve", ((AbstractLayoutEngine)group.CurrentLayout).ID);
                // The layout order wraps in both directions: Next from LayoutWideTwelve gives
                // LayoutOne, Preview from LayoutOne gives LayoutSixteen, and Next from
                // LayoutSixteen gives LayoutOne again.
                new NextLayout { Owner = group }.Run();
                Assert.Equal("LayoutOne", ((AbstractLayoutEngine)group.CurrentLayout).ID);
                new PreviewLayout { Owner = group }.Run();
                Assert.Equal("LayoutSixteen", ((AbstractLayoutEngine)group.CurrentLayout).ID);
                new NextLayout { Owner = group }.Run();
                Assert.Equal("LayoutOne", ((AbstractLayoutEngine)group.CurrentLayout).ID);

                ControlViewPlay selected = (ControlViewPlay)group.SelectedItems[0];
                // F11 puts the workbench in full screen and Escape leaves it; Control+W toggles
                // between OnlyOne and Normal, and Control+T toggles the device tree.
                Ui.Key(selected, Keys.F11);
                Assert.True(Host.Workbench.FullScreen);
                Ui.Key(selected, Keys.Escape);
                Assert.False(Host.Workbench.FullScreen);
                Ui.Key(selected, Keys.Control | Keys.W);
                Assert.Equal(ScreenMode.OnlyOne, group.ScreenMode);
                Ui.Key(selected, Keys.Control | Keys.W);
                Assert.Equal(ScreenMode.Normal, group.ScreenMode);
                ViewControl control = (ViewControl)view.Control;
                Ui.Key(selected, Keys.Control | Keys.T);
                Assert.False(control.IsShowDeviceTree);
                Ui.Key(selected, Keys.Control | Keys.T);
                Assert.True(control.IsShowDeviceTree);
            });
        }

        [Fact]
        public void ContextMenuShowsTheDeviceTreeChangesLayoutAndSwitchesExplorerViews()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                ViewControl control = (ViewControl)view.Control;
                ContextMenuStrip menu = Ui.Open(((ControlViewPlay)view.ViewGroup.SelectedItems[0]).ContextMenuStrip);
                // FlipNext is hidden while no patrol runs.
                Assert.False(Ui.Item(menu.Items, "FlipNext").Available);
                Assert.True(Ui.Item(menu.Items, "Video only").Enabled);

                Ui.Item(menu.Items, "Hide device tree").PerformClick();
                Assert.False(control.IsShowDeviceTree);
                Ui.Open(menu);
                // "Video only" is disabled once the device tree is already hidden.
                Assert.False(Ui.Item(menu.Items, "Video only").Enabled);
                Ui.Item(menu.Items, "Hide device tree").PerformClick();
                Assert.True(control.IsShowDeviceTree);
                Ui.Open(menu);
                Ui.Item(menu.Items, "Video only").PerformClick();
                Assert.False(control.IsShowDeviceTree);
                control.ChangeLayout();

                // The menu is reopened after each change because the asserted item states are read
                // when it opens.
                Ui.Open(menu);
                // Opening the grid's menu, as a right-click does, fills the builder's submenu.
                ToolStripMenuItem views = (ToolStripMenuItem)Ui.Item(menu.Items, "Explorer views");
                // The middle entry is matched as a literal, while the other two come from
                // resources.
                Assert.Equal(new[] { Ui.Res("TORTAVIA.NetView.Zxvnms.DeviceRelation.Classical"), "分类浏览", Ui.Res("ZTE.NetView.AddIn.SixteenVideo.PlayMapList.PlayMapList") }, views.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(((ToolStripMenuItem)views.DropDownItems[0]).Checked);
                views.DropDownItems[1].PerformClick();
                // Clicking the second entry switches the explorer to the category view.
                Assert.IsType<CategoryExplorerContent>(view.Explorer.SelectedViewContent);

                // Here the command's owner is the manager, not the group; leaving Normal screen
                // mode hides "Next layout".
                new ChangeScreenMode { Owner = view.ViewGroup.Manager }.Run();
                Ui.Open(menu);
                Assert.False(Ui.Item(menu.Items, "Next layout").Available);
                // Restored so the shared view state is Normal for later tests.
                view.ViewGroup.ScreenMode = ScreenMode.Normal;
            });
        }

        [Fact]
        public void PatrolPlaysTheCamerasPageByPage()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                IViewGroup group = view.ViewGroup;
                // With four windows, a patrol shows four cameras per page.
                group.CurrentLayout = LayoutFourRegister.Instance.GetLayout();
                TreeView tree = DeviceTree(view);
                // Selecting the root node patrols all five cameras.
                tree.SelectedNode = tree.Nodes[0];
                new StartFlip { Owner = tree }.Run();
                Assert.True(group.Manager.IsFliping);
                Assert.True(group.Manager.IsAutoFlip);
                Func<string[]> page = () => Enumerable.Range(1, 4).Select(n => Playing(Window(group, n))).ToArray();
                // Page one follows tree order, not name order. Page two holds the fifth camera and
                // three empty windows. FlipNext on the last page wraps to page one, and
                // FlipPriview on page one goes back to the last page.
                Assert.Equal(new[] { "Gate A", "Hall A", "Yard A", "Gate B" }, page());
                new FlipNext().Run();
                Assert.Equal(new[] { "Hall B", null, null, null }, page());
                new FlipNext().Run();
                Assert.Equal("Gate A", page()[0]);
                new FlipPriview().Run();
                Assert.Equal("Hall B", page()[0]);

                ContextMenuStrip menu = Ui.Open(((ControlViewPlay)group.SelectedItems[0]).ContextMenuStrip);
                // While patrolling, FlipNext becomes available in the grid's menu.
                Assert.True(Ui.Item(menu.Items, "FlipNext").Available);
                ToolStripMenuItem manual = (ToolStripMenuItem)Ui.Item(menu.Items, "ManulFlip");
                Assert.False(manual.Checked);
                // Switching to manual flipping clears IsAutoFlip, which the evaluators below then
                // report as valid.
                manual.PerformClick();
                Assert.False(group.Manager.IsAutoFlip);
                Assert.True(new IsAutoFlip().IsValid(group, Condition(("Autox", "false"))));
                Assert.True(new IsAutoFlipConditionEvaluator().IsValid(group, null));

                tree.SelectedNode = tree.GetAllNodes().First(n => n.Text == "Encoder B");
                // Starting a patrol from a device node replaces the running one with that device's
                // two cameras.
                new StartFlip { Owner = tree }.Run();
                Assert.Equal(new[] { "Gate B", "Hall B", null, null }, page());

                TreeView categories = ((CategoryExplorerControl)view.Explorer.ViewContentCollection[1].Control).treeView1;
                categories.SelectedNode = categories.Nodes[1];
                // A category node from the category tree also starts a patrol, and page one shows
                // the same two cameras.
                new StartFlip { Owner = categories }.Run();
                Assert.True(group.Manager.IsFliping);
                Assert.Equal(new[] { "Gate B", "Hall B", null, null }, page());

                new StopFlip().Run();
                Assert.False(group.Manager.IsFliping);
                Assert.False(new IsFlipping().IsValid(group, Condition(("Fliping", "true"))));
                // Stopping clears the windows: new string[4] is four nulls.
                Assert.Equal(new string[4], page());
            });
        }

        [Fact]
        public void PatrolOfACategoryFromItsTreesMenuTakesItsCamerasAndThoseOfItsSubcategories()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                // Sixteen windows let every camera of the category fit on one page.
                view.ViewGroup.CurrentLayout = LayoutSixteenRegister.Instance.GetLayout();
                view.Explorer.ShowView(view.Explorer.ViewContentCollection[1]);
                TreeView tree = ((CategoryExplorerControl)view.Explorer.ViewContentCollection[1].Control).treeView1;
                tree.SelectedNode = tree.Nodes[1];
                // A right-click selects the category under the mouse; its menu starts the patrol.
                Ui.MouseDown(tree, MouseButtons.Right, 1, tree.Nodes[0].Bounds.Location + new System.Drawing.Size(2, 2));
                Ui.Item(Ui.Open(tree.ContextMenuStrip).Items, "StartFlip").PerformClick();
                Assert.Equal(new[] { "Gate A", "Gate B", "Hall A", "Hall B" },
                    view.ViewGroup.Manager.Controls.Cast<ControlViewPlay>().Select(Playing).Where(n => n != null));
                // Stopped so no patrol outlives the test.
                new StopFlip().Run();
            });
        }

        [Fact]
        public void PlayingAndScreenConditions()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = OpenView();
                IViewGroup group = view.ViewGroup;
                // Reports "not playing" as valid before any camera plays.
                Assert.True(new IsPlayingConditionEvaluator().IsValid(group, Condition(("IsPlaying", "false"))));
                group.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
                Assert.True(new IsPlayingConditionEvaluator().IsValid(group, Condition(("IsPlaying", "true"))));
                Assert.True(new CameraIsCanControlConditionEvaluator().IsValid(group, Condition(("CanControl", "true"))));
                group.CurrentLayout = LayoutFourRegister.Instance.GetLayout();
                group.Play((CameraDevice)ModuleManager.Instance.GetItem("c2"));
                // The control condition follows the selected window, which now plays c2, so
                // CanControl=false holds.
                Assert.True(new CameraIsCanControlConditionEvaluator().IsValid(group, Condition(("CanControl", "false"))));
                // A null caller fails the check, as does a group with no selected play below.
                Assert.False(new CameraIsCanControlConditionEvaluator().IsValid(null, Condition(("CanControl", "false"))));
                group.Manager.SelectedPlay = null;
                Assert.False(new CameraIsCanControlConditionEvaluator().IsValid(group, Condition(("CanControl", "false"))));
                Assert.True(new IsNormalScreenConditionEvaluator().IsValid(group, Condition(("IsNormal", "true"))));
                // A null caller counts as not being in normal screen mode.
                Assert.True(new IsNormalScreenConditionEvaluator().IsValid(null, Condition(("IsNormal", "false"))));
                Assert.Null(SwitchToIViewGroup.SwitchCaller(new Button()));
                // A window of the group resolves to its group, while an unrelated control yields
                // null.
                Assert.Same(group, SwitchToIViewGroup.SwitchCaller(group.Items[5]));
            });
        }

        /// <summary>A condition with those properties, read from add-in XML as the tree reads it.</summary>
        internal static Condition Condition(params (string, string)[] properties)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement e = doc.CreateElement("Condition");
            foreach (var p in properties)
                e.SetAttribute(p.Item1, p.Item2);
            // Condition is created through its non-public instance constructor taking the
            // XmlElement; if that constructor were absent, CreateInstance would throw
            // MissingMethodException.
            return (Condition)Activator.CreateInstance(typeof(Condition), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { e }, null);
        }
    }
}
