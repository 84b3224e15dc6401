/*
 * Checks that clicking the sixteen ViewPanel tiles of a LayoutPanel toggles their selection, and
 * that SelectedItems, the SelectedChanged count and each tile's back colour agree.
 */
using System;
using System.Linq;
using Xunit;

namespace SixteenVideo.Tests
{
    public class LayoutPanelTests
    {
        [Fact]
        public void ClickedTilesAreExactlyTheSelectedItems()
        {
            Ui.Run(() =>
            {
                LayoutPanel panel = new LayoutPanel();
                int changes = 0;
                panel.SelectedChanged += delegate { changes++; };
                ViewPanel[] tiles = panel.Controls.Cast<ViewPanel>().ToArray();
                // Tiles are numbered 1 to 16 in control order, so tiles[2] is number 3.
                Assert.Equal(Enumerable.Range(1, 16), tiles.Select(t => t.NO));

                Ui.Click(tiles[2]);
                Ui.Click(tiles[9]);
                Ui.Click(tiles[4]);
                // A second click on tile 10 deselects it, leaving tiles 3 and 5 in click order;
                // each of the four clicks raises SelectedChanged.
                Ui.Click(tiles[9]);

                Assert.Equal(new[] { 3, 5 }, panel.SelectedItems.Select(t => t.NO));
                Assert.Equal(4, changes);
                Assert.Equal(tiles[2].SelectedColor, tiles[2].BackColor);
                Assert.Equal(tiles[9].DefaultColor, tiles[9].BackColor);
            });
        }
    }
}
