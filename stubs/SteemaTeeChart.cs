// Stand-in for Steema TeeChart for Xamarin.Android (TChart, Axis, FastLine, ColorBand,
// Graphics3D). No pixels are drawn: the chart keeps its series' points, the axis ranges and what
// the app draws on it in AfterDraw (labels, lines), so a run can read it back. Positions use a
// chart of the view's Width x Height less the panel margins.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart.Drawing
{
    public enum DashStyle { Solid = 0, Dot = 2 }

    public class ChartFont { public Color Color { get; set; } public double Size { get; set; } = 8; public bool Bold { get; set; } }
    public class ChartPen { public Color Color { get; set; } public int Transparency { get; set; } public bool Visible { get; set; } = true; public int Width { get; set; } = 1; public DashStyle Style { get; set; } public bool UseStyling { get; set; } }
    public class ChartBrush { public Color Color { get; set; } public bool Visible { get; set; } = true; public bool Solid { get; set; } }
    public class Gradient { public bool Visible { get; set; } public Color StartColor { get; set; } }

    public class Graphics3D
    {
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartPen Pen { get; } = new ChartPen();
        public ChartFont Font { get; } = new ChartFont();
        // The labels drawn in the last paint, with their position.
        public List<(int X, int Y, string Text)> Labels { get; } = new List<(int, int, string)>();

        /// <summary>
        /// Neither call draws or records anything, and RotateLabel is the only drawing call kept in
        /// LastPaint.
        /// </summary>
        public void VerticalLine(int x, int y0, int y1) { }
        public void Ellipse(Rectangle r) { }
        public void RotateLabel(int x, int y, string text, double angle) => Labels.Add((x, y, text));
        /// <summary>
        /// The size is estimated from the text length instead of font metrics, so "12:34" at size 8
        /// gives 24 by 8.
        /// </summary>
        public SizeF MeasureString(ChartFont font, string text) => new SizeF((float)(text.Length * font.Size * 0.6), (float)font.Size);
    }
}

namespace Steema.TeeChart
{
    public enum ZoomStyles { InChart }
    public enum ZoomDirections { None }
    public enum ScrollModes { Vertical }
    public enum PanelMarginUnits { Pixels }
    public enum DateTimeSteps { OneSecond = 4 }

    public delegate void PaintChartEventHandler(object sender, Graphics3D g);

    public static class Utils
    {
        // TeeChart date-time steps are in days.
        public static double GetDateTimeStep(DateTimeSteps step) => 1.0 / 86400.0;
    }

    public class Title
    {
        public string Text { get; set; } = "";
        public string Caption { get => Text; set => Text = value; }
        public bool Visible { get; set; } = true;
        public double Angle { get; set; }
        public bool AutoSize { get; set; } = true;
        public ChartFont Font { get; } = new ChartFont();
        public Gradient Gradient { get; } = new Gradient();
    }

    public class AxisLabels { public string DateTimeFormat { get; set; } public string ValueFormat { get; set; } public double Angle { get; set; } public ChartFont Font { get; } = new ChartFont(); }
    public class Ticks { public bool Visible { get; set; } = true; }

    public class Axis
    {
        internal TChart Chart;
        internal bool Horizontal;
        double minimum, maximum;

        public Axis() { }
        internal Axis(TChart chart, bool horizontal) { Chart = chart; Horizontal = horizontal; }

        public ChartPen AxisPen { get; } = new ChartPen();
        public ChartPen Grid { get; } = new ChartPen();
        public AxisLabels Labels { get; } = new AxisLabels();
        public Title Title { get; } = new Title();
        public Ticks MinorTicks { get; } = new Ticks();
        public bool Visible { get; set; } = true;
        public double Increment { get; set; }
        public int MaximumOffset { get; set; }
        public int MinimumOffset { get; set; }
        public bool Automatic { get => AutomaticMinimum && AutomaticMaximum; set { AutomaticMinimum = value; AutomaticMaximum = value; } }
        public bool AutomaticMinimum { get; set; } = true;
        public bool AutomaticMaximum { get; set; } = true;
        public double Minimum { get => AutomaticMinimum && Series.Any() ? MinValue : minimum; set => minimum = value; }
        public double Maximum { get => AutomaticMaximum && Series.Any() ? MaxValue : maximum; set => maximum = value; }

        public void SetMinMax(double min, double max) { Automatic = false; minimum = min; maximum = max; }

        IEnumerable<Series> Series => (Chart?.Series.Items ?? Enumerable.Empty<Series>())
            .Where(s => Horizontal || s.GetVertAxis == this).Where(s => s.Count > 0);
        double MinValue => Series.Min(s => Horizontal ? s.XValues.Minimum : s.YValues.Minimum);
        double MaxValue => Series.Max(s => Horizontal ? s.XValues.Maximum : s.YValues.Maximum);
        // The smallest and largest X of the chart's series (0 with none).
        public double MinXValue => Chart.Series.Items.Where(s => s.Count > 0).Select(s => s.XValues.Minimum).DefaultIfEmpty(0).Min();
        public double MaxXValue => Chart.Series.Items.Where(s => s.Count > 0).Select(s => s.XValues.Maximum).DefaultIfEmpty(0).Max();

        Rectangle Rect => Chart.Chart.ChartRect;
        public int IStartPos => Horizontal ? Rect.Left : Rect.Top;
        public int IEndPos => Horizontal ? Rect.Right : Rect.Bottom;

