// Stand-in for the commercial Dundas chart control (Dundas.Charting.WinControl): the chart's
// parts, collections and enums, only as far as TalvoVik's FrmMainMed*.cs uses them. Values are
// kept as set; a change to a value that is drawn repaints the chart holding it (Chart.cs).
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// The enums hold only a few of the library's members. The collections and the Set helper make
    /// every added part and every drawn value find its Chart and repaint it. Values that are never
    /// drawn are plain auto-properties that are only stored.
    /// </summary>
    public enum DateTimeIntervalType { Auto, Years, Months, Weeks, Days, Hours, Minutes }
    [Flags]
    public enum LabelsAutoFitStyle { DecreaseFont = 1, OffsetLabels = 2, LabelsAngleStep30 = 4, WordWrap = 8 }
    public enum TickMarkStyle { None, InsideArea, OutsideArea }
    public enum ChartDashStyle { Solid, Dash }
    public enum AxisEnabled { True }
    public enum ChartColorPalette { Pastel }
    public enum ChartValueTypes { DateTime, Double }
    public enum SeriesChartType { Line, StepLine, Spline, Point, Bubble }
    public enum MarkerStyle { None, Square, Circle, Triangle, Diamond, Cross }
    public enum Docking { Top, Left }

    /// <summary>Base of the chart's parts: finds the chart that holds a part, to repaint it.</summary>
    public abstract class ChartElement
    {
        internal ChartElement parent;
        internal Chart chart;

        internal Chart Owner { get { return chart ?? (parent == null ? null : parent.Owner); } }

        internal void Set<T>(ref T field, T value)
        {
            field = value;
            Chart c = Owner;
            if (c != null)
                c.Invalidate();
        }

        internal T Child<T>(T element) where T : ChartElement
        {
            element.parent = this;
            return element;
        }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        readonly ChartElement parent;
        readonly Chart chart;

        internal ChartElementCollection(ChartElement parent, Chart chart)
        {
            this.parent = parent;
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.parent = parent;
            item.chart = chart;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        void Changed()
        {
            Chart c = chart ?? (parent == null ? null : parent.Owner);
            if (c != null)
                c.Invalidate();
        }
    }

    /// <summary>A rectangle in percent of its container; setting a side clears Auto.</summary>
    public class ElementPosition : ChartElement
    {
        bool auto = true;
        float x, y, width, height;

        public bool Auto { get { return auto; } set { Set(ref auto, value); } }
        public float X { get { return x; } set { auto = false; Set(ref x, value); } }
        public float Y { get { return y; } set { auto = false; Set(ref y, value); } }
        public float Width { get { return width; } set { auto = false; Set(ref width, value); } }
        public float Height { get { return height; } set { auto = false; Set(ref height, value); } }

        // The rectangle inside r, or the given default (in percent) while Auto is set.
        internal RectangleF In(RectangleF r, float dx, float dy, float dw, float dh)
        {
            if (!auto)
            {
                dx = x; dy = y; dw = width; dh = height;
            }
            return new RectangleF(r.X + r.Width * dx / 100, r.Y + r.Height * dy / 100, r.Width * dw / 100, r.Height * dh / 100);
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(null, chart) { }

        public ChartArea Add(string name)
        {
            ChartArea a = new ChartArea();
            a.Name = name;
            Add(a);
            return a;
        }
    }

    public class ChartArea : ChartElement
    {
        Color backColor;

        public ChartArea()
        {
            AxisX = Child(new Axis(false));
            AxisY = Child(new Axis(true));
            // The secondary axes get a parent so their values can be set, but drawing never uses
            // them.
            AxisX2 = Child(new Axis(false));
            AxisY2 = Child(new Axis(true));
            CursorX = new ChartCursor();
            CursorY = new ChartCursor();
            Position = Child(new ElementPosition());
            InnerPlotPosition = Child(new ElementPosition());
        }

        public string Name { get; set; }
        public Color BorderColor { get; set; }
        public int ShadowOffset { get; set; }
        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY2 { get; private set; }
        public ChartCursor CursorX { get; private set; }
        public ChartCursor CursorY { get; private set; }
        public ElementPosition Position { get; private set; }
        public ElementPosition InnerPlotPosition { get; private set; }
    }

    public class ChartCursor
    {
        public double Interval { get; set; }
        public bool UserEnabled { get; set; }
        public bool UserSelection { get; set; }
    }

    /// <summary>An axis range and the mapping between values and pixels that drawing uses.</summary>
    public class AxisScale : ChartElement
    {
        internal bool vertical;
        // Set limits (NaN = automatic), limits computed at the last layout, and the zoomed view.
        internal double min = double.NaN, max = double.NaN, autoMin = double.NaN, autoMax = double.NaN;
        internal double viewMin = double.NaN, viewMax = double.NaN;

        public double Minimum
        {
            get { return double.IsNaN(min) ? autoMin : min; }
            set { autoMin = viewMin = viewMax = double.NaN; Set(ref min, value); }
        }

        public double Maximum
        {
            get { return double.IsNaN(max) ? autoMax : max; }
            set { autoMax = viewMin = viewMax = double.NaN; Set(ref max, value); }
        }

        // The shown range: the zoomed view, else the set limits, else the data's.
        internal void Range(out double lo, out double hi)
        {
            lo = double.IsNaN(viewMin) ? Minimum : viewMin;
            hi = double.IsNaN(viewMax) ? Maximum : viewMax;
            if (!(hi > lo))
                hi = lo + 1;
        }

        internal float Map(double v, RectangleF plot)
        {
            double lo, hi;
            Range(out lo, out hi);
            double f = (v - lo) / (hi - lo);
            return (float)(vertical ? plot.Bottom - f * plot.Height : plot.Left + f * plot.Width);
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF plot;
            Plot(out plot);
            double lo, hi;
            Range(out lo, out hi);
            double f = vertical ? (plot.Bottom - position) / plot.Height : (position - plot.Left) / plot.Width;
            return lo + f * (hi - lo);
        }

        /// <summary>The value's place in percent of the whole chart's width (height for Y).</summary>
        public double ValueToPosition(double axisValue)
        {
            RectangleF plot;
            Chart c = Plot(out plot);
            return Map(axisValue, plot) * 100.0 / (vertical ? c.ClientSize.Height : c.ClientSize.Width);
        }

        Chart Plot(out RectangleF plot)
        {
            Chart c = Owner;
            plot = c.PlotRect((ChartArea)parent, c.ClientSize);
            return c;
        }
    }

    public class Axis : AxisScale
    {
        double interval;
        DateTimeIntervalType intervalType;
        string title = "";

        internal Axis(bool vertical)
        {
            this.vertical = vertical;
            LabelStyle = Child(new AxisLabelStyle());
            MajorGrid = Child(new AxisGrid());
            MinorGrid = Child(new AxisGrid());
            MajorTickMark = new AxisTickMark();
            MinorTickMark = new AxisTickMark();
            ScrollBar = new AxisScrollBar();
            View = new AxisDataView();
            CustomLabels = new Collection<object>();
        }

        public double Interval { get { return interval; } set { Set(ref interval, value); } }
        public DateTimeIntervalType IntervalType { get { return intervalType; } set { Set(ref intervalType, value); } }
        public string Title { get { return title; } set { Set(ref title, value); } }
        public AxisLabelStyle LabelStyle { get; private set; }
        public AxisGrid MajorGrid { get; private set; }
        public AxisGrid MinorGrid { get; private set; }
        public AxisTickMark MajorTickMark { get; private set; }
        public AxisTickMark MinorTickMark { get; private set; }
        public bool Margin { get; set; }
        public bool StartFromZero { get; set; }
        /// <summary>
        /// Stored only; here X labels that would overlap are skipped, while the library shrinks,
        /// offsets, turns or wraps them according to these flags.
        /// </summary>
        public LabelsAutoFitStyle LabelsAutoFitStyle { get; set; }
        public AxisEnabled Enabled { get; set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public AxisDataView View { get; private set; }
        /// <summary>
        /// Holds plain objects and is never read; the library draws its custom labels in place of
        /// the automatic ones.
        /// </summary>
        public Collection<object> CustomLabels { get; private set; }
    }

    /// <summary>Where along the axis labels, grid lines or tick marks fall.</summary>
    public class AxisIntervalElement : ChartElement
    {
        double interval;
        DateTimeIntervalType intervalType;

        public double Interval { get { return interval; } set { Set(ref interval, value); } }
        public DateTimeIntervalType IntervalType { get { return intervalType; } set { Set(ref intervalType, value); } }
        /// <summary>
        /// Stored only: grid lines and labels are never shifted by an offset, unlike in the
        /// library.
        /// </summary>
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class AxisLabelStyle : AxisIntervalElement
    {
        string format = "";

        public string Format { get { return format; } set { Set(ref format, value); } }
    }

    public class AxisGrid : AxisIntervalElement
    {
        bool disabled;
        Color lineColor;
        ChartDashStyle lineStyle;

        public bool Disabled { get { return disabled; } set { Set(ref disabled, value); } }
        public Color LineColor { get { return lineColor; } set { Set(ref lineColor, value); } }
        public ChartDashStyle LineStyle { get { return lineStyle; } set { Set(ref lineStyle, value); } }
    }

    /// <summary>
    /// Stored only: no tick marks are drawn whatever Disabled and Style hold, while the library
    /// draws them.
    /// </summary>
    public class AxisTickMark : AxisIntervalElement
    {
        public bool Disabled { get; set; }
        public TickMarkStyle Style { get; set; }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    public class AxisDataView
    {
        public bool Zoomable { get; set; }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(null, chart) { }

        public Series Add(string name)
        {
            Series s = new Series();
            s.Name = name;
            Add(s);
            return s;
        }
    }

    public class Series : ChartElement
    {
        Color color;
        SeriesChartType type;
        int markerSize = 5;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; private set; }
        public Color Color { get { return color; } set { Set(ref color, value); } }
        public SeriesChartType Type { get { return type; } set { Set(ref type, value); } }
        /// <summary>
        /// Parses only the names of this stub's SeriesChartType; any other library chart type name
        /// makes Enum.Parse throw.
        /// </summary>
        public string ChartType { set { Type = (SeriesChartType)Enum.Parse(typeof(SeriesChartType), value); } }
        public int MarkerSize { get { return markerSize; } set { Set(ref markerSize, value); } }
        public string ChartArea { get; set; }
        public string Name { get; set; }
        public Color BorderColor { get; set; }
        public bool ShowInLegend { get; set; }
        public ChartValueTypes XValueType { get; set; }
        public ChartValueTypes YValueType { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series series) : base(series, null) { }

        public new int Add(DataPoint point)
        {
            base.Add(point);
            return Count - 1;
        }

        public int AddXY(DateTime xValue, double yValue)
        {
            return Add(new DataPoint(xValue.ToOADate(), yValue));
        }

        /// <summary>
        /// valueName is ignored: both finders always compare X, while the library compares the
        /// value the name gives, such as Y.
        /// </summary>
        public DataPoint FindMinValue(string valueName) { return Find(-1); }

        public DataPoint FindMaxValue(string valueName) { return Find(1); }

        // The point with the smallest (sign -1) or largest X; the program only asks for "X".
        DataPoint Find(int sign)
        {
            DataPoint found = null;
            foreach (DataPoint p in this)
                if (found == null || sign * (p.x - found.x) > 0)
                    found = p;
            return found;
        }
    }

    public class DataPoint : ChartElement
    {
        internal double x, y;
        Color color, fontColor, markerColor, markerBorderColor;
        string label = "";
        MarkerStyle markerStyle;
        internal int markerSize = -1; // -1: the series' size

        public DataPoint(double xValue, double yValue)
        {
            x = xValue;
            y = yValue;
        }

        public double XValue { get { return x; } }
        public Color Color { get { return color; } set { Set(ref color, value); } }
        public string Label { get { return label; } set { Set(ref label, value); } }
        public MarkerStyle MarkerStyle { get { return markerStyle; } set { Set(ref markerStyle, value); } }
        public int MarkerSize { get { return markerSize; } set { Set(ref markerSize, value); } }
        public Color FontColor { get { return fontColor; } set { Set(ref fontColor, value); } }
        public Color MarkerColor { get { return markerColor; } set { Set(ref markerColor, value); } }
        public Color MarkerBorderColor { get { return markerBorderColor; } set { Set(ref markerBorderColor, value); } }
    }

    public class Legend
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(null, chart) { }

        public Title Add(string text) { return Add(text, Docking.Top); }

        public Title Add(string text, Docking docking) { return Add(text, docking, null, Color.Empty); }

        public Title Add(string text, Docking docking, Font font, Color color)
        {
            Title t = new Title(text, docking, font, color);
            Add(t);
            return t;
        }
    }

    public class Title : ChartElement
    {
        internal string text;
        internal Docking docking;
        internal Color color;
        Font font;
        bool dockInsideChartArea;

        internal Title(string text, Docking docking, Font font, Color color)
        {
            this.text = text;
            this.docking = docking;
            this.font = font;
            this.color = color;
            Position = Child(new ElementPosition());
        }

        public Font Font { get { return font; } set { Set(ref font, value); } }
        public bool DockInsideChartArea { get { return dockInsideChartArea; } set { Set(ref dockInsideChartArea, value); } }
        /// <summary>
        /// Stored only: DrawTitles never reads DockOffset or Alignment, which the library uses to
        /// place a title.
        /// </summary>
        public int DockOffset { get; set; }
        public ContentAlignment Alignment { get; set; }
        public ElementPosition Position { get; private set; }
    }
}
