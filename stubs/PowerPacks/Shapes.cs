// Stand-in for Microsoft.VisualBasic.PowerPacks: a container control that draws the line shapes added to it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public Color SelectionColor { get; set; }
        internal abstract void Draw(Graphics graphics);
    }

    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(BorderColor))
                graphics.DrawLine(pen, X1, Y1, X2, Y2);
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> shapes = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        internal IEnumerable<Shape> Items { get { return shapes; } }

        public void AddRange(Shape[] items)
        {
            shapes.AddRange(items);
            owner.Invalidate();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
        }

        public ShapeCollection Shapes { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes.Items)
                shape.Draw(e.Graphics);
        }
    }
}
