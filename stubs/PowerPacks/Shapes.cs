// Stand-in for Microsoft.VisualBasic.PowerPacks (not served): only the members MainFrm and
// MainFrmHis use. A ShapeContainer added to a control draws its lines; line coordinates are
// those of that parent control. The container covers only the lines' bounding box, so it does
// not hide or take the clicks of the parent's other controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }

        /// <summary>The container the shape was added to.</summary>
        public ShapeContainer Parent { get; internal set; }
    }

    /// <summary>A straight line from (X1, Y1) to (X2, Y2), drawn one pixel wide.</summary>
    public class LineShape : Shape
    {
        private int x1, x2, y1, y2;

        public int X1 { get { return x1; } set { x1 = value; Moved(); } }
        public int X2 { get { return x2; } set { x2 = value; Moved(); } }
        public int Y1 { get { return y1; } set { y1 = value; Moved(); } }
        public int Y2 { get { return y2; } set { y2 = value; Moved(); } }

        /// <summary>Stored, not used: the stand-in has no selection.</summary>
        public Color SelectionColor { get; set; }

        private void Moved()
        {
            if (Parent != null) Parent.FitShapes();
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        internal readonly List<Shape> Items = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner) { this.owner = owner; }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                shape.Parent = owner;
                Items.Add(shape);
            }
            owner.FitShapes();
        }
    }

    public class ShapeContainer : Control
    {
        public ShapeContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Shapes = new ShapeCollection(this);
        }

        public ShapeCollection Shapes { get; }

        /// <summary>Places the container over the bounding box of its lines.</summary>
        internal void FitShapes()
        {
            Rectangle box = Rectangle.Empty;
            foreach (Shape shape in Shapes.Items)
            {
                LineShape line = shape as LineShape;
                if (line == null) continue;
                Rectangle r = Rectangle.FromLTRB(Math.Min(line.X1, line.X2), Math.Min(line.Y1, line.Y2),
                                                 Math.Max(line.X1, line.X2) + 1, Math.Max(line.Y1, line.Y2) + 1);
                box = box.IsEmpty ? r : Rectangle.Union(box, r);
            }
            Bounds = box;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes.Items)
            {
                LineShape line = shape as LineShape;
                if (line == null) continue;
                using (Pen pen = new Pen(SystemColors.WindowText))
                    e.Graphics.DrawLine(pen, line.X1 - Left, line.Y1 - Top, line.X2 - Left, line.Y2 - Top);
            }
        }
    }
}
