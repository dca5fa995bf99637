// Stand-in for the chart elements of System.Windows.Forms.DataVisualization (Microsoft Chart Controls):
// areas, axes, series with their points, titles and the enums the Pelvatec chart code uses; only the
// members that code calls. Positions are percent of the chart control, as in Microsoft Chart Controls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Candlestick, Column, FastLine }
    public enum ChartDashStyle { Solid, Dash, DashDot, DashDotDot, Dot }
    public enum AxisEnabled { True, False }
    public enum ChartElementType { Nothing, Title, PlottingArea }
    public enum AreaAlignmentOrientations { Vertical }
    public enum AreaAlignmentStyles { All }
    public enum TextOrientation { Horizontal }
    public enum MarkerStyle { None }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>Elements kept in order and found by name; any change repaints the chart.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly Control owner;
        internal ChartNamedElementCollection(Control owner) { this.owner = owner; }

        public T this[string name]
        {
            get => this.First(e => e.Name == name);
            set
            {
                var found = FindByName(name);
                if (found == null) Add(value); else this[IndexOf(found)] = value;
            }
        }

        public T FindByName(string name) => this.FirstOrDefault(e => e.Name == name);

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); owner.Invalidate(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
    }

    /// <summary>
    /// Setting X, Y, Width or Height leaves Auto true here, while in the Microsoft control it turns
    /// Auto off. Chart overwrites area positions anyway and never reads InnerPlotPosition.
    /// </summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        internal RectangleF Rectangle => new RectangleF(X, Y, Width, Height);
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public int LineWidth { get; set; } = 1;
    }

    public class Axis
    {
        internal bool vertical;
        internal double low, high;
        internal float start, length;

        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; }
        public bool IsStartedFromZero { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsMarginVisible { get; set; }
        public Color LineColor { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MajorTickMark { get; } = new Grid();
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;

        /// <summary>The axis value at a position given in percent of the chart.</summary>
        public double PositionToValue(double position) =>
            vertical ? high - (position - start) / length * (high - low) : low + (position - start) / length * (high - low);

        /// <summary>
        /// Internal here, whereas the Microsoft Axis offers ValueToPosition publicly.
        /// </summary>
        internal double ValueToPosition(double value) =>
            vertical ? start + (high - value) / (high - low) * length : start + (value - low) / (high - low) * length;

        internal void Set(bool vertical, double low, double high, float start, float length)
        {
            this.vertical = vertical; this.low = low; this.high = high; this.start = start; this.length = length;
        }
    }

    /// <summary>
    /// Only stores its settings: nothing draws this cursor, and IsUserEnabled lets no mouse click
    /// set Position as it does in the Microsoft control.
    /// </summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public Color LineColor { get; set; }
        public double Position { get; set; } = double.NaN;
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }

        public Color BackColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public AreaAlignmentStyles AlignmentStyle { get; set; }
        public string AlignWithChartArea { get; set; }
        public bool IsSameFontSizeForAllAxes { get; set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();

        /// <summary>Axis ranges are worked out again at every paint and hit test; nothing is kept to recalculate.</summary>
        public void RecalculateAxesScale() { }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = string.Empty;
        public Color ForeColor { get; set; } = Color.Black;
        public ContentAlignment Alignment { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public string DockedToChartArea { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public MarkerStyle MarkerStyle { get; set; }

        /// <summary>A custom property by name; null when it was never set.</summary>
        public string this[string name]
        {
            get => properties.TryGetValue(name, out var value) ? value : null;
            set => properties[name] = value;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = xValue is DateTime time ? time.ToOADate() : Convert.ToDouble(xValue);
            YValues = yValue.Select(Convert.ToDouble).ToArray();
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(object xValue, params object[] yValue)
        {
            var point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            Add(point);
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series() { }
        public Series(string name) { Name = name; }

        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsXValueIndexed { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public ChartArea ChartArea { get; set; }
        public object Object { get; set; }
    }
}
