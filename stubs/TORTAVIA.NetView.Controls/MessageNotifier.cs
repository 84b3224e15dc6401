// Stand-in for the client framework's popup notifier (TORTAVIA.NetView.Controls): a small
// window with a title and a text in the screen's lower right corner, closed by a click or after
// five seconds.
using System.Drawing;
using System.Windows.Forms;

namespace TORTAVIA.NetView.Controls
{
    public class MessageNotifier : Form
    {
        readonly Timer closeTimer = new Timer();

        public MessageNotifier()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            closeTimer.Interval = 5000;
            closeTimer.Tick += delegate { Close(); };
            Click += delegate { Close(); };
        }

        public Color TitleColor { get; set; }
        public Color BodyColor { get; set; }
        public Color ContentColor { get; set; }
        public string TitleText { get; set; }
        public string ContentText { get; set; }
        public Image Image { get; set; }

        /// <summary>The last popup shown, so that a run can be read.</summary>
        public static MessageNotifier Last { get; private set; }

        public void Popup()
        {
            Text = TitleText;
            BackColor = BodyColor;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            ICSharpCode.Core.LoggingService.Info("Popup: " + TitleText + ": " + ContentText);
            Last = this;
            closeTimer.Start();
            Show();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image != null)
                e.Graphics.DrawImage(Image, 4, 4);
            using (Brush text = new SolidBrush(ContentColor))
                e.Graphics.DrawString(ContentText, Font, text, new RectangleF(40, 4, Width - 48, Height - 8));
        }
    }
}
