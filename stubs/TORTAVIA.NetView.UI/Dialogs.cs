// Stand-ins for the client framework's dialogs (TORTAVIA.NetView.UI): the host's sign-in to a
// neighbour domain (Login; OK adds the domain to the local route's neighbours), the domain picker,
// the framed workbench window shown modal and centred, and its message box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;

namespace TORTAVIA.NetView.UI
{
    public class Login : Form
    {
        readonly Route route;
        readonly TextBox user = new TextBox();
        readonly TextBox password = new TextBox { UseSystemPasswordChar = true };

        public Login(Route route)
        {
            this.route = route;
            Text = "Sign in to " + route.RouteName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 100);
            user.Text = ModuleManager.Instance.Context.User.Name;
            user.SetBounds(10, 10, 260, 22);
            password.SetBounds(10, 38, 260, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(110, 70, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(195, 70, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { user, password, ok, cancel });
        }

        protected override void OnClosed(EventArgs e)
        {
            // Signed in, this domain is a sub-client of the neighbour's centre.
            if (DialogResult == DialogResult.OK)
            {
                route.CmsType = CmsRelation.SubClient;
                ModuleManager.Instance.LocalRoute.AddNeighbor(route);
            }
            base.OnClosed(e);
        }
    }

    /// <summary>Lists the local domain, its child domains and its neighbours.</summary>
    public class DomainSelector : ListBox
    {
        public DomainSelector()
        {
            Route local = ModuleManager.Instance.LocalRoute;
            List<Route> domains = new List<Route> { local };
            domains.AddRange(local.ChildrenRoutes);
            domains.AddRange(local.NeighborRoutes);
            foreach (Route route in domains)
                Items.Add(route);
        }

        public Route SelectedDomain
        {
            get { return SelectedItem as Route; }
        }
    }

    /// <summary>A framed window around a control, with OK and Cancel.</summary>
    public class WorkbenchWindow : Form
    {
        public WorkbenchWindow(string title, Control content)
        {
            Text = title;
            content.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(content);
            Controls.Add(buttons);
        }
    }

    public static class WorkbenchWindowManager
    {
        /// <summary>Shows the window modal in the centre of the screen (with a task bar button when showInTaskbar).</summary>
        public static void ShowWorkbenchWindowInCenter(WorkbenchWindow window, bool showInTaskbar)
        {
            window.ShowInTaskbar = showInTaskbar;
            window.StartPosition = FormStartPosition.CenterScreen;
            window.ShowDialog();
        }
    }

    public static class MessageBoxs
    {
        public static DialogResult ShowDialog(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }
    }
}
