/*
 * Queries an encoder for the status of its alarm outputs and shows the answer on the device tree.
 * Running the command sends a GetPuState request asynchronously for the encoder on the selected
 * tree node. The reply arrives in the completion handler, which reads the alarmOut table, sets the
 * state of each matching DO child device by channel number, and switches the icon of that device's
 * tree node.
 */
using System;
using ICSharpCode.Core;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.AddIn;
using System.Windows.Forms;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;

namespace SixteenVideo
{
    public class QueryDOStatus : CatchedExceptionCommand
    {
        /// <summary>
        /// Node selected when the query was sent; it goes with the query, so each reply updates
        /// the children of its own node.
        /// </summary>
        private TreeNode tn;
        private void Proxy_AsyncProcessCompleted(object sender, AsyncProcessCompletedEventArgs e)
        {
            // This local hides the field: the node comes from the query's user state rather than
            // the current selection, which may have changed since the request was sent.
            TreeNode tn = e.UserState as TreeNode;
            EncoderDevice ed = tn.Tag as EncoderDevice;
            System.Data.DataSet ds = e.DataSet;
            // An error is shown to the user and nothing is updated; a null data set or a missing
            // alarmOut table is passed over without a message.
            if (e.Error != null)
            {
                MessageService.ShowError(e.Error.Message);
                return;
            }
            if (ds != null)
            {
                System.Data.DataTable dt = ds.Tables["alarmOut"];
                if (dt != null)
                {
                    foreach (System.Data.DataRow drOutput in dt.Rows)
                    {
                        int ch = Convert.ToInt32(drOutput["channelnumber"].ToString());
                        // Channels with no matching DO child device are skipped.
                        DODevice dod = ed.GetEncoderChildrenDevice<DODevice>(ch);
                        if (dod != null)
                        {
                            // The status column is cast straight to the state enum, so its numbers
                            // must match DIDOState's values.
                            dod.State = (DIDOState)Convert.ToInt32(drOutput["status"].ToString());
                            //update UI
                            foreach (TreeNode tnChild in tn.Nodes)
                            {
                                if (tnChild.Tag == dod)
                                {
                                    //update icon
                                    if (dod.State == DIDOState.Activation)
                                    {
                                        tnChild.ImageIndex = tn.TreeView.ImageList.Images.IndexOfKey("OpenDO");
                                    }
                                    else
                                    {
                                        tnChild.ImageIndex = TORTAVIA.NetView.Utility.ImageListHelper.GetImageIndex16X16(typeof(DODevice));
                                    }
                                    // Keeping the selected image equal to the normal one means the
                                    // icon does not change when the node is selected.
                                    tnChild.SelectedImageIndex = tnChild.ImageIndex;
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void InternalRun()
        {
            TreeView tv = this.Owner as TreeView;
            if (tv != null && tv.SelectedNode != null && tv.SelectedNode.Tag is EncoderDevice)
            {
                tn = tv.SelectedNode;
                EncoderDevice selectedEncoder = tv.SelectedNode.Tag as EncoderDevice;
                try
                {
                    ProtocolBuilder pb = new ProtocolBuilder("GetPuState");
                    pb.CreateNode("parameters");
                    // The encoder's node is passed as user state so the callback knows which
                    // device and node the reply belongs to.
                    DataService.Proxy.AsyncProcess(selectedEncoder.ID, pb.GetXML(), tn, Proxy_AsyncProcessCompleted);
                }
                catch (System.Exception ex)
                {
                    LoggingService.Error(ex);
                }
            }
        }
    }
}
