// Stand-in for the Iocomp plotting library (commercial, not served): only the members plotW uses.
// The base of the plot's parts, the collections that hold them, and the small parts hung off them
// (ticks, grid lines, titles, trace, cursor pointer and hint, the toolbar adapter).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes.Base;
using Iocomp.Types;

namespace Iocomp.Classes.Base
{
    /// <summary>An axis, channel, data view or data cursor: a name, a visibility and the control that draws it.</summary>
    public abstract class PlotObject
    {
        private string name;
        private bool visible = true;

        /// <summary>The control the object was added to; it is repainted when the object changes.</summary>
        internal Control Owner;

        public string Name { get { return name; } set { name = value; Changed(); } }

        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        internal void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }
}

namespace Iocomp.Classes
{
    /// <summary>The plot's Channels, XAxes, YAxes, DataViews and DataCursors.</summary>
    public class PlotCollection<T> : IEnumerable<T> where T : PlotObject
    {
        private readonly List<T> items = new List<T>();
        private readonly Control owner;

        internal PlotCollection(Control owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        /// <summary>The item with this name; throws when there is none.</summary>
        public T this[string name]
        {
            get
            {
                foreach (T item in items)
                    if (item.Name == name) return item;
                throw new ArgumentException("No item named '" + name + "'.", "name");
            }
        }

        public void Add(T item)
        {
            item.Owner = owner;
            items.Add(item);
            owner.Invalidate();
        }

        public void Remove(int index)
        {
            items[index].Owner = null;
            items.RemoveAt(index);
            owner.Invalidate();
        }

        public void Clear()
        {
            foreach (T item in items) item.Owner = null;
            items.Clear();
            owner.Invalidate();
        }

        /// <summary>The first item with this name, or null.</summary>
        internal T Find(string name)
        {
            foreach (T item in items)
                if (item.Name == name) return item;
            return null;
        }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The scale of an axis: its major and minor tick marks.</summary>
    public class PlotScaleDisplay
    {
        public PlotTickMajor TickMajor { get; } = new PlotTickMajor();
        public PlotTickMinor TickMinor { get; } = new PlotTickMinor();
    }

    /// <summary>Major ticks: Color draws the axis line and ticks, ForeColor the tick labels.</summary>
    public class PlotTickMajor
    {
        public Color Color { get; set; } = Color.Gray;
        public Color ForeColor { get; set; } = Color.Black;
        public int Length { get; set; } = 7;
    }

    /// <summary>Minor ticks. Stored, not drawn.</summary>
    public class PlotTickMinor
    {
        public Color Color { get; set; } = Color.Gray;
    }

    /// <summary>Grid lines drawn across the data area at the axis's major ticks.</summary>
    public class PlotGridLines
    {
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Gray;
        public PlotGridLinesMajor Major { get; } = new PlotGridLinesMajor();
    }

    public class PlotGridLinesMajor
    {
        public PlotPenStyle Style { get; set; } = PlotPenStyle.Solid;
    }

    /// <summary>A Y axis title: drawn upright beside the axis when Visible, in ForeColor.</summary>
    public class PlotAxisTitle
    {
        public bool Visible { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>Stored, not used.</summary>
        public double MarginOuter { get; set; }
        /// <summary>Stored, not used.</summary>
        public double MarginSpacing { get; set; }
        public PlotTextLayout TextLayout { get; } = new PlotTextLayout();
    }

    public class PlotTextLayout
    {
        public PlotAlignment AlignmentHorizontal { get; } = new PlotAlignment();
    }

    /// <summary>Stored, not used.</summary>
    public class PlotAlignment
    {
        public StringAlignment Style { get; set; } = StringAlignment.Center;
    }

    /// <summary>The line of a channel.</summary>
    public class PlotTrace
    {
        private readonly PlotObject parent;
        private int thickness = 1;

        internal PlotTrace(PlotObject parent) { this.parent = parent; }

        /// <summary>Pen width in pixels; 0 draws the thinnest line.</summary>
        public int Thickness { get { return thickness; } set { thickness = value; parent.Changed(); } }
    }

    /// <summary>The pointer of a data cursor.</summary>
    public class PlotDataCursorPointer
    {
        private readonly PlotObject parent;
        private double position;

        internal PlotDataCursorPointer(PlotObject parent) { this.parent = parent; }

        /// <summary>Where the cursor stands, as a fraction of the X axis span (0 = Min, 1 = Min + Span).</summary>
        public double Position { get { return position; } set { position = value; parent.Changed(); } }
    }

    /// <summary>The value hint of a data cursor. The stand-in shows no hint.</summary>
    public class PlotDataCursorHint
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// The plot's toolbar buttons, pressed from code. Each press is kept as state that can be read
    /// back: data cursor mode (cursors can be dragged), zoom box mode, and whether tracking was
    /// resumed since the zoom box was turned on. The stand-in does not zoom.
    /// </summary>
    public class PlotToolBarAdapter
    {
        public bool DataCursorMode { get; private set; }
        public bool ZoomBoxMode { get; private set; }
        public bool TrackingResumed { get; private set; } = true;

        public void DoButtonClickDataCursor()
        {
            DataCursorMode = true;
            ZoomBoxMode = false;
        }

        public void DoButtonClickZoomBox()
        {
            ZoomBoxMode = true;
            DataCursorMode = false;
            TrackingResumed = false;
        }

        public void DoButtonClickTrackingResumeAll()
        {
            TrackingResumed = true;
        }
    }
}
