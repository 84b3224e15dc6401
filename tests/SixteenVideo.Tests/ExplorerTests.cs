/*
 * Exercises the explorer panel against server data loaded by Data.Login: the device tree, the
 * category view, search, reload, disposal, icon states and the add-in conditions. Each test logs
 * in first. ShowExplorer then builds an Explorer and docks it in a shown form, so tree nodes get
 * real bounds for simulated mouse clicks. DeviceTree and Node reach into the classic view's tree
 * to find nodes by their text. A later Data.Login with edited server text replaces the data that
 * the next reload or condition check sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module.WatchView;
using TORTAVIA.NetView.Resource;
using TORTAVIA.NetView.Utility;
using Xunit;

namespace SixteenVideo.Tests
{
    public class ExplorerTests
    {
        /// <summary>An Explorer built from the add-in tree, shown in a form so that its nodes have bounds.</summary>
        static Explorer ShowExplorer(out Form form)
        {
            // Reading Host.Workbench starts the example host the first time it is read, and with
            // it the add-in tree that the Explorer builds its views and tool bars from; the
            // comparison exists only to trigger that read.
            Explorer explorer = Host.Workbench == null ? null : new Explorer();
            form = new Form();
            explorer.Dock = DockStyle.Fill;
            form.Controls.Add(explorer);
            // Showing the form creates handles and lays out the tree, so that node Bounds are real
            // client positions that Ui.MouseDown can hit.
            form.Show();
            return explorer;
        }

        static TreeView DeviceTree(Explorer explorer)
        {
            // The selected view at start is the classic device tree, and treeView1 is its inner
            // control, read directly so that nodes can be inspected.
            return ((ClassicalStyleExplorerControl)explorer.SelectedViewContent.Control).treeView1;
        }

        static TreeNode Node(TreeView tree, string text)
        {
            // Searches every level of the tree, so the text must be unique; First throws when no
            // node matches.
            return tree.GetAllNodes().First(n => n.Text == text);
        }

        [Fact]
        public void DeviceTreeShowsTheServersDevicesAndRaisesItsEvents()
        {
            Ui.Run(() =>
            {
                ModuleManager server = Data.Login();
                Form form;
                Explorer explorer = ShowExplorer(out form);
                TreeView tree = DeviceTree(explorer);
                // The office node comes first, then the neighbour routes East and West; the last
                // test shows that a local login drops the office node.
                Assert.Equal(new[] { "Root", "East", "West" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Station A", "Station B" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode encoder = Node(tree, "Encoder A");
                // An encoder's children keep this fixed order, with cameras such as Gate A and
                // Hall A first and then the other channels.
                Assert.Equal(new[] { "Gate A", "Hall A", "Yard A", "Door contact", "Siren", "Lamp" }, encoder.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Smoke", Node(tree, "Receiver").Nodes[0].Nodes[0].Text);
                // The icon index for a device comes from the shared 16x16 image list and is chosen
                // by the device's type.
                Assert.Equal(ImageListHelper.GetImageIndex16X16(typeof(CameraDevice)), Node(tree, "Gate A").ImageIndex);

                List<IIDName> selected = new List<IIDName>(), played = new List<IIDName>();
                explorer.ItemSelected += (s, e) => selected.Add(e.Item);
                explorer.ItemDoAction += (s, e) => played.Add(e.Item);
                TreeNode gate = Node(tree, "Gate B");
                // The node is selected and scrolled into view first, so that its Bounds are on
                // screen when the click below is sent.
                tree.SelectedNode = gate;
                gate.EnsureVisible();
                // A double left click two pixels inside the node must raise ItemSelected and
                // ItemDoAction exactly once each, both carrying Gate B.
                Ui.MouseDown(tree, MouseButtons.Left, 2, gate.Bounds.Location + new System.Drawing.Size(2, 2));
                Assert.Equal("Gate B", selected.Single().Name);
                Assert.Equal("Gate B", played.Single().Name);

                TreeNode east = Node(tree, "East");
                // A neighbour route starts with no child nodes; its devices are loaded only when
                // it is first clicked.
                Assert.Empty(east.Nodes);
                // A single click on East fills it lazily, with the office node below it and the
                // cameras of its encoder below that.
                Ui.MouseDown(tree, MouseButtons.Left, 1, east.Bounds.Location + new System.Drawing.Size(2, 2));
                Assert.Equal("East office", east.Nodes[0].Text);
                Assert.Equal("East gate", Node(tree, "East encoder").Nodes[0].Text);
                form.Close();
            });
        }

        [Fact]
        public void CategoryViewShowsTheCategoryTree()
        {
            Ui.Run(() =>
            {
                Data.Login();
                Form form;
                Explorer explorer = ShowExplorer(out form);
                // The explorer holds several views; the category view is picked by its type and
                // shown in place of the device tree.
                IExplorerViewContent categories = explorer.ViewContentCollection.Single(c => c is CategoryExplorerContent);
                explorer.ShowView(categories);
                TreeView tree = ((CategoryExplorerControl)categories.Control).treeView1;
                // Top-level categories appear in the server's order, and a category with no
                // cameras still gets a node.
                Assert.Equal(new[] { "Gates", "No cameras" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Subcategories come before the cameras that sit directly in a category.
                Assert.Equal(new[] { "Halls", "Gate A", "Gate B" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(tree.Nodes[1].Nodes);

                List<IIDName> selected = new List<IIDName>();
                // The sender must be the view content itself and not its inner control, so the
                // explorer passes on the view's own event.
                explorer.ItemSelected += (s, e) => { Assert.Same(categories, s); selected.Add(e.Item); };
                // Setting SelectedNode in code is enough to raise ItemSelected; the path Gates,
                // then Halls, then its second child, is Hall B.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[1];
                Assert.Equal("Hall B", selected.Single().Name);
                form.Close();
            });
        }

        [Fact]
        public void SearchFindsNodesOfTheShownTreeByName()
        {
            Ui.Run(() =>
            {
                Data.Login();
                Form form;
                Explorer explorer = ShowExplorer(out form);
                Assert.True(explorer.SearchControl.Visible);
                // Matching ignores case and accepts part of a name: "yard" finds Yard A, selects
                // it in the shown tree and returns true.
                Assert.True(explorer.SearchControl.Search("yard"));
                Assert.Equal("Yard A", DeviceTree(explorer).SelectedNode.Text);
                Assert.False(explorer.SearchControl.Search("nothing like this"));
                form.Close();
            });
        }

        [Fact]
        public void TheToolBarsReloadRefillsTheTreeWithItsIconsAndOrderAndEachNewNeighbourOnce()
        {
            Ui.Run(() =>
            {
                Data.Login();
                Form form;
                Explorer explorer = ShowExplorer(out form);
                TreeView tree = DeviceTree(explorer);
                // A second login with Station A renamed gives the reload something different to
                // show, and the flags set below are icon states that the reload must carry over.
                ModuleManager server = Data.Login(Data.Server.Replace("Station A", "Station A2"));
                ((DODevice)server.GetItem("do1")).State = DIDOState.On;
                ((CameraDevice)server.GetItem("c1")).IsPlaying = true;
                // The reload item is found by its name across all tool strips; Single requires
                // exactly one strip to carry it.
                ToolStripItem reload = explorer.Controls.OfType<ToolStrip>().Select(t => t.Items["ReloadDevices"]).Single(i => i != null);
                reload.PerformClick();
                // Clicking twice checks that a reload replaces the nodes rather than appending to
                // them, so the top level still has three nodes.
                reload.PerformClick();
                Assert.Equal(new[] { "Root", "East", "West" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Station A2", "Station B" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Gate A", "Hall A", "Yard A", "Door contact", "Siren", "Lamp" }, Node(tree, "Encoder A").Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Siren shows the open icon because do1 was switched on before the reload, and
                // Gate A shows the playing icon because c1 was playing.
                Assert.Equal(tree.ImageList.Images.IndexOfKey("DODeviceOpen"), Node(tree, "Siren").ImageIndex);
                Assert.Equal(tree.ImageList.Images.IndexOfKey("CameraDevicePlaying"), Node(tree, "Gate A").ImageIndex);
                // A neighbour added after two reloads must appear exactly once at the top level.
                server.LocalRoute.AddNeighbor(new Route { DomainName = "north", RouteName = "North", CmsType = CmsRelation.SubClient });
                Assert.Single(tree.Nodes.Cast<TreeNode>(), n => n.Text == "North");
                form.Close();
            });
        }

        [Fact]
        public void TheFormDisposingTheExplorerDisposesItsViewsAndReleasesTheirHandlers()
        {
            Ui.Run(() =>
            {
                ModuleManager server = Data.Login();
                Form form;
                Explorer explorer = ShowExplorer(out form);
                // Kept so that its control can still be checked after the form is gone.
                IExplorerViewContent classic = explorer.SelectedViewContent;
                // Disposing the form disposes its child Explorer and its views, which must unhook
                // the server's AlarmRaised handler and the control's ItemSelected handler.
                form.Dispose();
                Assert.False(Ui.Subscribed(server, "AlarmRaised", classic.Control));
                Assert.False(Ui.Subscribed(classic.Control, "ItemSelected", classic));
            });
        }

        class ExplorerWithoutToolBars : Explorer
        {
            /// <summary>
            /// Points the tool bar path at a location where no tool bar entries exist.
            /// </summary>
            protected override string ToolBarsPath { get { return "/SixteenVideo/Tests/NoToolBars"; } }
        }

        [Fact]
        public void UpdatingAnExplorerWithNoToolBarsConfiguredDoesNothing()
        {
            Ui.Run(() =>
            {
                Data.Login();
                // The same Host.Workbench read as in ShowExplorer starts the host; this explorer
                // is never placed in a form.
                Explorer explorer = Host.Workbench == null ? null : new ExplorerWithoutToolBars();
                // With nothing found at that path, UpdateToolbar must complete and must add no
                // ToolStrip.
                explorer.UpdateToolbar();
                Assert.Empty(explorer.Controls.OfType<ToolStrip>());
                explorer.Dispose();
            });
        }

        [Fact]
        public void AlarmsAndDoStatesShowInTheNodeIcons()
        {
            Ui.Run(() =>
            {
                ModuleManager server = Data.Login();
                Form form;
                Explorer explorer = ShowExplorer(out form);
                TreeView tree = DeviceTree(explorer);
                // An alarm on c2 (Hall A) switches that node to the image keyed CameraDeviceAlarm
                // in the tree's image list, without any reload.
                server.RaiseAlarm((Device)server.GetItem("c2"));
                Assert.Equal(tree.ImageList.Images.IndexOfKey("CameraDeviceAlarm"), Node(tree, "Hall A").ImageIndex);
                ((DODevice)server.GetItem("do1")).State = DIDOState.On;
                Assert.Equal(tree.ImageList.Images.IndexOfKey("DODeviceOpen"), Node(tree, "Siren").ImageIndex);
                ((DODevice)server.GetItem("do1")).State = DIDOState.Off;
                Assert.Equal(tree.ImageList.Images.IndexOfKey("DODevice"), Node(tree, "Siren").ImageIndex);
                form.Close();
            });
        }

        [Fact]
        public void CategoryAndSceneConditions()
        {
            Ui.Run(() =>
            {
                Data.Login();
                // With the default data at least one category exists, so the condition holds.
                Assert.True(new ISCategoryExistCondition().IsValid(null, null));
                // Removes the empty category and renames the other category element and its
                // closing tag, which leaves the data with no categories.
                Data.Login(Data.Server.Replace("<Category id='cat3' name='No cameras' />", "").Replace("<Category id='cat1'", "<Unused id='cat1'").Replace("</Category></Category>", "</Category></Unused>"));
                Assert.False(new ISCategoryExistCondition().IsValid(null, null));

                ModuleManager server = Data.Login();
                TreeView tree = new TreeView();
                SceneGroup withCamera = new SceneGroup("s1", "With camera"), withoutCamera = new SceneGroup("s2", "Without");
                // A base item that is not linked to a device is added to show that it does not
                // count.
                withCamera.Items.Add(new SceneBaseItem());
                withCamera.Items.Add(new SceneLinkItem((Device)server.GetItem("c1")));
                withoutCamera.Items.Add(new SceneLinkItem((Device)server.GetItem("do1")));
                tree.Nodes.Add("a").Tag = withCamera;
                tree.Nodes.Add("b").Tag = withoutCamera;
                ISSelectedSceneCondition condition = new ISSelectedSceneCondition();
                // Nothing is selected yet, so the condition is false.
                Assert.False(condition.IsValid(tree, null));
                tree.SelectedNode = tree.Nodes[0];
                // True for the group that links camera c1.
                Assert.True(condition.IsValid(tree, null));
                tree.SelectedNode = tree.Nodes[1];
                // False for a group whose only link is to the output device do1.
                Assert.False(condition.IsValid(tree, null));
            });
        }

        [Fact]
        public void LocalLoginDropsTheOfficeNodeAndRoutesWithoutCmsTypeAreLeftOut()
        {
            Ui.Run(() =>
            {
                // The same data, but logged in locally.
                Data.Login(Data.Server.Replace("localLogin='false'", "localLogin='true'"));
                Form form;
                Explorer explorer = ShowExplorer(out form);
                TreeView tree = DeviceTree(explorer);
                // Only East and West remain at the top level.
                Assert.Equal(new[] { "East", "West" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                form.Close();
            });
        }
    }
}
