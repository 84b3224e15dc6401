// Stand-in for the third-party TransParentHotPictureBox control: a clickable picture that shows
// its hot, pressed and disabled images; with no image it paints a plain face and its tool tip text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TransParentHotPictureBox
{
    public class TransParentHotPictureBox : PictureBox
    {
        static readonly ToolTip tips = new ToolTip();
        Image normal;
        bool hot, down;

        public byte RColorDifference { get; set; }
        public byte GColorDifference { get; set; }
        public byte BColorDifferencre { get; set; }
        public Color TransParentColor { get; set; }
        public bool IsCarve { get; set; }
        public Image HotImage { get; set; }
        public Image MouseDownImage { get; set; }
        public Image DisabledImage { get; set; }

        public string ToolTip
        {
            get { return tips.GetToolTip(this); }
            set { tips.SetToolTip(this, value); }
        }

        public new Image Image
        {
            get { return normal; }
            set { normal = value; Invalidate(); }
        }

        Image Shown
        {
            get
            {
                if (!Enabled)
                    return DisabledImage ?? normal;
                if (down && MouseDownImage != null)
                    return MouseDownImage;
                if (hot && HotImage != null)
                    return HotImage;
                return normal;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { down = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Shown;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
                return;
            }
            e.Graphics.FillRectangle(hot ? SystemBrushes.ControlLight : SystemBrushes.Control, ClientRectangle);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, down ? Border3DStyle.Sunken : Border3DStyle.Raised);
            TextRenderer.DrawText(e.Graphics, ToolTip, Font, ClientRectangle, Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
