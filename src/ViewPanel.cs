/*
 * A clickable panel that toggles a selected state, colours itself by that state, and draws its
 * number near the centre. The temp field holds the colour to restore when the mouse leaves.
 * OnStateChanged refreshes temp as well, so a click made while hovering leaves the panel in the
 * new state's colour rather than the old one. StateChanged is raised only when State actually
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace SixteenVideo
{
    class ViewPanel:Panel, IViewPanel
    {
       
        private bool m_State;
        public event EventHandler StateChanged;
        private Color m_HoverColor=Color.White;
        /// <summary>
        /// Holds the colour to restore on mouse leave. It is written by OnMouseEnter and
        /// OnStateChanged.
        /// </summary>
        private Color temp=Color.White;
        private Color m_SelectedColor=Color.SkyBlue;
        private Color m_DefaultColor=Color.Gainsboro;
        /// <summary>
        /// Stays -1 until NO is set, and is then drawn as the text "-1".
        /// </summary>
        private int m_NO = -1;
        public ViewPanel()
        {
            
            this.BackColor=m_DefaultColor;
            this.BorderStyle=BorderStyle.FixedSingle;
               
               
        }
        protected virtual void OnStateChanged(EventArgs e)
        {
           
           
            this.BackColor = m_State ? m_SelectedColor : m_DefaultColor;
            this.temp = this.BackColor;
            if (this.StateChanged != null)
            {
                this.StateChanged(this, e);
            } 
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The current colour, selected or default, is saved before the hover colour replaces
            // it.
            temp = this.BackColor;
            this.BackColor = this.m_HoverColor;
            this.Cursor = Cursors.Hand;   
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackColor = this.temp ;
            this.Cursor = Cursors.Default ;
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Going through the property raises StateChanged once for each click.
            this.State = !this.State;
            base.OnClick(e);
           
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Draw();
        }

        private void Draw()
        {
            // Drawing goes to a new Graphics from CreateGraphics rather than e.Graphics, so size
            // changes can also trigger a redraw without a paint event.
            using (Graphics g = this.CreateGraphics())
            {
                g.Clear(BackColor);
                string No = this.m_NO.ToString();
                using (System.Drawing.Brush b = new System.Drawing.SolidBrush(this.ForeColor))
                {
                    // Width / 2 is integer division before the font size is subtracted. For
                    // example, a width of 101 with a 9-point font gives 50 - 9 = 41, and a height
                    // of 60 gives 30 - 9 = 21.
                    float X = this.Width / 2- Font.Size;
                    float Y = this.Height / 2 - Font.Size;
                    g.DrawString(No, this.Font, b, new System.Drawing.PointF(X, Y));
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Draw();
        }

        public int NO
        {
            get
            {
                return this.m_NO;
            }
            set
            {
                // Setting NO does not redraw, so the new number appears on the next paint or
                // resize.
                this.m_NO = value;
            }
        }


        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        public bool State
        {
            get { return m_State; }
            set
            {
                // Assigning the current value again does nothing, so no event fires.
                if (m_State != value)
                {
                    m_State = value;
                    OnStateChanged(EventArgs.Empty);
                }
            }
        }
        
        
        [System.ComponentModel.Browsable(true)]
        public Color HoverColor
        {
            get { return m_HoverColor; }
            // A new hover colour takes effect on the next mouse enter.
            set { m_HoverColor = value; }
        }


        [System.ComponentModel.Browsable(true)]
        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set
            {
                m_SelectedColor = value;
                // While the panel is selected, the new colour shows at once. Otherwise it is used
                // the next time State becomes true.
                if (m_State)
                {
                    this.BackColor = m_SelectedColor;
                }
            }
        }



        [System.ComponentModel.Browsable(true)]
        public Color DefaultColor
        {
            get { return m_DefaultColor; }
            set
            {
                m_DefaultColor = value;
                if (!m_State)
                {
                    this.BackColor = m_DefaultColor;
                }
            }
        }

       
    }
   
  
}
