// Stands in for the National Instruments UI library (namespace NationalInstruments.UI), which no
// package registry serves. It holds what the program's graphs are made of: ranges, axes and their
// label formats, plots with their data, cursors, the event types and the enums and settings that
// the Designer files set, each with only the members that the program calls. The graph controls
// that draw them are in NationalInstruments.UI.WindowsForms.cs.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public enum AxisMode { Fixed, AutoScaleLoose, AutoScaleExact, StripChart }

    public enum FormatStringMode { DateTime, Time, TimeSpan }

    // Bit flags, as the program clears them: bit 0 is zoom, bits 1 and 2 are pan (X, Y). The
    // program turns zoom and pan off through the other names, so they share those bits.
    public enum GraphDefaultInteractionMode
    {
        None = 0, ZoomX = 1, PanX = 2, PanXY = 6,
        PointAndClickZoom = ZoomX, WaveformZoom = ZoomX, WaveformScrollZoom = PanX
    }

    // Point editing is what lets the user drag the cursors, as the program uses it.
    [Flags]
    public enum GraphInteractionModes { ZoomX = 1, ZoomY = 2, ZoomAroundPoint = 4, DragCursor = 8, PointEditing = DragCursor }

    // Columns of the appended matrix are the plots, rows their new points.
    public enum DataOrientation { DataInColumns, YByColumn = DataInColumns }

    public enum LineStep { None, Linear, Segmented, Center, CenteredXYStep }
    public enum PointStyle { EmptySquare, Cross }
    public enum PlotFillMode { FillAndPoints, FromBase, ToBaseLine }
    public enum CursorSnapMode { ToPlot }
    public enum CursorCrosshairMode { None }
    public enum XYCursorLabelDisplay { Disabled, HorizontalValue, NoLabel, Nothing }
    public enum ColorPrecedence { UserDefinedColor }
    public enum BindableWaveformGraphMethod { AutoIncrementXWithNDouble, ChunkingExplicit, UseNonNanPairsAsSingleWaveform }

    public delegate void XAxisEventHandler(object sender, XAxisEventArgs e);
    public delegate void ActionEventHandler(object sender, ActionEventArgs e);
    public delegate void AfterMoveXYCursorEventHandler(object sender, AfterMoveXYCursorEventArgs e);
    public class XAxisEventArgs : EventArgs { }
    public class ActionEventArgs : EventArgs { }
    public class AfterMoveXYCursorEventArgs : EventArgs { }
    public class XYPlotDataChangedEventArgs : EventArgs { }

    /// <summary>
    /// A span of an axis. Time axes hold seconds counted from DateTime.MinValue, so 0 is
    /// DateTime.MinValue and a value below 0 has no DateTime (reading it throws).
    /// </summary>
    public class Range
    {
        public Range(double minimum, double maximum) { Minimum = minimum; Maximum = maximum; }
        public Range(DateTime minimum, DateTime maximum) : this(ToDouble(minimum), ToDouble(maximum)) { }
        public double Minimum { get; }
        public double Maximum { get; }
        public DateTime MinimumDateTime { get { return ToDateTime(Minimum); } }
        public DateTime MaximumDateTime { get { return ToDateTime(Maximum); } }

        internal static double ToDouble(DateTime time) { return time.Ticks / (double)TimeSpan.TicksPerSecond; }
        internal static DateTime ToDateTime(double value) { return new DateTime(checked((long)Math.Round(value * TimeSpan.TicksPerSecond))); }
    }

    /// <summary>How the labels of an axis are written; without one they are plain numbers.</summary>
    public class FormatString
    {
        readonly FormatStringMode mode;
        readonly string format;
        public FormatString(FormatStringMode mode, string format) { this.mode = mode; this.format = format; }

        internal string Format(double value)
        {
            if (mode == FormatStringMode.TimeSpan)
                return (value < 0 ? "-" : "") + TimeSpan.FromSeconds(Math.Abs(value)).ToString(format, CultureInfo.InvariantCulture);
            return Range.ToDateTime(value).ToString(format, CultureInfo.InvariantCulture);
        }
    }

    public class ScaleLabeledDivisions
    {
        FormatString labelFormat;
        internal Scale Owner;
        public FormatString LabelFormat { get { return labelFormat; } set { labelFormat = value; Owner.Redraw(); } }

        internal string Label(double value)
        {
            if (labelFormat != null)
            {
                try { return labelFormat.Format(value); }
                catch (ArgumentException) { }
                catch (OverflowException) { }
            }
            return value.ToString("G5", CultureInfo.InvariantCulture);
        }
    }

    public class Scale
    {
        Range range = new Range(0, 10);
        internal GraphBase Graph;

        public Range Range
        {
            get { return range; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                if (value.Minimum == range.Minimum && value.Maximum == range.Maximum) return;
                range = value;
                if (Graph != null) Graph.OnRangeChanged(this);
            }
        }

        internal void Redraw() { if (Graph != null) Graph.Redraw(); }
    }

    public class Axis : Scale
    {
        AxisMode mode = AxisMode.AutoScaleLoose;
        string caption = "";

        public Axis() { MajorDivisions = new ScaleLabeledDivisions { Owner = this }; }

        public ScaleLabeledDivisions MajorDivisions { get; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Redraw(); } }

        // Choosing an autoscale mode scales the axis to its data at once.
        public AxisMode Mode
        {
            get { return mode; }
            set { mode = value; if (Graph != null) Graph.AutoScale(); }
        }
    }

    public class XAxis : Axis
    {
        public string EditRangeElapsedTimeFormat { get; set; }
    }

    public class YAxis : Axis { }

    /// <summary>
    /// A plot's data: the newest HistoryCapacity points, oldest first, kept in a ring.
    /// </summary>
    public class Plot
    {
        double[] xs = new double[1000], ys = new double[1000];
        int start, count;
        bool visible = true;
        Color lineColor = Color.White;
        internal GraphBase Graph;

        public Color LineColor { get { return lineColor; } set { lineColor = value; Redraw(); } }
        public LineStep LineStep { get; set; }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; if (Graph != null) Graph.AutoScale(); Redraw(); }
        }

        public int HistoryCapacity
        {
            get { return xs.Length; }
            set
            {
                if (value < 1) throw new ArgumentOutOfRangeException("value");
                if (value == xs.Length) return;
                int keep = Math.Min(count, value);
                double[] nx = new double[value], ny = new double[value];
                for (int i = 0; i < keep; i++) { nx[i] = X(count - keep + i); ny[i] = Y(count - keep + i); }
                xs = nx; ys = ny; start = 0; count = keep;
                if (Graph != null) Graph.AutoScale();
                Redraw();
            }
        }

        internal int Count { get { return count; } }
        internal double X(int i) { return xs[(start + i) % xs.Length]; }
        internal double Y(int i) { return ys[(start + i) % xs.Length]; }

        internal void Append(double x, double y)
        {
            if (count < xs.Length) { int i = (start + count) % xs.Length; xs[i] = x; ys[i] = y; count++; }
            else { xs[start] = x; ys[start] = y; start = (start + 1) % xs.Length; }
        }

        internal void Clear() { start = 0; count = 0; }

        // Index of the point whose X lies nearest to x, or -1 when the plot is empty.
        internal int Nearest(double x)
        {
            int best = -1;
            for (int i = 0; i < count; i++)
                if (best < 0 || Math.Abs(X(i) - x) < Math.Abs(X(best) - x)) best = i;
            return best;
        }

        internal void Redraw() { if (Graph != null) Graph.Redraw(); }
    }

    public abstract class XYPlot : Plot { }

    public class WaveformPlot : XYPlot
    {
        public bool ToolTipsEnabled { get; set; }
    }

    public class ScatterPlot : XYPlot
    {
        public PlotFillMode FillMode { get; set; }
        public Color FillToBaseColor { get; set; }
        public Color LineToBaseColor { get; set; }
        public ColorPrecedence LineColorPrecedence { get; set; }

        /// <summary>Replaces the plot's data with the points (xData[i], yData[i]).</summary>
        public void PlotXY(double[] xData, double[] yData)
        {
            Clear();
            for (int i = 0; i < Math.Min(xData.Length, yData.Length); i++) Append(xData[i], yData[i]);
            if (Graph != null) Graph.AutoScale();
            Redraw();
        }
    }

    /// <summary>
    /// A vertical cursor on a plot. It snaps to the plot's point nearest the X position it is
    /// given, and then reads that point's Y.
    /// </summary>
    public class XYCursor : ISupportInitialize
    {
        XYPlot plot;
        double x, y;
        bool visible = true;
        internal GraphBase Graph;

        public Color Color { get; set; } = Color.Lime;
        public PointStyle PointStyle { get; set; }
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; }
        public XYCursorLabelDisplay LabelDisplay { get; set; }
        public CursorSnapMode SnapMode { get; set; }

        public bool Visible { get { return visible; } set { visible = value; if (Graph != null) Graph.Redraw(); } }
        public XYPlot Plot { get { return plot; } set { plot = value; XPosition = x; } }
        public double YPosition { get { return y; } }

        public double XPosition
        {
            get { return x; }
            set
            {
                x = value;
                int i = plot == null ? -1 : plot.Nearest(value);
                if (i >= 0) { x = plot.X(i); y = plot.Y(i); }
                if (Graph != null) Graph.OnCursorMoved();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A graph's plots, axes or cursors; adding one hands it to the graph.</summary>
    public class GraphCollection<T> : Collection<T>
    {
        readonly Action<T> added;
        readonly Action changed;
        internal GraphCollection(Action<T> added, Action changed) { this.added = added; this.changed = changed; }

        public void AddRange(T[] items) { foreach (T item in items) Add(item); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); added(item); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }
}
