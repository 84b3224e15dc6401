/*
 * A fixed dialog with two radio choices: New, which goes with the name box, and Overwrite, which
 * goes with the drop-down of existing lists. After OK the caller reads IsCreatePlayList and then
 * either PlayListName or SelectedItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SixteenVideo
{
    /// <summary>
    /// Asks whether to save the current view as a new play list (with a name) or over one of the
    /// lists in CBList.
    /// </summary>
    public class CreatePlayListForm : Form
    {
        RadioButton m_New = new RadioButton();
        RadioButton m_Overwrite = new RadioButton();
        TextBox m_Name = new TextBox();
        ComboBox m_List = new ComboBox();

        public CreatePlayListForm(bool isCreate)
        {
            Text = "Play list";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            m_New.Text = "New";
            m_New.SetBounds(10, 10, 90, 22);
            m_Name.SetBounds(110, 10, 180, 22);
            m_Overwrite.Text = "Overwrite";
            m_Overwrite.SetBounds(10, 40, 90, 22);
            m_List.DropDownStyle = ComboBoxStyle.DropDownList;
            m_List.SetBounds(110, 40, 180, 22);
            // The handler is attached before Checked is set, so with isCreate true the assignment
            // below fires it and disables the drop-down.
            m_New.CheckedChanged += delegate { m_Name.Enabled = m_New.Checked; m_List.Enabled = !m_New.Checked; };
            m_New.Checked = isCreate;
            m_Overwrite.Checked = !isCreate;
            // Giving each button a DialogResult makes a click close the form with that result,
            // with no click handler needed.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 75, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 75, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { m_New, m_Name, m_Overwrite, m_List, ok, cancel });
            // The caller fills CBList before showing the form: with no list there is nothing to overwrite.
            Load += delegate { m_Overwrite.Enabled = m_List.Items.Count > 0; };
        }

        public ComboBox CBList
        {
            get { return m_List; }
        }

        public object SelectedItem
        {
            get { return m_List.SelectedItem; }
            // Passes straight through to the drop-down, so the caller can preselect one of the
            // items it put in CBList.
            set { m_List.SelectedItem = value; }
        }

        public bool IsCreatePlayList
        {
            // Both radio buttons sit directly on the form, so checking one clears the other; false
            // therefore means Overwrite is chosen.
            get { return m_New.Checked; }
        }

        public string PlayListName
        {
            get { return m_Name.Text; }
        }
    }
}
