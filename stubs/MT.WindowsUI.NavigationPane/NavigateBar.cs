// Stand-in for the third-party navigation bar (MT.WindowsUI.NavigationPane): one page shown at a
// time, its RelatedControl filling the bar above a row of buttons, one per page, that switch to it.
// DisplayedButtonCount buttons are shown in the row; the others are reached from its "»" menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MT.WindowsUI.NavigationPane
{
    public class NavigateBarColorTable
    {
        public static readonly NavigateBarColorTable Office2007Blue = new NavigateBarColorTable(Color.FromArgb(191, 219, 255));

        NavigateBarColorTable(Color background) { Background = background; }

        public Color Background { get; private set; }
    }

    public class NavigateBarButton : Button
    {
        public Control RelatedControl { get; set; }
        public bool IsShowCaptionDescription { get; set; }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class NavigateBarButtonCollection : IEnumerable<NavigateBarButton>
    {
        readonly NavigateBar bar;
        readonly List<NavigateBarButton> buttons = new List<NavigateBarButton>();

        internal NavigateBarButtonCollection(NavigateBar bar) { this.bar = bar; }

        public int Count { get { return buttons.Count; } }
        public NavigateBarButton this[int index] { get { return buttons[index]; } }

        public void AddRange(NavigateBarButton[] items)
        {
            foreach (NavigateBarButton button in items)
            {
                buttons.Add(button);
                bar.Add(button);
            }
        }

        public IEnumerator<NavigateBarButton> GetEnumerator() { return buttons.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return buttons.GetEnumerator(); }
    }

    public class NavigateBar : Panel
    {
        readonly Panel page = new Panel();
        readonly FlowLayoutPanel row = new FlowLayoutPanel();
        readonly Button more = new Button();
        NavigateBarColorTable colors;
        NavigateBarButton selected;
        int displayed;

        public NavigateBar()
        {
            NavigateBarButtons = new NavigateBarButtonCollection(this);
            page.Dock = DockStyle.Fill;
            row.Dock = DockStyle.Bottom;
            row.AutoSize = true;
            row.FlowDirection = FlowDirection.TopDown;
            row.WrapContents = false;
            more.Text = "»";
            more.Size = new Size(30, 24);
            more.Click += delegate
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (NavigateBarButton button in NavigateBarButtons)
                {
                    NavigateBarButton b = button;
                    menu.Items.Add(b.Caption, null, delegate { SelectedButton = b; });
                }
                menu.Show(more, Point.Empty);
            };
            row.Controls.Add(more);
            Controls.Add(page);
            Controls.Add(row);
        }

        public NavigateBarButtonCollection NavigateBarButtons { get; private set; }
        public bool IsCollapsible { get; set; }

        public NavigateBarColorTable NavigateBarColorTable
        {
            get { return colors; }
            set { colors = value; BackColor = value.Background; }
        }

        /// <summary>How many page buttons the row shows (the first ones); the rest are in the "»" menu.</summary>
        public int DisplayedButtonCount
        {
            get { return displayed; }
            set
            {
                displayed = Math.Max(0, Math.Min(value, NavigateBarButtons.Count));
                for (int i = 0; i < NavigateBarButtons.Count; i++)
                    NavigateBarButtons[i].Visible = i < displayed;
            }
        }

        public NavigateBarButton SelectedButton
        {
            get { return selected; }
            set
            {
                selected = value;
                page.Controls.Clear();
                value.RelatedControl.Dock = DockStyle.Fill;
                page.Controls.Add(value.RelatedControl);
            }
        }

        internal void Add(NavigateBarButton button)
        {
            button.Width = 200;
            button.Click += delegate { SelectedButton = button; };
            row.Controls.Add(button);
            row.Controls.SetChildIndex(more, row.Controls.Count - 1);
            displayed = NavigateBarButtons.Count;
            if (SelectedButton == null)
                SelectedButton = button;
        }
    }
}
