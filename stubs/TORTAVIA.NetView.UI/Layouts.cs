// Stand-in for the client framework's window layouts (TORTAVIA.NetView.UI): grid layout engines
// named by the layout IDs, their registers and the normal and wide sets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace TORTAVIA.NetView.UI
{
    public interface ILayout
    {
        IList<Control> Controls { get; }
    }

    /// <summary>
    /// A grid of columns x rows unit cells; the big cell (if any) spans several, the rest take one
    /// each in reading order. Controls beyond the cell count are hidden.
    /// </summary>
    public class AbstractLayoutEngine : LayoutEngine, ILayout
    {
        readonly int columns, rows;
        readonly Rectangle big;
        readonly List<Control> controls = new List<Control>();

        public AbstractLayoutEngine(string id, int columns, int rows, Rectangle big)
        {
            ID = id;
            this.columns = columns;
            this.rows = rows;
            this.big = big;
        }

        public string ID { get; private set; }

        public IList<Control> Controls { get { return controls.AsReadOnly(); } }

        public List<Rectangle> Cells
        {
            get
            {
                List<Rectangle> cells = new List<Rectangle>();
                if (!big.IsEmpty)
                    cells.Add(big);
                for (int y = 0; y < rows; y++)
                    for (int x = 0; x < columns; x++)
                        if (!big.Contains(x, y))
                            cells.Add(new Rectangle(x, y, 1, 1));
                return cells;
            }
        }

        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            Control parent = (Control)container;
            Rectangle area = parent.DisplayRectangle;
            List<Rectangle> cells = Cells;
            controls.Clear();
            foreach (Control control in parent.Controls)
            {
                if (controls.Count < cells.Count)
                {
                    Rectangle c = cells[controls.Count];
                    control.Bounds = new Rectangle(area.X + c.X * area.Width / columns, area.Y + c.Y * area.Height / rows,
                        c.Width * area.Width / columns, c.Height * area.Height / rows);
                    control.Visible = true;
                    controls.Add(control);
                }
                else
                    control.Visible = false;
            }
            return false;
        }
    }

    public abstract class LayoutRegister
    {
        public abstract LayoutEngine GetLayout();
    }

    public sealed class LayoutOneRegister : LayoutRegister
    {
        public static readonly LayoutOneRegister Instance = new LayoutOneRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutOne", 1, 1, Rectangle.Empty); }
    }
}
