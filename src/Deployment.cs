/*
 * Command that opens a modal deployment dialog for the device on the selected node of the owning
 * tree view. An encoder gets the encoder deployment dialog and a digital-input device gets its own
 * dialog; any other tagged type does nothing.
 */
using System.Collections.Generic;
using TORTAVIA.NetView.AddIn;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.WatchView;
using SixteenVideo.Source.DeploymentConfig;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
    class Deployment : CatchedExceptionCommand
    {
        protected override void InternalRun()
        {
            TreeView tv = this.Owner as TreeView;
            List<CameraDevice> cdlist = new List<CameraDevice>();
            if (tv!=null && tv.SelectedNode != null && tv.SelectedNode.Tag is IIDName)
            {

                if (tv.SelectedNode.Tag is EncoderDevice)
                {
                    EncoderDevice ed = (EncoderDevice)tv.SelectedNode.Tag;
                    // The using block disposes the form once the modal dialog closes, so each run
                    // builds a fresh dialog.
                    using (EncoderDeviceDeployment edd = new EncoderDeviceDeployment(ed))
                    {
                        edd.ShowDialog();
                    }
                }
                else if (tv.SelectedNode.Tag is DIDevice)
                {
                    DIDevice did = (DIDevice)tv.SelectedNode.Tag;
                    using (DIDeployment diDeploy = new DIDeployment(did))
                    {
                        diDeploy.ShowDialog();
                    }
                }
            }
        }
    }
}
