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

namespace TORTAVIA.NetView.UI
{
    public sealed class LayoutFourRegister : LayoutRegister
    {
        public static readonly LayoutFourRegister Instance = new LayoutFourRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutFour", 2, 2, Rectangle.Empty); }
    }

    public sealed class LayoutSixRegister : LayoutRegister
    {
        public static readonly LayoutSixRegister Instance = new LayoutSixRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutSix", 3, 3, new Rectangle(0, 0, 2, 2)); }
    }

    public sealed class LayoutEightRegister : LayoutRegister
    {
        public static readonly LayoutEightRegister Instance = new LayoutEightRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutEight", 4, 4, new Rectangle(0, 0, 3, 3)); }
    }

    public sealed class LayoutNineRegister : LayoutRegister
    {
        public static readonly LayoutNineRegister Instance = new LayoutNineRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutNine", 3, 3, Rectangle.Empty); }
    }

    public sealed class LayoutThirteenRegister : LayoutRegister
    {
        public static readonly LayoutThirteenRegister Instance = new LayoutThirteenRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutThirteen", 4, 4, new Rectangle(1, 1, 2, 2)); }
    }

    public sealed class LayoutSixteenRegister : LayoutRegister
    {
        public static readonly LayoutSixteenRegister Instance = new LayoutSixteenRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutSixteen", 4, 4, Rectangle.Empty); }
    }

    public sealed class LayoutWideThreeRegister : LayoutRegister
    {
        public static readonly LayoutWideThreeRegister Instance = new LayoutWideThreeRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideThree", 3, 1, Rectangle.Empty); }
    }

    public sealed class LayoutWideFourRegister : LayoutRegister
    {
        public static readonly LayoutWideFourRegister Instance = new LayoutWideFourRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideFour", 4, 1, Rectangle.Empty); }
    }

    public sealed class LayoutWideSixRegister : LayoutRegister
    {
        public static readonly LayoutWideSixRegister Instance = new LayoutWideSixRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideSix", 3, 2, Rectangle.Empty); }
    }

    public sealed class LayoutWideSevenRegister : LayoutRegister
    {
        public static readonly LayoutWideSevenRegister Instance = new LayoutWideSevenRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideSeven", 4, 3, new Rectangle(0, 0, 3, 2)); }
    }

    public sealed class LayoutWideNineRegister : LayoutRegister
    {
        public static readonly LayoutWideNineRegister Instance = new LayoutWideNineRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideNine", 4, 3, new Rectangle(0, 0, 2, 2)); }
    }

    public sealed class LayoutWideTwelveRegister : LayoutRegister
    {
        public static readonly LayoutWideTwelveRegister Instance = new LayoutWideTwelveRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideTwelve", 4, 3, Rectangle.Empty); }
    }

    public sealed class LayoutWideFifteenRegister : LayoutRegister
    {
        public static readonly LayoutWideFifteenRegister Instance = new LayoutWideFifteenRegister();
        public override LayoutEngine GetLayout() { return new AbstractLayoutEngine("LayoutWideFifteen", 5, 3, Rectangle.Empty); }
    }

    /// <summary>The layouts offered in normal and in wide screen mode, smallest first.</summary>
    public static class LayoutServices
    {
        public static readonly List<LayoutEngine> NormalLayouts = new List<LayoutEngine>
        {
            LayoutOneRegister.Instance.GetLayout(), LayoutFourRegister.Instance.GetLayout(), LayoutSixRegister.Instance.GetLayout(),
            LayoutEightRegister.Instance.GetLayout(), LayoutNineRegister.Instance.GetLayout(), LayoutThirteenRegister.Instance.GetLayout(),
            LayoutSixteenRegister.Instance.GetLayout(),
        };

        public static readonly List<LayoutEngine> WideLayouts = new List<LayoutEngine>
        {
            LayoutWideThreeRegister.Instance.GetLayout(), LayoutWideFourRegister.Instance.GetLayout(), LayoutWideSixRegister.Instance.GetLayout(),
            LayoutWideSevenRegister.Instance.GetLayout(), LayoutWideNineRegister.Instance.GetLayout(), LayoutWideTwelveRegister.Instance.GetLayout(),
            LayoutWideFifteenRegister.Instance.GetLayout(),
        };
    }
}
