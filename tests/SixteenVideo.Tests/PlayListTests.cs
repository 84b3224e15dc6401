/*
 * Tests the play-list panel of the video view in both storage modes: with a local login, lists go
 * to PlayList.xml in the user's config folder; otherwise they go to the server's Data element.
 * Open logs in, can delete the file, opens the view, and then Explorer sets the nine-window layout
 * and plays c1 and c4, so every new list maps those two cameras. Menu opens the tree's context
 * menu and picks an item by id, Create fills and accepts the name dialog, and Playing reads which
 * camera a window shows.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using Xunit;

namespace SixteenVideo.Tests
{
    public class PlayListTests
    {
        /// <summary>
        /// A local login keeps the lists in the file rather than on the server.
        /// </summary>
        static readonly string LocalServer = Data.Server.Replace("localLogin='false'", "localLogin='true'");

        static string ListFile
        {
            // The config directory belongs to the user currently logged in, so this path is valid
            // only after Data.Login.
            get { return Path.Combine(ModuleManager.Instance.Context.User.PropertyService.ConfigDirectory, "PlayList.xml"); }
        }

        /// <summary>Opens the view on that server with c1 in window 1 and c4 in window 2, in the nine-window layout.</summary>
        static PlayMapListExplorerControl Open(string server, bool clearFile = false)
        {
            Data.Login(server);
            if (clearFile)
                File.Delete(ListFile);
            VideoViewContent view = ViewTests.OpenView(server);
            return Explorer(view);
        }

        static PlayMapListExplorerControl Explorer(VideoViewContent view)
        {
            // Switching to the nine-window layout first means a saved list records LayoutNine; c1
            // and c4 then go to windows 1 and 2.
            view.ViewGroup.CurrentLayout = Layout("LayoutNine");
            view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c1"));
            view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c4"));
            return (PlayMapListExplorerControl)view.Explorer.ViewContentCollection.OfType<PlayMapListExplorerContent>().Single().Control;
        }

        static System.Windows.Forms.Layout.LayoutEngine Layout(string id)
        {
            // Picks a normal layout by its ID; Single throws when none or more than one matches.
            return LayoutServices.NormalLayouts.Single(l => ((AbstractLayoutEngine)l).ID == id);
        }

        static ToolStripItem Menu(PlayMapListExplorerControl explorer, string id)
        {
            // The context menu is opened on each call, so its Enabled states match the node
            // selected at that moment.
            return Ui.Item(Ui.Open(explorer.treeview.ContextMenuStrip).Items, id);
        }

        static TreeNode Select(PlayMapListExplorerControl explorer, string name)
        {
            TreeNode root = explorer.treeview.Nodes[0];
            // A null name selects the root, and any other name selects the list directly below the
            // root.
            explorer.treeview.SelectedNode = name == null ? root : root.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            return explorer.treeview.SelectedNode;
        }

        static void Create(PlayMapListExplorerControl explorer, string name)
        {
            // The create dialog is answered by typing the name into its private name box and
            // returning OK.
            Ui.Answer(() => Menu(explorer, "Create").PerformClick(), form =>
            {
                PlayerToolPanelTests.Field(form, "m_Name").Text = name;
                return DialogResult.OK;
            });
        }

        static string[] Cameras(TreeNode list)
        {
            return list.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        static string Playing(int videoNo)
        {
            // Finds the window by its number, counted from 1; a window with no IViewPlay player
            // gives null.
            ControlViewPlay window = VideoViewContent.Instance.ViewGroup.Manager.Controls.Cast<ControlViewPlay>().Single(w => w.VideoNo == videoNo);
            IViewPlay player = window.Player as IViewPlay;
            return player == null ? null : player.CameraDevice.ID;
        }

        [Fact]
        public void AListSavedInTheFileSurvivesReopeningAndLoadsItsCamerasAndLayout()
        {
            Ui.Run(() =>
            {
                PlayMapListExplorerControl explorer = Open(LocalServer, true);
                Create(explorer, "Morning");
                // The new list holds the two playing cameras in window order.
                Assert.Equal(new[] { "Gate A", "Gate B" }, Cameras(Select(explorer, "Morning")));
                XmlDocument file = new XmlDocument();
                file.Load(ListFile);
                // Window 2 is stored as VideoNO 1, because the file counts windows from zero.
                Assert.NotNull(file.SelectSingleNode("List/PlayList[@Name='Morning' and @LayoutID='LayoutNine']/Mapping[@VideoNO='1' and @CameraID='c4']"));

                // Reopening reads the list back from the file.
                explorer = Open(LocalServer);
                Assert.Equal(new[] { "Gate A", "Gate B" }, Cameras(Select(explorer, "Morning")));
                VideoViewContent.Instance.ViewGroup.CurrentLayout = Layout("LayoutOne");
                VideoViewContent.Instance.ViewGroup.Manager.StopAllPlay();
                VideoViewContent.Instance.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c2"));
                // Loading from a one-window layout with c2 playing restores LayoutNine and puts c1
                // and c4 back into windows 1 and 2.
                Menu(explorer, "Load").PerformClick();
                Assert.Equal(new[] { "c1", "c4" }, new[] { Playing(1), Playing(2) });
                Assert.Equal("LayoutNine", ((AbstractLayoutEngine)VideoViewContent.Instance.ViewGroup.CurrentLayout).ID);
            });
        }

        [Fact]
        public void AFileListKeepsADomainsCamerasAfterARestart()
        {
            Ui.Run(() =>
            {
                PlayMapListExplorerControl explorer = Open(LocalServer, true);
                // The East node opened in the tree loads its devices.
                ModuleManager.Instance.LocalRoute.ChildrenRoutes[0].LoadDevice();
                VideoViewContent.Instance.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("east-c1"));
                Create(explorer, "East");
                // Closing the view writes the lists to the file.
                SixteenVideoViewContentHelper.Close();

                Data.Login(LocalServer);
                PlayListManager manager = new PlayListManager();
                manager.Load();
                // After a new login, east-c1 is still in the list together with c1 and c4.
                Assert.Equal(new[] { "c1", "c4", "east-c1" }, manager.PlayList.Single(l => l.Name == "East").Items.Select(i => i.Item.ID));
            });
        }

        [Fact]
        public void OnTheServerAListIsCreatedSavedOverRenamedRemovedAndCleared()
        {
            Ui.Run(() =>
            {
                PlayMapListExplorerControl explorer = Open(Data.Server);
                XmlElement store = ModuleManager.Instance.Data;
                Create(explorer, "Evening");
                // Lists on the server are stored under the user's ID (u1) and the list's name.
                XmlElement saved = (XmlElement)store.SelectSingleNode("PlayList[@UserID='u1' and @Name='Evening']");
                Assert.Equal(2, saved.SelectNodes("Mapping").Count);
                string id = saved.GetAttribute("ID");

                VideoViewContent.Instance.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c2"));
                Select(explorer, "Evening");
                // Edit overwrites the selected list with the three playing cameras and keeps its
                // ID.
                Ui.Answer(() => Menu(explorer, "Edit").PerformClick());
                saved = (XmlElement)store.SelectSingleNode("PlayList[@Name='Evening']");
                Assert.Equal(id, saved.GetAttribute("ID"));
                Assert.Equal(3, saved.SelectNodes("Mapping").Count);

                // Reopening the view asks the server for the lists; double-click loads one.
                SixteenVideoViewContentHelper.Close();
                // Reopening the view asks the server for the lists again.
                Host.Workbench.BigToolBar.Items[0].PerformClick();
                explorer = Explorer(VideoViewContent.Instance);
                Assert.Equal(new[] { "Gate A", "Gate B", "Hall A" }, Cameras(Select(explorer, "Evening")));
                VideoViewContent.Instance.ViewGroup.Manager.StopAllPlay();
                // OnNodeMouseDoubleClick is invoked directly to load the list; c2, saved third,
                // plays in window 3.
                Ui.Invoke(explorer.treeview, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(explorer.treeview.SelectedNode, MouseButtons.Left, 2, 0, 0));
                Assert.Equal("c2", Playing(3));

                Ui.Answer(() => Menu(explorer, "ReName").PerformClick(), form =>
                {
                    ((ReNameForm)form).PlayListName = "Night";
                    return DialogResult.OK;
                });
                // The rename changes the Name of the same stored list, found by its ID, and also
                // the node's text.
                Assert.Equal("Night", ((XmlElement)store.SelectSingleNode("PlayList[@ID='" + id + "']")).GetAttribute("Name"));
                Assert.Equal("Night", explorer.treeview.SelectedNode.Text);

                // Answering No leaves the list stored; answering Yes removes it from both the
                // store and the tree.
                Ui.Answer(() => Menu(explorer, "Remove").PerformClick(), form => DialogResult.No);
                Assert.NotNull(store.SelectSingleNode("PlayList"));
                Ui.Answer(() => Menu(explorer, "Remove").PerformClick(), form => DialogResult.Yes);
                Assert.Null(store.SelectSingleNode("PlayList"));
                Assert.Empty(explorer.treeview.Nodes[0].Nodes);

                Create(explorer, "One");
                Create(explorer, "Two");
                Assert.Equal(2, store.SelectNodes("PlayList").Count);
                // Clear removes every list, here both One and Two.
                Ui.Answer(() => Menu(explorer, "Clear").PerformClick());
                Assert.Null(store.SelectSingleNode("PlayList"));
                Assert.Empty(explorer.treeview.Nodes[0].Nodes);
            });
        }

        [Fact]
        public void TheMenuEnablesListCommandsOnlyOnAList()
        {
            Ui.Run(() =>
            {
                PlayMapListExplorerControl explorer = Open(LocalServer, true);
                // Overwrite is offered only when there is a list to overwrite.
                bool[] overwrite = new bool[2];
                Ui.Answer(() => Menu(explorer, "Create").PerformClick(), form =>
                {
                    overwrite[0] = PlayerToolPanelTests.Field(form, "m_Overwrite").Enabled;
                    return DialogResult.Cancel;
                });
                Create(explorer, "Gates");
                Ui.Answer(() => Menu(explorer, "Create").PerformClick(), form =>
                {
                    overwrite[1] = PlayerToolPanelTests.Field(form, "m_Overwrite").Enabled;
                    return DialogResult.Cancel;
                });
                Assert.Equal(new[] { false, true }, overwrite);
                Select(explorer, null);
                // With the root selected, the list commands are disabled while Create stays
                // enabled.
                Assert.False(Menu(explorer, "Load").Enabled);
                Assert.False(Menu(explorer, "Remove").Enabled);
                Assert.True(Menu(explorer, "Create").Enabled);
                Select(explorer, "Gates");
                Assert.True(Menu(explorer, "Load").Enabled);
                Assert.True(Menu(explorer, "Edit").Enabled);
            });
        }

        [Fact]
        public void TheFileRoundTripsAndAnUnknownLayoutOrARemovedCameraIsLeftOut()
        {
            Ui.Run(() =>
            {
                // An open view's play-list panel saves its own lists over the file when it closes.
                SixteenVideoViewContentHelper.Close();
                Data.Login(LocalServer);
                Directory.CreateDirectory(Path.GetDirectoryName(ListFile));
                // List 1 has an unknown layout and one mapping to a removed camera, while list 2
                // is valid.
                string xml = "<List><PlayList ID=\"1\" Name=\"Old\" LayoutID=\"LayoutGone\"><Mapping VideoNO=\"0\" CameraID=\"c1\" /><Mapping VideoNO=\"1\" CameraID=\"removed\" /></PlayList>"
                    + "<PlayList ID=\"2\" Name=\"Four\" LayoutID=\"LayoutFour\"><Mapping VideoNO=\"3\" CameraID=\"c5\" /></PlayList></List>";
                File.WriteAllText(ListFile, xml);
                PlayListManager manager = new PlayListManager();
                manager.Load();
                // The unknown layout gives a null engine, and the removed camera's mapping is
                // dropped, which leaves only c1.
                Assert.Null(manager.PlayList[0].LayoutEngine);
                Assert.Single(manager.PlayList[0].Items);
                manager.PlayList.RemoveAt(0);
                // Saving after removing the first list writes list 2 back exactly as it was read.
                manager.Save();
                XmlDocument file = new XmlDocument();
                file.Load(ListFile);
                Assert.Equal(xml.Substring(xml.IndexOf("<PlayList ID=\"2\"")), file.DocumentElement.OuterXml.Substring("<List>".Length));

                // The file is written again because the save above dropped list 1.
                File.WriteAllText(ListFile, xml);
                PlayMapListExplorerControl explorer = Open(LocalServer);
                Assert.Equal(new[] { "Gate A" }, Cameras(Select(explorer, "Old")));
                // A list with no known layout keeps the current nine-window layout and puts c1,
                // stored at VideoNO 0, in window 1.
                Menu(explorer, "Load").PerformClick();
                Assert.Equal("c1", Playing(1));
                Assert.Equal("LayoutNine", ((AbstractLayoutEngine)VideoViewContent.Instance.ViewGroup.CurrentLayout).ID);
            });
        }
    }
}
