/*
 * A dialog that lists DI inputs as check boxes, each checked when its input is armed. On OK it
 * compares each box with its device's Armed value and sends one SetDeployment request that names
 * only the inputs whose state changed, with armed as 1 or 0. The two subclasses only choose the
 * inputs, either all DI sub-devices of an encoder or a single DI input, and use that device's name
 * as the title.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Proxy;

namespace SixteenVideo.Source.DeploymentConfig
{
    /// <summary>
    /// Lists DI inputs with whether each is armed; OK sends the changed inputs to the server.
    /// </summary>
    public class DeploymentForm : Form
    {
        CheckedListBox m_Inputs = new CheckedListBox();
        IList<DIDevice> m_Devices;

        protected DeploymentForm(string title, IList<DIDevice> devices)
        {
            m_Devices = devices;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 240);
            m_Inputs.SetBounds(10, 10, 280, 185);
            m_Inputs.CheckOnClick = true;
            // Items are added in the same order as the devices, which lets Send pair box i with
            // device i.
            foreach (DIDevice device in devices)
                m_Inputs.Items.Add(device, device.Armed);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 205, 75, 23);
            // Runs before the form closes with OK; Cancel sends nothing.
            ok.Click += delegate { Send(); };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 205, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { m_Inputs, ok, cancel });
        }

        void Send()
        {
            ProtocolBuilder builder = new ProtocolBuilder("SetDeployment");
            for (int i = 0; i < m_Devices.Count; i++)
            {
                // Unchanged inputs are skipped. For example, with input A armed and input B not
                // armed, ticking only B sends one DI node for B, with armed set to 1.
                if (m_Inputs.GetItemChecked(i) == m_Devices[i].Armed)
                    continue;
                ProtocolNode node = builder.CreateNode("DI");
                node.AddAttribute("id", m_Devices[i].ID);
                node.AddAttribute("armed", m_Inputs.GetItemChecked(i) ? 1 : 0);
            }
            // The request is sent even when no input changed, and then it holds no DI nodes; the
            // devices' Armed values are not updated here.
            DataService.Proxy.ProcessToDataSet(builder.GetXML());
        }
    }

    /// <summary>Arms or disarms the encoder's DI inputs.</summary>
    public class EncoderDeviceDeployment : DeploymentForm
    {
        public EncoderDeviceDeployment(EncoderDevice device)
            : base(device.Name, device.GetSubDevices<DIDevice>())
        {
        }
    }

    /// <summary>Arms or disarms one DI input.</summary>
    public class DIDeployment : DeploymentForm
    {
        public DIDeployment(DIDevice device)
            : base(device.Name, new DIDevice[] { device })
        {
        }
    }
}
