// Stand-in for the chart control of System.Windows.Forms.DataVisualization (the framework's
// MS Chart). Mono's copy throws NotImplementedException as soon as a chart area or series is
// added, and no registry serves a replacement. Only the types and members that the program
// uses are here; the control draws its series simply: lines, markers or columns on the first
// chart area, with optional grid lines, scaled by the axes' Minimum/Maximum (or the data).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, FastLine, Column }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum AxisType { Primary, Secondary }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }
    [Flags] public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }

    public class Chart : Control, ISupportInitialize
    {
        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        /// <summary>
        /// Titles are kept but never drawn in this stub, unlike the framework's chart, which draws
        /// each title around the plot.
        /// </summary>
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public ChartColorPalette Palette { get; set; }
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            // Only the first chart area is drawn, and every enabled series goes onto it whatever
            // its ChartArea property names, unlike the framework, which lays out all chart areas
            // and draws each series in the area it names.
            ChartArea area = ChartAreas[0];
            Graphics g = e.Graphics;
            if ((AntiAliasing & AntiAliasingStyles.Graphics) != 0) g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle plot = new Rectangle(30, 8, Math.Max(1, Width - 40), Math.Max(1, Height - 30));
            if (area.BackColor.A != 0)
                using (Brush b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);

            List<Series> shown = Series.Where(s => s.Enabled).ToList();
            double[] x = area.AxisX.Range(shown.Where(s => s.XAxisType == AxisType.Primary), true);
            double[] y = area.AxisY.Range(shown.Where(s => s.YAxisType == AxisType.Primary), false);
            double[] x2 = area.AxisX2.Range(shown.Where(s => s.XAxisType == AxisType.Secondary), true);
            double[] y2 = area.AxisY2.Range(shown.Where(s => s.YAxisType == AxisType.Secondary), false);

            // Grid lines are drawn for the primary axes only, and tick marks and axis titles are
            // never drawn, unlike the framework; the secondary axes here only scale their series
            // and get no grid or labels.
            area.AxisX.DrawGrid(g, plot, x, true);
            area.AxisY.DrawGrid(g, plot, y, false);
            g.DrawRectangle(Pens.Gray, plot);
            // Each axis is labelled only at its minimum and maximum, unlike the framework, which
            // places labels along the axis at its interval.
            if (area.AxisX.LabelStyle.Enabled && area.AxisX.Enabled != AxisEnabled.False)
            {
                g.DrawString(x[0].ToString("G4"), area.AxisX.LabelStyle.Font, Brushes.Black, plot.Left, plot.Bottom + 2);
                g.DrawString(x[1].ToString("G4"), area.AxisX.LabelStyle.Font, Brushes.Black, plot.Right - 20, plot.Bottom + 2);
            }
            if (area.AxisY.LabelStyle.Enabled && area.AxisY.Enabled != AxisEnabled.False)
            {
                g.DrawString(y[1].ToString("G4"), area.AxisY.LabelStyle.Font, Brushes.Black, 0, plot.Top);
                g.DrawString(y[0].ToString("G4"), area.AxisY.LabelStyle.Font, Brushes.Black, 0, plot.Bottom - 12);
            }

            foreach (Series s in shown)
            {
                double[] sx = s.XAxisType == AxisType.Secondary ? x2 : x;
                double[] sy = s.YAxisType == AxisType.Secondary ? y2 : y;
                List<PointF> line = new List<PointF>();
                using (Pen pen = new Pen(s.Color, 1))
                using (Brush brush = new SolidBrush(s.Color))
                {
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        DataPoint p = s.Points[i];
                        if (p.IsEmpty) { Draw_Line(g, pen, line); continue; }
                        float px = Scale(s.IsXValueIndexed ? i : p.XValue, sx, plot.Left, plot.Right);
                        float py = Scale(p.YValues[0], sy, plot.Bottom, plot.Top);
                        switch (s.ChartType)
                        {
                            case SeriesChartType.Column:
                                float w = Math.Max(1f, (float)(plot.Width / Math.Max(1.0, sx[1] - sx[0])) - 1);
                                float py0 = Scale(Math.Max(sy[0], 0), sy, plot.Bottom, plot.Top);
                                using (Brush cb = new SolidBrush(p.Color.IsEmpty ? s.Color : p.Color))
                                    g.FillRectangle(cb, px - w / 2, Math.Min(py, py0), w, Math.Abs(py0 - py));
                                break;
                            case SeriesChartType.Point:
                            case SeriesChartType.FastPoint:
                                // MarkerStyle is ignored in this stub: every point is a filled
                                // circle of MarkerSize, unlike the framework, which draws the
                                // shape that MarkerStyle names.
                                int m = s.MarkerSize;
                                using (Brush mb = new SolidBrush(s.MarkerColor.IsEmpty ? s.Color : s.MarkerColor))
                                    g.FillEllipse(mb, px - m / 2f, py - m / 2f, m, m);
                                break;
                            default:
                                line.Add(new PointF(px, py));
                                break;
                        }
                    }
                    Draw_Line(g, pen, line);
                }
            }
        }

        private static void Draw_Line(Graphics g, Pen pen, List<PointF> line)
        {
            if (line.Count > 1) g.DrawLines(pen, line.ToArray());
            line.Clear();
        }

        private static float Scale(double v, double[] range, float from, float to)
        {
            double span = range[1] - range[0];
            if (span == 0) span = 1;
            double f = (v - range[0]) / span;
            f = Math.Max(-1, Math.Min(2, f));
            return (float)(from + (to - from) * f);
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        /// <summary>X, Y, X2, Y2, in that order.</summary>
        public Axis[] Axes { get { return new Axis[] { AxisX, AxisY, AxisX2, AxisY2 }; } }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart owner;
        internal ChartAreaCollection(Chart chart) { owner = chart; }
        protected override void InsertItem(int index, ChartArea item) { base.InsertItem(index, item); owner.Invalidate(); }
    }

    public class Axis
    {
        /// <summary>NaN means from the data.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = Control.DefaultFont;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };
        public TickMark MinorTickMark { get; } = new TickMark();

        internal double[] Range(IEnumerable<Series> series, bool x)
        {
            double min = Minimum, max = Maximum;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                List<double> v = new List<double>();
                foreach (Series s in series)
                    for (int i = 0; i < s.Points.Count; i++)
                        if (!s.Points[i].IsEmpty) v.Add(x ? (s.IsXValueIndexed ? i : s.Points[i].XValue) : s.Points[i].YValues[0]);
                double lo = v.Count > 0 ? v.Min() : 0, hi = v.Count > 0 ? v.Max() : 1;
                if (IsStartedFromZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
                if (double.IsNaN(min)) min = lo;
                if (double.IsNaN(max)) max = hi;
            }
            if (max <= min) max = min + 1;
            return new double[] { min, max };
        }

        internal void DrawGrid(Graphics g, Rectangle plot, double[] range, bool vertical)
        {
            foreach (Grid grid in new Grid[] { MinorGrid, MajorGrid })
            {
                double step = grid.Interval > 0 ? grid.Interval : Interval;
                if (!grid.Enabled || step <= 0 || (range[1] - range[0]) / step > 200) continue;
                using (Pen pen = new Pen(grid.LineColor))
                {
                    if (grid.LineDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                    for (double v = range[0]; v <= range[1]; v += step)
                    {
                        float f = (float)((v - range[0]) / (range[1] - range[0]));
                        if (vertical) { float px = plot.Left + plot.Width * f; g.DrawLine(pen, px, plot.Top, px, plot.Bottom); }
                        else { float py = plot.Bottom - plot.Height * f; g.DrawLine(pen, plot.Left, py, plot.Right, py); }
                    }
                }
            }
        }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public double Interval { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color LineColor { get; set; } = Color.LightGray;
    }

    public class TickMark
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        /// <summary>Column, as in the framework's chart, until set.</summary>
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>
        /// Series start black here and the chart's Palette is never read, unlike the framework,
        /// where a series' Color starts empty and the palette gives each series its own color.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        public Color MarkerColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public bool IsXValueIndexed { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public bool Enabled { get; set; } = true;
        public string CustomProperties { get; set; }
        public DataPointCollection Points { get; }
        internal Chart Owner;

        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart owner;
        internal SeriesCollection(Chart chart) { owner = chart; }

        public Series this[string name]
        {
            get
            {
                foreach (Series s in this) if (s.Name == name) return s;
                throw new ArgumentException("Series '" + name + "' not found.");
            }
        }

        public Series Add(string name)
        {
            Series s = new Series(name);
            Add(s);
            return s;
        }

        protected override void InsertItem(int index, Series item) { item.Owner = owner; base.InsertItem(index, item); owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public bool IsEmpty { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;

        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues[0] = yValue; }

        public void SetValueY(params object[] yValue)
        {
            YValues = yValue.Select(v => Convert.ToDouble(v)).ToArray();
        }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = Convert.ToDouble(xValue);
            SetValueY(yValue);
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        private int suspended;
        internal DataPointCollection(Series s) { series = s; }

        public void SuspendUpdates() { suspended++; }
        public void ResumeUpdates() { if (suspended > 0) suspended--; Invalidate(); }
        public void Invalidate() { if (suspended == 0 && series.Owner != null) series.Owner.Invalidate(); }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Invalidate(); }
    }
}
