/*
 * A fixed dialog with one text box, which OK or Cancel closes with the matching dialog result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SixteenVideo
{
    /// <summary>Asks for a play list's new name.</summary>
    public class ReNameForm : Form
    {
        TextBox m_Name = new TextBox();

        public ReNameForm()
        {
            Text = "Rename";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 75);
            m_Name.SetBounds(10, 10, 280, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 42, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 42, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { m_Name, ok, cancel });
        }

        public string PlayListName
        {
            get { return m_Name.Text; }
            // The caller can set the current name before showing the form and read back the edited
            // text after OK; the text is returned as typed.
            set { m_Name.Text = value; }
        }
    }
}