        public int CalcPosValue(double value)
        {
            double span = Maximum - Minimum;
            double f = span == 0 ? 0 : (value - Minimum) / span;
            return Horizontal ? (int)Math.Round(IStartPos + f * (IEndPos - IStartPos)) : (int)Math.Round(IEndPos - f * (IEndPos - IStartPos));
        }
        public int CalcXPosValue(double value) => CalcPosValue(value);
        public int CalcYPosValue(double value) => CalcPosValue(value);
        public double CalcPosPoint(int position)
        {
            double f = (double)(position - IStartPos) / (IEndPos - IStartPos);
            return Horizontal ? Minimum + f * (Maximum - Minimum) : Maximum - f * (Maximum - Minimum);
        }
    }

    public class Axes
    {
        internal Axes(TChart chart)
        {
            Bottom = new Axis(chart, true); Top = new Axis(chart, true);
            Left = new Axis(chart, false); Right = new Axis(chart, false);
            Custom = new CustomAxes(chart);
        }
        public Axis Bottom { get; }
        public Axis Top { get; }
        public Axis Left { get; }
        public Axis Right { get; }
        public CustomAxes Custom { get; }
        public bool Automatic { get; set; }
    }

    // Axes added here belong to the chart (their positions come from its rectangle).
    public class CustomAxes : List<Axis>
    {
        readonly TChart chart;
        internal CustomAxes(TChart chart) { this.chart = chart; }
        public new void Add(Axis axis) { axis.Chart = chart; base.Add(axis); }
    }

    public class Aspect { public bool View3D { get; set; } = true; }
    public class Zoom { public ZoomStyles Style { get; set; } public ZoomDirections Direction { get; set; } public bool AllowDoubleTap { get; set; } }
    public class Scroll { public ScrollModes Allow { get; set; } }
    public class Legend { public bool Visible { get; set; } = true; }
    public class Panel { public PanelMarginUnits MarginUnits { get; set; } public double MarginLeft { get; set; } public double MarginRight { get; set; } public double MarginTop { get; set; } public double MarginBottom { get; set; } }

    public class SeriesCollection
    {
        readonly TChart chart;
        internal readonly List<Series> Items = new List<Series>();
        internal SeriesCollection(TChart chart) { this.chart = chart; }
        public int Count => Items.Count;
        public Series this[int index] => Items[index];
        public Series Add(Series s) { s.Chart = chart; Items.Add(s); return s; }
        public void Clear() => Items.Clear();
    }

    public class ToolsCollection : List<Tool> { }

    public class Chart
    {
        readonly TChart owner;
        internal Chart(TChart owner) { this.owner = owner; }
        public Title Title => owner.Header;
        public Rectangle ChartRect
        {
            get
            {
                var p = owner.Panel;
                // The margins are always taken as pixels, whatever MarginUnits says, and no room
                // is kept for axis labels, titles or the legend as TeeChart keeps.
                return Rectangle.FromLTRB((int)p.MarginLeft, (int)p.MarginTop, owner.Width - (int)p.MarginRight, owner.Height - (int)p.MarginBottom);
            }
        }
        // A repaint happens only while the chart's AutoRepaint is on; it ends with AfterDraw.
        public void Invalidate()
        {
            if (!owner.AutoRepaint) return;
            owner.LastPaint = new Graphics3D();
            owner.RaiseAfterDraw(owner.LastPaint);
        }
    }

    public class TChart : Android.Views.View
    {
        public TChart(Android.Content.Context context) : base(context)
        {
            Axes = new Axes(this); Series = new SeriesCollection(this); Chart = new Chart(this);
        }
        public Title Header { get; } = new Title();
        public Aspect Aspect { get; } = new Aspect();
        public Zoom Zoom { get; } = new Zoom();
        public Scroll Panning { get; } = new Scroll();
        public Axes Axes { get; }
        public Legend Legend { get; } = new Legend();
        public Panel Panel { get; } = new Panel();
        public Chart Chart { get; }
        public SeriesCollection Series { get; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public bool AutoRepaint { get; set; } = true;
        public Graphics3D LastPaint { get; internal set; }

        public event PaintChartEventHandler AfterDraw;
        /// <summary>
        /// Neither event is ever raised here, because the stub does no zooming.
        /// </summary>
        public event EventHandler Zoomed;
        public event EventHandler UndoneZoom;
        internal void RaiseAfterDraw(Graphics3D g) => AfterDraw?.Invoke(this, g);
    }
}

namespace Steema.TeeChart.Styles
{
    public class ValueList : List<double>
    {
        public double Minimum => Count == 0 ? 0 : this.Min();
        public double Maximum => Count == 0 ? 0 : this.Max();
    }

    public class Series
    {
        internal TChart Chart;
        public string Title { get; set; }
        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
        public ValueList XValues { get; } = new ValueList();
        public ValueList YValues { get; } = new ValueList();
        public int Count => XValues.Count;
        public Axis CustomVertAxis { get; set; }
        public Axis GetVertAxis => CustomVertAxis ?? Chart?.Axes.Left;
        public int Add(double x, double y) { XValues.Add(x); YValues.Add(y); return XValues.Count - 1; }
        public void Clear() { XValues.Clear(); YValues.Clear(); }
    }

    public class FastLine : Series
    {
        public bool Stairs { get; set; }
        public bool DrawAllPoints { get; set; } = true;
    }
}

namespace Steema.TeeChart.Tools
{
    public class Tool { }

    /// <summary>
    /// The band's settings are only stored, and nothing is drawn for it.
    /// </summary>
    public class ColorBand : Tool
    {
        public Axis Axis { get; set; }
        public double Start { get; set; }
        public double End { get; set; }
        public bool ResizeStart { get; set; } = true;
        public bool ResizeEnd { get; set; } = true;
        public bool DrawBehind { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartPen Pen { get; } = new ChartPen();
        public ChartPen StartLinePen { get; } = new ChartPen();
        public ChartPen EndLinePen { get; } = new ChartPen();
    }
}
