/*
 * Builds the preset-position submenu for the player selected in the control navigator that owns
 * the menu. Each preset of that player's camera becomes an item that carries the preset in its
 * Tag, enabled only when the camera grants control permission. When there are no presets, or when
 * anything along the way throws, a single disabled "N/A" item is returned instead and the
 * exception is logged as a warning. Clicking an item first requests the camera in a control
 * contest system if it is not already captured, then jumps to the preset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.UI;

namespace SixteenVideo
{
    public class PreSetPositionMenuBuilder : ISubmenuBuilder
    {
        public ToolStripItem[] BuildSubmenu(Codon codon, object owner)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();
            try
            {
                ControlNavigationer cn = owner as ControlNavigationer;
                ControlViewPlay cvp = cn.SelectedItems[0] as ControlViewPlay;
                CameraDevice cd = null;
                if (cvp.Player is IViewPlay)
                {
                    cd = (cvp.Player as IViewPlay).CameraDevice;
                }
                // If the player is not an IViewPlay, cd stays null and this line throws, which
                // lands in the catch and yields the N/A item.
                bool bEnable = cd.Permission[Permission.Control];
                PreSetPositionCollection pspc = cd.PreSetPositions;
                if (pspc.Count > 0)
                {
                    foreach (PreSetPosition psp in pspc)
                    {
                        MyMenuItem item = new MyMenuItem();
                        item.Text = psp.Name;
                        item.Tag = psp;
                        item.Enabled = bEnable;
                        items.Add(item);
                    }
                }
                else
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = "N/A";
                    item.Enabled = false;
                    items.Add(item);
                }
            }
            catch (System.Exception ex)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = "N/A";
                item.Enabled = false;
                items.Add(item);
                LoggingService.Warn(ex);
            }
            return items.ToArray();
        }
        private class MyMenuItem : ToolStripMenuItem
        {
            protected override void OnClick(EventArgs e)
            {
                try
                {
                    base.OnClick(e);
                    PreSetPosition psp = this.Tag as PreSetPosition;
                    if (ModuleManager.Instance.IsControlContestSystem && !psp.CameraDevice.Captured)
                    {
                        psp.CameraDevice.Request();
                    }
                    psp.CameraDevice.JumpToPreSetPosition(psp);
                }
                catch (Exception ex)
                {
                    MessageService.ShowError(ex.Message);
                }
            }
        }
    }
}
