/*
 * Creates sixteen view panels, forwards each panel's state change as one SelectedChanged event,
 * and arranges them with a replaceable LayoutEngine. If no engine has been set, one is fetched
 * from a shared register on first access. SelectedItems collects the child panels whose State is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace SixteenVideo
{
    class LayoutPanel : Panel
    {
        LayoutEngine m_CurrentLayout;

        public event EventHandler SelectedChanged;
        void OnSelectedChanged(EventArgs e)
        {
            // Copying the delegate first stops a handler that unsubscribes after the null check
            // from causing a null call.
            EventHandler temp = SelectedChanged;
            if (temp != null)
                temp(this, e);
        }
        void vp_StateChanged(object sender, EventArgs e)
        {
            OnSelectedChanged(EventArgs.Empty);
        }

        public LayoutPanel()
        {
            // Layout stays suspended while the sixteen panels are added, so one layout pass runs
            // at ResumeLayout.
            this.SuspendLayout();

            for (int i = 0; i < 16; i++)
            {
                IViewPanel viewPanel = new ViewPanel();
                // Loop index 0 gives panel number 1, and index 15 gives 16.
                viewPanel.NO = i + 1;
                Controls.Add(viewPanel as Control);
                (viewPanel as Control).Visible = true;
                viewPanel.StateChanged += new EventHandler(vp_StateChanged);
            }

            this.ResumeLayout();
        }

        public LayoutEngine CurrentLayout
        {
            get { return m_CurrentLayout; }
            set 
            {
                m_CurrentLayout = value;
                // Setting a new engine forces an immediate relayout.
                this.PerformLayout(this, "");
            }
        }
        public override LayoutEngine LayoutEngine
        {
            get
            {
                if (m_CurrentLayout == null)
                    m_CurrentLayout = TORTAVIA.NetView.UI.LayoutOneRegister.Instance.GetLayout();
                return m_CurrentLayout;
            }
        }

        List<IViewPanel> m_SelectedItems = new List<IViewPanel>();

        /// <summary>
        /// 所有的Selected的IViewPanel
        /// </summary>
        public IList<IViewPanel> SelectedItems
        {
            get 
            {
                // The same list is cleared on each read, so earlier returned wrappers show the
                // latest results.
                m_SelectedItems.Clear();
                foreach (Control control in Controls)
                {
                    if (control as IViewPanel != null)
                    {
                        IViewPanel viewPanel = control as IViewPanel;
                        if (viewPanel.State)
                            m_SelectedItems.Add(viewPanel);
                    }
                }               
                return m_SelectedItems.AsReadOnly(); 
            }
        }

    }
}
