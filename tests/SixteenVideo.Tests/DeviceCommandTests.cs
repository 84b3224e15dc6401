/*
 * Runs the device tree's context-menu commands end to end on the UI thread through Ui.Run. Each
 * test opens the video view, selects a node by its text, and clicks a menu item by its id. A
 * callback receives each form the command opens, fills it in and returns the result to answer it
 * with. The test then checks the devices in ModuleManager.Instance, the tree, or the player
 * manager's list.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Utility;
using TORTAVIA.ViewPlayManager;
using Xunit;

namespace SixteenVideo.Tests
{
    public class DeviceCommandTests
    {
        /// <summary>
        /// This cast fails with InvalidCastException if the view's first explorer content is some
        /// other control.
        /// </summary>
        static TreeView Tree(VideoViewContent view)
        {
            return ((ClassicalStyleExplorerControl)view.Explorer.ViewContentCollection[0].Control).treeView1;
        }

        /// <summary>Selects the node of that text and clicks the menu item of that id.</summary>
        static System.Collections.Generic.List<string> Run(TreeView tree, string node, string id, System.Func<Form, DialogResult> answer = null)
        {
            // First throws if no node has that text. Nodes come in depth-first order (each node,
            // then everything below it), so a repeated text picks its earliest match.
            tree.SelectedNode = tree.GetAllNodes().First(n => n.Text == node);
            return Ui.Answer(() => Ui.Item(Ui.Open(tree.ContextMenuStrip).Items, id).PerformClick(), answer);
        }

        static T Find<T>(Control parent) where T : Control
        {
            // Searches breadth before depth at each level. A T among the direct children wins over
            // any deeper match, and only then is each child searched in order. It gives null when
            // there is none.
            return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        [Fact]
        public void DeploymentArmsTheEncodersInputsAndADIDevice()
        {
            Ui.Run(() =>
            {
                TreeView tree = Tree(ViewTests.OpenView());
                DIDevice input = (DIDevice)ModuleManager.Instance.GetItem("di1");
                // The first entry of Encoder A's list is expected to be di1, the encoder's only
                // DI. Checking it and pressing the accept button must arm that input.
                Run(tree, "Encoder A", "Deployment", form =>
                {
                    Find<CheckedListBox>(form).SetItemChecked(0, true);
                    ((Button)form.AcceptButton).PerformClick();
                    return DialogResult.OK;
                });
                Assert.True(input.Armed);
                // The same command on the DI node itself must show the entry already checked from
                // the arming above, so the dialog reads the device's current state. Unchecking it
                // then disarms it.
                Run(tree, "Door contact", "Deployment", form =>
                {
                    Assert.True(Find<CheckedListBox>(form).GetItemChecked(0));
                    Find<CheckedListBox>(form).SetItemChecked(0, false);
                    ((Button)form.AcceptButton).PerformClick();
                    return DialogResult.OK;
                });
                Assert.False(input.Armed);
            });
        }

        [Fact]
        public void QueryDOStatusShowsTheServersStatesOnTheDONodes()
        {
            Ui.Run(() =>
            {
                TreeView tree = Tree(ViewTests.OpenView());
                ((XmlElement)ModuleManager.Instance.Data.SelectSingleNode("//DO[@id='do2']")).SetAttribute("state", "On");
                Run(tree, "Encoder A", "QueryDOStatus");
                // Gives the UI thread's message queue ten passes, so work the query leaves queued
                // can run before the checks.
                for (int i = 0; i < 10; i++)
                    Application.DoEvents();
                Assert.Equal(DIDOState.Off, ((DODevice)ModuleManager.Instance.GetItem("do1")).State);
                Assert.Equal(DIDOState.On, ((DODevice)ModuleManager.Instance.GetItem("do2")).State);
                // The image follows the state: the Lamp (On) must show the "OpenDO" image, while
                // the Siren (Off) keeps the plain DODevice type image.
                Assert.Equal(tree.ImageList.Images.IndexOfKey("OpenDO"), tree.GetAllNodes().First(n => n.Text == "Lamp").ImageIndex);
                Assert.Equal(ImageListHelper.GetImageIndex16X16(typeof(DODevice)), tree.GetAllNodes().First(n => n.Text == "Siren").ImageIndex);
            });
        }

        [Fact]
        public void AddNeighbourOffersTheDomainsNotYetNeighboursAndConnectsOne()
        {
            Ui.Run(() =>
            {
                TreeView tree = Tree(ViewTests.OpenView());
                string[] offered = null;
                // Every form the command opens reaches this callback. Only AddNeighbor is handled,
                // and any other form is answered with OK.
                Run(tree, "Root", "SelectedRoute", form =>
                {
                    if (form is AddNeighbor)
                    {
                        ListView list = Find<ListView>(form);
                        offered = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        // The first item is East. After Connect the list must drop it, leaving
                        // only Hidden.
                        list.Items[0].Selected = true;
                        ((AddNeighbor)form).Connect();
                        Assert.Single(list.Items);
                        return DialogResult.Cancel;
                    }
                    return DialogResult.OK;
                });
                Assert.Equal(new[] { "East", "Hidden" }, offered);
                Assert.Contains("east", ModuleManager.Instance.LocalRoute.NeighborRoutes.Select(r => r.DomainName));
                Assert.Equal(2, tree.Nodes.Cast<TreeNode>().Count(n => n.Text == "East"));

                // This second run connects the one domain still offered, Hidden, so no candidate
                // is left.
                Run(tree, "Root", "SelectedRoute", form =>
                {
                    if (form is AddNeighbor)
                    {
                        Find<ListView>(form).Items[0].Selected = true;
                        ((AddNeighbor)form).Connect();
                        return DialogResult.Cancel;
                    }
                    return DialogResult.OK;
                });
                // With both domains now connected, the command must open no AddNeighbor form.
                // Ui.Answer must return exactly this one text.
                Assert.Equal(new[] { "无相应的邻域信息或所有邻域已经添加" }, Run(tree, "Root", "SelectedRoute"));
            });
        }

        [Fact]
        public void MoveToMobilePtAddsThePickedDomain()
        {
            Ui.Run(() =>
            {
                TreeView tree = Tree(ViewTests.OpenView());
                Run(tree, "Root", "Move2MobilePt", form =>
                {
                    DomainSelector selector = Find<DomainSelector>(form);
                    // The selector's last entry is expected to be the West neighbour. The list
                    // stores the picked Route, which the cast below relies on.
                    selector.SelectedIndex = selector.Items.Count - 1;
                    return DialogResult.OK;
                });
                Assert.Equal("west", ((Route)ViewPlayManagerMgr.Instance.MobilePTList.Last()).DomainName);
            });
        }
    }
}
