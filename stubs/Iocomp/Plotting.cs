// Stand-in for the Iocomp plotting library (commercial, not served): only the members plotW uses.
// The parts of a Plot: axes, channels, the data view and data cursors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Classes.Base;
using Iocomp.Types;

namespace Iocomp.Instrumentation.Plotting
{
    /// <summary>What the X and Y axes share: the range Min..Min+Span and the docked band.</summary>
    public abstract class PlotAxis : PlotObject
    {
        private double min;
        private double span = 10;
        private double dockPercentStart;
        private double dockPercentStop = 1;
        private string titleText = "";

        public double Min { get { return min; } set { min = value; Changed(); } }
        public double Span { get { return span; } set { span = value; Changed(); } }

        /// <summary>Start of the axis's band, as a fraction of the data area (from the left for X, from the bottom for Y).</summary>
        public double DockPercentStart { get { return dockPercentStart; } set { dockPercentStart = value; Changed(); } }
        /// <summary>End of the axis's band, as a fraction of the data area.</summary>
        public double DockPercentStop { get { return dockPercentStop; } set { dockPercentStop = value; Changed(); } }

        public string TitleText { get { return titleText; } set { titleText = value; Changed(); } }

        public PlotScaleDisplay ScaleDisplay { get; } = new PlotScaleDisplay();
        public PlotGridLines GridLines { get; } = new PlotGridLines();
    }

    public class PlotXAxis : PlotAxis
    {
    }

    public class PlotYAxis : PlotAxis
    {
        private int dockOrder;

        public PlotYAxis() { Span = 100; }

        /// <summary>Column of the axis left of the data area; axes with the same DockOrder share a column. The lowest order is next to the data.</summary>
        public int DockOrder { get { return dockOrder; } set { dockOrder = value; Changed(); } }

        /// <summary>Stored, not used: the stand-in has no built-in context menu.</summary>
        public bool ContextMenuEnabled { get; set; } = true;

        public PlotAxisTitle Title { get; } = new PlotAxisTitle();

        /// <summary>Right mouse button released over the axis; sender is the axis, coordinates are the plot's.</summary>
        public event MouseEventHandler MouseRight;

        internal void OnMouseRight(MouseEventArgs e)
        {
            if (MouseRight != null) MouseRight(this, e);
        }
    }

    /// <summary>A channel drawn as a line through its points, on the axes it names.</summary>
    public class PlotChannelTrace : PlotObject
    {
        private readonly List<double> xs = new List<double>();
        private readonly List<double> ys = new List<double>();
        private Color color = Color.Red;
        private string xAxisName;
        private string yAxisName;

        public PlotChannelTrace() { Trace = new PlotTrace(this); }

        public Color Color { get { return color; } set { color = value; Changed(); } }
        public PlotTrace Trace { get; }
        public string XAxisName { get { return xAxisName; } set { xAxisName = value; Changed(); } }
        public string YAxisName { get { return yAxisName; } set { yAxisName = value; Changed(); } }

        /// <summary>The Y axis named by YAxisName in the plot the channel was added to; null before it is added or when no axis has that name.</summary>
        public PlotYAxis YAxis
        {
            get
            {
                Plot plot = Owner as Plot;
                return plot == null ? null : plot.YAxes.Find(yAxisName);
            }
        }

        /// <summary>X of the last point added; NaN while there is none.</summary>
        public double XLast { get { return xs.Count == 0 ? double.NaN : xs[xs.Count - 1]; } }

        public void AddXY(double x, double y)
        {
            xs.Add(x);
            ys.Add(y);
            Changed();
        }

        internal List<double> Xs { get { return xs; } }
        internal List<double> Ys { get { return ys; } }
    }

    /// <summary>The area the channels are drawn in.</summary>
    public class PlotDataView : PlotObject
    {
        /// <summary>Double click in the data area; coordinates are the plot's.</summary>
        public event MouseEventHandler DoubleClick;

        /// <summary>Right mouse button released in the data area; coordinates are the plot's.</summary>
        public event MouseEventHandler MouseRight;

        internal void OnDoubleClick(MouseEventArgs e)
        {
            if (DoubleClick != null) DoubleClick(this, e);
        }

        internal void OnMouseRight(MouseEventArgs e)
        {
            if (MouseRight != null) MouseRight(this, e);
        }
    }

    /// <summary>A data cursor: a vertical line at Pointer1.Position that the mouse can drag in data cursor mode.</summary>
    public class PlotDataCursorMultiple : PlotObject
    {
        private Color color = Color.Yellow;

        public PlotDataCursorMultiple() { Pointer1 = new PlotDataCursorPointer(this); }

        public PlotDataCursorPointer Pointer1 { get; }

        /// <summary>The same value as Pointer1.Position.</summary>
        public double Pointer1Position { get { return Pointer1.Position; } set { Pointer1.Position = value; } }

        public Color Color { get { return color; } set { color = value; Changed(); } }

        /// <summary>The X axis the position is measured on; the plot's first X axis when no axis has this name.</summary>
        public string XAxisName { get; set; }
        /// <summary>Stored, not used.</summary>
        public string YAxisName { get; set; }
        /// <summary>Stored, not used.</summary>
        public PlotDataCursorMultipleStyle Style { get; set; }
        /// <summary>Stored, not used.</summary>
        public PlotClippingStyle ClippingStyle { get; set; }
        /// <summary>Stored, not used.</summary>
        public bool ContextMenuEnabled { get; set; } = true;
        public PlotDataCursorHint Hint { get; } = new PlotDataCursorHint();

        /// <summary>Mouse released after dragging the cursor; sender is the cursor, coordinates are the plot's.</summary>
        public event MouseEventHandler MouseUp;

        internal void OnMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null) MouseUp(this, e);
        }
    }
}
