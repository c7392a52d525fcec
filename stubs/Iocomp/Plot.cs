// Stand-in for the Iocomp plotting library (commercial, not served): only the members plotW uses.
// The Plot control: keeps its axes, channels, data view and data cursors, draws each visible
// channel as a line over its axes, and raises the data view, Y axis and cursor mouse events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Types;

namespace Iocomp.Instrumentation.Plotting
{
    public class Plot : Control
    {
        /// <summary>Width of one column of Y axes left of the data area.</summary>
        private const int ColumnWidth = 60;
        private const int Ticks = 5;

        private PlotDataCursorMultiple dragged;

        public Plot()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Channels = new PlotCollection<PlotChannelTrace>(this);
            XAxes = new PlotCollection<PlotXAxis>(this);
            YAxes = new PlotCollection<PlotYAxis>(this);
            DataViews = new PlotCollection<PlotDataView>(this);
            DataCursors = new PlotCollection<PlotDataCursorMultiple>(this);
            XAxes.Add(new PlotXAxis { Name = "X-Axis 1" });
            YAxes.Add(new PlotYAxis { Name = "Y-Axis 1" });
            DataViews.Add(new PlotDataView { Name = "Data-View 1" });
        }

        public PlotCollection<PlotChannelTrace> Channels { get; }
        public PlotCollection<PlotXAxis> XAxes { get; }
        public PlotCollection<PlotYAxis> YAxes { get; }
        public PlotCollection<PlotDataView> DataViews { get; }
        public PlotCollection<PlotDataCursorMultiple> DataCursors { get; }
        public PlotToolBarAdapter ToolBarAdapter { get; } = new PlotToolBarAdapter();

        /// <summary>Stored, not used: each axis draws its grid lines in its own GridLines.Color.</summary>
        public Color DefaultGridLineColor { get; set; } = Color.Gray;

        // ---- layout ----

        /// <summary>DockOrder of each column of visible Y axes, the column next to the data first.</summary>
        private List<int> Columns()
        {
            return YAxes.Where(a => a.Visible).Select(a => a.DockOrder).Distinct().OrderBy(o => o).ToList();
        }

        private Rectangle DataArea()
        {
            int left = 4 + Columns().Count * ColumnWidth;
            return Rectangle.FromLTRB(left, 8, Math.Max(left + 1, Width - 12), Math.Max(9, Height - 16));
        }

        /// <summary>Horizontal band of an X axis: [left, right].</summary>
        private static void XBand(PlotXAxis axis, Rectangle data, out float left, out float right)
        {
            left = data.Left + (float)(axis.DockPercentStart * data.Width);
            right = data.Left + (float)(axis.DockPercentStop * data.Width);
        }

        /// <summary>Vertical band of a Y axis: [top, bottom]; DockPercentStart is measured from the bottom.</summary>
        private static void YBand(PlotYAxis axis, Rectangle data, out float top, out float bottom)
        {
            top = data.Bottom - (float)(axis.DockPercentStop * data.Height);
            bottom = data.Bottom - (float)(axis.DockPercentStart * data.Height);
        }

        /// <summary>X of the line of a visible Y axis (the right edge of its column).</summary>
        private static int AxisX(PlotYAxis axis, List<int> columns, Rectangle data)
        {
            return data.Left - columns.IndexOf(axis.DockOrder) * ColumnWidth;
        }

        private PlotXAxis CursorAxis(PlotDataCursorMultiple cursor)
        {
            return XAxes.Find(cursor.XAxisName) ?? (XAxes.Count > 0 ? XAxes[0] : null);
        }

        // ---- drawing ----

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle data = DataArea();
            List<int> columns = Columns();

            foreach (PlotYAxis axis in YAxes)
                if (axis.Visible) DrawYAxis(g, axis, AxisX(axis, columns, data), data);
            foreach (PlotXAxis axis in XAxes)
                if (axis.Visible) DrawXAxis(g, axis, data);

