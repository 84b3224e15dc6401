// Stand-in for the player SDK's volume control (TORTAVIA.ViewPlay): a plain slider window whose
// value is the sound volume.
using System.Drawing;
using System.Windows.Forms;

namespace TORTAVIA.ViewPlay
{
    public class SetVolume : Form
    {
        static SetVolume instance;
        readonly TrackBar slider = new TrackBar();

        public static SetVolume Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new SetVolume();
                return instance;
            }
        }

        SetVolume()
        {
            Text = "Volume";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(220, 50);
            slider.Dock = DockStyle.Fill;
            slider.Maximum = 100;
            slider.TickFrequency = 10;
            slider.Value = 50;
            Controls.Add(slider);
        }

        public int Volume { get { return slider.Value; } }

        public void ShowControl()
        {
            StartPosition = FormStartPosition.Manual;
            Location = Cursor.Position;
            Show();
        }
    }
}
