// Stand-in for the Chart control of System.Windows.Forms.DataVisualization (Microsoft Chart Controls),
// whose Mono build throws NotImplementedException. It keeps areas, series and titles, stacks the areas
// from top to bottom, answers HitTest and PositionToValue from their positions, and paints titles as text
// and series as plain lines, bars and candles (a wick line and a body). No axis labels, grids or legends.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The title, else the area, under a point of the control.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only titles and chart areas are found here, and nothing else is reported; the
            // Microsoft control also reports data points, axes and legends under the point.
            Arrange();
            var at = new PointF(x * 100f / Width, y * 100f / Height);
            var title = Titles.LastOrDefault(t => t.Position.Rectangle.Contains(at));
            if (title != null)
                return new HitTestResult { ChartElementType = ChartElementType.Title, Object = title };
            var area = ChartAreas.FirstOrDefault(a => a.Position.Rectangle.Contains(at));
            return new HitTestResult { ChartElementType = area == null ? ChartElementType.Nothing : ChartElementType.PlottingArea, ChartArea = area, Object = area };
        }

        /// <summary>Areas share the height equally; X runs over the point indexes 1..n with a slot spare each side.</summary>
        void Arrange()
        {
            // Every area's Position is overwritten on each call, whatever its Auto flag, whereas
            // the Microsoft control keeps a position set by hand.
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                var area = ChartAreas[i];
                area.Position.X = 0;
                area.Position.Y = 100f * i / ChartAreas.Count;
                area.Position.Width = 100;
                area.Position.Height = 100f / ChartAreas.Count;
                var points = Series.Where(s => s.ChartArea == area.Name).Select(s => s.Points.Count).DefaultIfEmpty(0).Max();
                // X runs by point index, ignoring XValue and the axis Minimum and Maximum. Y takes
                // Minimum and Maximum as they were set, and while either is still NaN no automatic
                // range is worked out as the Microsoft control does, so every Y position comes out
                // NaN and the series draws nothing.
                area.AxisX.Set(false, 0, points + 1, area.Position.X, area.Position.Width);
                area.AxisY.Set(true, area.AxisY.Minimum, area.AxisY.Maximum, area.Position.Y, area.Position.Height);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Arrange();
            base.OnPaint(e);
            var g = e.Graphics;
            foreach (var area in ChartAreas)
            {
                var bounds = Pixels(area.Position.Rectangle);
                using (var back = new SolidBrush(area.BackColor))
                    g.FillRectangle(back, bounds);
                g.SetClip(bounds);
                foreach (var series in Series.Where(s => s.ChartArea == area.Name))
                    Draw(g, area, series, bounds);
                g.ResetClip();
            }
            foreach (var title in Titles)
                using (var brush = new SolidBrush(title.ForeColor))
                    g.DrawString(title.Text, Font, brush, Pixels(title.Position.Rectangle).Location);
        }

        RectangleF Pixels(RectangleF percent) =>
            new RectangleF(percent.X * Width / 100, percent.Y * Height / 100, percent.Width * Width / 100, percent.Height * Height / 100);

        float X(ChartArea area, int index) => (float)(area.AxisX.ValueToPosition(index + 1) * Width / 100);

        float Y(ChartArea area, double value) => (float)(area.AxisY.ValueToPosition(value) * Height / 100);

        static bool Drawable(params float[] values) => values.All(v => !float.IsNaN(v) && !float.IsInfinity(v));

        void Draw(Graphics g, ChartArea area, Series series, RectangleF bounds)
        {
            var half = 0.3f * bounds.Width / (float)(area.AxisX.high - area.AxisX.low);
            var last = PointF.Empty;
            var joined = false;
            using (var pen = new Pen(series.Color, series.BorderWidth) { DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), series.BorderDashStyle.ToString()) })
            using (var brush = new SolidBrush(series.Color))
                for (int i = 0; i < series.Points.Count; i++)
                {
                    var v = series.Points[i].YValues;
                    var x = X(area, i);
                    if (series.ChartType == SeriesChartType.Candlestick)
                    {
                        float high = Y(area, v[0]), low = Y(area, v[1]), open = Y(area, v[2]), close = Y(area, v[3]);
                        if (!Drawable(high, low, open, close))
                            continue;
                        var name = series[v[3] >= v[2] ? "PriceUpColor" : "PriceDownColor"];
                        var color = name == null ? series.Color : Color.FromName(name);
                        using (var candle = new Pen(color))
                        using (var body = new SolidBrush(color))
                        {
                            g.DrawLine(candle, x, high, x, low);
                            g.FillRectangle(body, x - half, Math.Min(open, close), 2 * half, Math.Max(1, Math.Abs(open - close)));
                        }
                    }
                    else if (series.ChartType == SeriesChartType.Column)
                    {
                        var top = Y(area, v[0]);
                        if (Drawable(top))
                            g.FillRectangle(brush, x - half, top, 2 * half, bounds.Bottom - top);
                    }
                    else
                    {
                        var point = new PointF(x, Y(area, v[0]));
                        if (joined && Drawable(point.Y))
                            g.DrawLine(pen, last, point);
                        joined = Drawable(point.Y);
                        last = point;
                    }
                }
        }
    }
}