            g.SetClip(data);
            foreach (PlotChannelTrace channel in Channels)
                if (channel.Visible) DrawChannel(g, channel, data);
            foreach (PlotDataCursorMultiple cursor in DataCursors)
            {
                PlotXAxis axis = CursorAxis(cursor);
                double p = cursor.Pointer1.Position;
                if (!cursor.Visible || axis == null || p < 0 || p > 1) continue;
                XBand(axis, data, out float left, out float right);
                float x = left + (float)(p * (right - left));
                using (Pen pen = new Pen(cursor.Color))
                    g.DrawLine(pen, x, data.Top, x, data.Bottom);
            }
            g.ResetClip();
        }

        private void DrawYAxis(Graphics g, PlotYAxis axis, int x, Rectangle data)
        {
            YBand(axis, data, out float top, out float bottom);
            PlotTickMajor tick = axis.ScaleDisplay.TickMajor;
            using (Pen pen = new Pen(tick.Color))
            using (Pen grid = new Pen(axis.GridLines.Color))
            using (Brush text = new SolidBrush(tick.ForeColor))
            {
                if (axis.GridLines.Major.Style == PlotPenStyle.Dot) grid.DashStyle = DashStyle.Dot;
                g.DrawLine(pen, x, top, x, bottom);
                for (int k = 0; k <= Ticks; k++)
                {
                    float y = bottom - k * (bottom - top) / Ticks;
                    g.DrawLine(pen, x - tick.Length, y, x, y);
                    if (axis.GridLines.Visible && k > 0 && k < Ticks) g.DrawLine(grid, data.Left, y, data.Right, y);
                    string label = (axis.Min + axis.Span * k / Ticks).ToString("0.##");
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, text, x - tick.Length - 1 - size.Width, y - size.Height / 2);
                }
            }
            if (axis.Title.Visible && !string.IsNullOrEmpty(axis.TitleText))
            {
                GraphicsState state = g.Save();
                SizeF size = g.MeasureString(axis.TitleText, Font);
                g.TranslateTransform(x - ColumnWidth + 1, (top + bottom) / 2);
                g.RotateTransform(-90);
                using (Brush brush = new SolidBrush(axis.Title.ForeColor))
                    g.DrawString(axis.TitleText, Font, brush, -size.Width / 2, 0);
                g.Restore(state);
            }
        }

        private void DrawXAxis(Graphics g, PlotXAxis axis, Rectangle data)
        {
            XBand(axis, data, out float left, out float right);
            PlotTickMajor tick = axis.ScaleDisplay.TickMajor;
            using (Pen pen = new Pen(tick.Color))
            using (Pen grid = new Pen(axis.GridLines.Color))
            {
                g.DrawLine(pen, left, data.Bottom, right, data.Bottom);
                for (int k = 0; k <= Ticks; k++)
                {
                    float x = left + k * (right - left) / Ticks;
                    g.DrawLine(pen, x, data.Bottom, x, data.Bottom + tick.Length);
                    if (axis.GridLines.Visible && k > 0 && k < Ticks) g.DrawLine(grid, x, data.Top, x, data.Bottom);
                }
            }
        }

        /// <summary>Draws the points inside the X range, and one on each side so the line reaches the edges.</summary>
        private void DrawChannel(Graphics g, PlotChannelTrace channel, Rectangle data)
        {
            PlotXAxis xAxis = XAxes.Find(channel.XAxisName);
            PlotYAxis yAxis = channel.YAxis;
            if (xAxis == null || yAxis == null || xAxis.Span == 0 || yAxis.Span == 0) return;
            XBand(xAxis, data, out float left, out float right);
            YBand(yAxis, data, out float top, out float bottom);
            double min = xAxis.Min, max = xAxis.Min + xAxis.Span;
            List<double> xs = channel.Xs, ys = channel.Ys;
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < xs.Count; i++)
            {
                bool inside = xs[i] >= min && xs[i] <= max;
                bool before = i + 1 < xs.Count && xs[i] < min && xs[i + 1] >= min;
                bool after = i > 0 && xs[i] > max && xs[i - 1] <= max;
                if (!inside && !before && !after) continue;
                double px = left + (xs[i] - min) / xAxis.Span * (right - left);
                double py = bottom - (ys[i] - yAxis.Min) / yAxis.Span * (bottom - top);
                points.Add(new PointF(Clamp(px), Clamp(py)));
            }
            if (points.Count < 2) return;
            using (Pen pen = new Pen(channel.Color, channel.Trace.Thickness))
                g.DrawLines(pen, points.ToArray());
        }

        /// <summary>Keeps far-off values (such as error markers) within what GDI+ can draw.</summary>
        private static float Clamp(double v)
        {
            if (double.IsNaN(v)) return 0;
            return (float)Math.Max(-100000, Math.Min(100000, v));
        }

        // ---- mouse ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !ToolBarAdapter.DataCursorMode) return;
            Rectangle data = DataArea();
            foreach (PlotDataCursorMultiple cursor in DataCursors)
            {
                PlotXAxis axis = CursorAxis(cursor);
                if (!cursor.Visible || axis == null) continue;
                XBand(axis, data, out float left, out float right);
                float x = left + (float)(cursor.Pointer1.Position * (right - left));
                if (Math.Abs(e.X - x) <= 4 && e.Y >= data.Top && e.Y <= data.Bottom)
                {
                    dragged = cursor;
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null) return;
            PlotXAxis axis = CursorAxis(dragged);
            if (axis == null) return;
            XBand(axis, DataArea(), out float left, out float right);
            if (right > left)
                dragged.Pointer1.Position = Math.Max(0, Math.Min(1, (e.X - left) / (right - left)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragged != null)
            {
                PlotDataCursorMultiple cursor = dragged;
                dragged = null;
                cursor.OnMouseUp(e);
                return;
            }
            if (e.Button != MouseButtons.Right) return;
            Rectangle data = DataArea();
            List<int> columns = Columns();
            foreach (PlotYAxis axis in YAxes)
            {
                if (!axis.Visible) continue;
                int x = AxisX(axis, columns, data);
                YBand(axis, data, out float top, out float bottom);
                if (e.X > x - ColumnWidth && e.X <= x && e.Y >= top && e.Y <= bottom)
                {
                    axis.OnMouseRight(e);
                    return;
                }
            }
            if (data.Contains(e.Location) && DataViews.Count > 0) DataViews[0].OnMouseRight(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && DataArea().Contains(e.Location) && DataViews.Count > 0)
                DataViews[0].OnDoubleClick(e);
        }
    }
}
