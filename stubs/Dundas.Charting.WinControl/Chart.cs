// Stand-in for the commercial Dundas chart control (Dundas.Charting.WinControl): a plain
// renderer for what TalvoVik's FrmMainMed*.cs sets. It draws the first chart area with its
// axes, grid lines, series, markers, point labels and titles, zooms the X axis on a mouse drag
// and prints. Skins, shadows, palette, legend, scroll bars and cursors are stored only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// Chart lays itself out on every call to PlotRect, which also recomputes the automatic axis
    /// limits from the current points. Painting, mouse zoom and the axis conversions therefore all
    /// see the same rectangle and limits. A drag keeps its pixel span in dragStart and dragEnd
    /// until the mouse is released, and then sets the X axis view. Printing sends the same Draw
    /// output through a bitmap.
    /// </summary>
    public delegate void ViewEventHandler(object sender, ViewEventArgs e);

    /// <summary>
    /// Carries no data in this stub; the library's view event arguments give the axis, its chart
    /// area and the new view position and size.
    /// </summary>
    public class ViewEventArgs : EventArgs
    {
    }

    public class Chart : Control, ISupportInitialize
    {
        int dragStart = -1, dragEnd;

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            Legends = new Collection<Legend>();
            BorderSkin = new ChartBorderSkin();
            Printing = new ChartPrinting(this);
        }

        public event ViewEventHandler AxisViewChanged;

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public TitleCollection Titles { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public ChartBorderSkin BorderSkin { get; private set; }
        public ChartPrinting Printing { get; private set; }
        public Color BorderLineColor { get; set; }
        public ChartDashStyle BorderLineStyle { get; set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        // The plot rectangle of area a in a chart of the given size. Also computes the automatic
        // axis limits from the data: Y rounded outward to its interval, points that are gaps left out.
        internal RectangleF PlotRect(ChartArea a, Size size)
        {
            RectangleF r = a.Position.In(new RectangleF(0, 0, size.Width, size.Height), 3, 3, 94, 94);
            double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
            foreach (Series s in Series)
                foreach (DataPoint d in s.Points)
                {
                    x0 = Math.Min(x0, d.x);
                    x1 = Math.Max(x1, d.x);
                    if (PointColor(s, d).A == 0)
                        continue;
                    y0 = Math.Min(y0, d.y);
                    y1 = Math.Max(y1, d.y);
                }
            Fit(a.AxisX, x0, x1, 0);
            // Axis.Margin and StartFromZero are never read, so the Y range is not stretched to
            // take in zero when StartFromZero is set, as the library does.
            Fit(a.AxisY, y0, y1, YStep(a.AxisY, y1 - y0));
            return a.InnerPlotPosition.In(r, 8, 2, 90, 86);
        }

        static void Fit(AxisScale axis, double lo, double hi, double step)
        {
            if (lo > hi)
            {
                axis.autoMin = axis.autoMax = double.NaN;
                return;
            }
            if (step > 0)
            {
                lo = Math.Floor(lo / step) * step;
                hi = Math.Ceiling(hi / step) * step;
            }
            if (hi <= lo)
            {
                lo -= 0.5;
                hi += 0.5;
            }
            axis.autoMin = lo;
            axis.autoMax = hi;
        }

        // The Y axis step: its Interval, or 1, 2 or 5 times a power of ten giving about 5 steps.
        static double YStep(Axis axis, double span)
        {
            if (axis.Interval > 0)
                return axis.Interval;
            if (!(span > 0))
                return 1;
            double m = Math.Pow(10, Math.Floor(Math.Log10(span / 5)));
            double n = span / 5 / m;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * m;
        }

        static List<double> YSteps(double step, double lo, double hi)
        {
            List<double> list = new List<double>();
            if (step > 0 && (hi - lo) / step < 500)
                for (double k = Math.Ceiling(lo / step - 1e-9); k * step <= hi + step * 1e-9; k++)
                    list.Add(k * step);
            return list;
        }

        // X positions (OLE dates) of grid lines or labels: in the element's unit, else the axis's,
        // every Interval units; an Interval of 0 takes a step in that unit giving 4 to 10 lines.
        static List<double> XSteps(Axis axis, AxisIntervalElement e, double lo, double hi)
        {
            List<double> list = new List<double>();
            double span = hi - lo;
            DateTimeIntervalType u = e.IntervalType != DateTimeIntervalType.Auto ? e.IntervalType : axis.IntervalType;
            double n = e.Interval, unit = Unit(u);
            // An automatic step on a zoomed view takes a finer unit when the axis's gives under 4 lines.
            while (n <= 0 && span / unit < 4 && u != DateTimeIntervalType.Minutes)
                unit = Unit(++u);
            if (n <= 0)
                foreach (double c in new double[] { 1, 2, 3, 6, 12, 15, 30, 60, 120, 240, 480, 960 })
                {
                    n = c;
                    if (span / (c * unit) <= 10)
                        break;
                }
            if (u == DateTimeIntervalType.Months || u == DateTimeIntervalType.Years)
            {
                int months = Math.Max(1, (int)n) * (u == DateTimeIntervalType.Years ? 12 : 1);
                DateTime d = DateTime.FromOADate(lo);
                for (d = new DateTime(d.Year, u == DateTimeIntervalType.Years ? 1 : d.Month, 1); d.ToOADate() <= hi; d = d.AddMonths(months))
                    if (d.ToOADate() >= lo)
                        list.Add(d.ToOADate());
            }
            else
                list.AddRange(YSteps(n * unit, lo, hi));
            return list;
        }

        static double Unit(DateTimeIntervalType u)
        {
            return u == DateTimeIntervalType.Years ? 365.25 : u == DateTimeIntervalType.Months ? 30.44 :
                u == DateTimeIntervalType.Weeks ? 7 : u == DateTimeIntervalType.Days ? 1 :
                u == DateTimeIntervalType.Hours ? 1 / 24.0 : 1 / 1440.0;
        }

        static Color PointColor(Series s, DataPoint d)
        {
            Color c = d.Color.IsEmpty ? s.Color : d.Color;
            return c.IsEmpty ? Color.Black : c;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientSize);
            if (dragStart >= 0 && ChartAreas.Count > 0)
            {
                RectangleF p = PlotRect(ChartAreas[0], ClientSize);
                using (Brush b = new SolidBrush(Color.FromArgb(60, Color.Gray)))
                    e.Graphics.FillRectangle(b, Math.Min(dragStart, dragEnd), p.Top, Math.Abs(dragEnd - dragStart), p.Height);
            }
        }

        /// <summary>Draws the whole chart as it would fill a client area of the given size.</summary>
        internal void Draw(Graphics g, Size size)
        {
            using (Brush b = new SolidBrush(BackColor))
                g.FillRectangle(b, 0, 0, size.Width, size.Height);
            if (ChartAreas.Count > 0)
                DrawArea(g, ChartAreas[0], size);
            DrawTitles(g, size);
        }

        void DrawArea(Graphics g, ChartArea a, Size size)
        {
            RectangleF p = PlotRect(a, size);
            if (p.Width < 1 || p.Height < 1)
                return;
            using (Brush b = new SolidBrush(a.BackColor))
                g.FillRectangle(b, p);
            // Only AxisX and AxisY are drawn here; AxisX2 and AxisY2 are kept but never read,
            // while the library draws them when they are enabled.
            Axis ax = a.AxisX, ay = a.AxisY;
            double x0, x1, y0, y1;
            ax.Range(out x0, out x1);
            ay.Range(out y0, out y1);
            if (!double.IsNaN(x0 + x1 + y0 + y1))
            {
                double step = YStep(ay, y1 - y0);
                Grid(g, ay, ay.MinorGrid, p, YSteps(ay.MinorGrid.Interval, y0, y1));
                Grid(g, ay, ay.MajorGrid, p, YSteps(ay.MajorGrid.Interval > 0 ? ay.MajorGrid.Interval : step, y0, y1));
                Grid(g, ax, ax.MinorGrid, p, XSteps(ax, ax.MinorGrid, x0, x1));
                Grid(g, ax, ax.MajorGrid, p, XSteps(ax, ax.MajorGrid, x0, x1));
                AxisLabels(g, a, p, step, x0, x1, y0, y1);
                DrawSeries(g, a, p);
            }
            // Only these two lines frame the plot, and the area's BorderColor is not used, unlike
            // the library, which draws a set border colour around the area.
            g.DrawLine(Pens.Black, p.Left, p.Top, p.Left, p.Bottom);
            g.DrawLine(Pens.Black, p.Left, p.Bottom, p.Right, p.Bottom);
        }

        static void Grid(Graphics g, Axis axis, AxisGrid grid, RectangleF p, List<double> values)
        {
            if (grid.Disabled)
                return;
            using (Pen pen = new Pen(grid.LineColor.IsEmpty ? Color.Gray : grid.LineColor))
            {
                if (grid.LineStyle == ChartDashStyle.Dash)
                    pen.DashStyle = DashStyle.Dash;
                foreach (double v in values)
                {
                    float c = axis.Map(v, p);
                    if (axis.vertical)
                        g.DrawLine(pen, p.Left, c, p.Right, c);
                    else
                        g.DrawLine(pen, c, p.Top, c, p.Bottom);
                }
            }
        }

        void AxisLabels(Graphics g, ChartArea a, RectangleF p, double step, double x0, double x1, double y0, double y1)
        {
            Axis ax = a.AxisX, ay = a.AxisY;
            float h = Font.GetHeight(g);
            // Y labels always get "F" and as many decimals as the step needs, here ignoring
            // ay.LabelStyle.Format, which the library applies to Y labels as well.
            double ls = ay.LabelStyle.Interval > 0 ? ay.LabelStyle.Interval : step;
            int dec = 0;
            while (dec < 6 && Math.Abs(ls * Math.Pow(10, dec) - Math.Round(ls * Math.Pow(10, dec))) > 1e-6)
                dec++;
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            foreach (double v in YSteps(ls, y0, y1))
                g.DrawString(v.ToString("F" + dec), Font, Brushes.Black, p.Left - 3, ay.Map(v, p), right);

            float last = float.MinValue;
            foreach (double v in XSteps(ax, ax.LabelStyle, x0, x1))
            {
                // Every X value is read as an OLE date whatever the series' XValueType, whereas
                // the library shows a Double X as a plain number.
                string s = DateTime.FromOADate(v).ToString(ax.LabelStyle.Format);
                float w = g.MeasureString(s, Font).Width, c = ax.Map(v, p);
                if (c - w / 2 < last)
                    continue;
                g.DrawString(s, Font, Brushes.Black, c - w / 2, p.Bottom + 3);
                last = c + w / 2 + 4;
            }
            StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
            if (ax.Title.Length > 0)
                g.DrawString(ax.Title, Font, Brushes.Black, p.Left + p.Width / 2, p.Bottom + h + 8, centre);
            if (ay.Title.Length > 0)
            {
                GraphicsState st = g.Save();
                g.TranslateTransform(0, p.Top + p.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(ay.Title, Font, Brushes.Black, 0, 0, centre);
                g.Restore(st);
            }
        }

        void DrawSeries(Graphics g, ChartArea a, RectangleF p)
        {
            GraphicsState st = g.Save();
            g.SetClip(p, CombineMode.Intersect);
            // Lines (a Point series: dots), each segment in the colour of the point it ends at.
            foreach (Series s in Series)
            {
                PointF last = PointF.Empty;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint d = s.Points[i];
                    PointF q = new PointF(a.AxisX.Map(d.x, p), a.AxisY.Map(d.y, p));
                    Color c = PointColor(s, d);
                    if (c.A != 0)
                    {
                        // Only Point is drawn apart; Line, StepLine, Spline and Bubble all give
                        // straight segments here, unlike the library's steps, curves and bubbles.
                        if (s.Type == SeriesChartType.Point)
                        {
                            float w = Math.Max(2, s.MarkerSize);
                            using (Brush b = new SolidBrush(c))
                                g.FillRectangle(b, q.X - w / 2, q.Y - w / 2, w, w);
                        }
                        else if (i > 0)
                            using (Pen pen = new Pen(c))
                                g.DrawLine(pen, last, q);
                    }
                    last = q;
                }
            }
            foreach (Series s in Series)
                foreach (DataPoint d in s.Points)
                {
                    int size = d.markerSize < 0 ? s.MarkerSize : d.markerSize;
                    if (d.MarkerStyle != MarkerStyle.None && size > 1)
                        Marker(g, d.MarkerStyle, new PointF(a.AxisX.Map(d.x, p), a.AxisY.Map(d.y, p)), size,
                            d.MarkerColor.IsEmpty ? PointColor(s, d) : d.MarkerColor, d.MarkerBorderColor);
                }
            g.Restore(st);

            // Point labels above their points, centred, line by line.
            StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
            foreach (Series s in Series)
                foreach (DataPoint d in s.Points)
                {
                    float x = a.AxisX.Map(d.x, p);
                    if (string.IsNullOrEmpty(d.Label) || x < p.Left - 1 || x > p.Right + 1)
                        continue;
                    string text = d.Label.Replace(Environment.NewLine, "\n");
                    SizeF sz = g.MeasureString(text, Font);
                    using (Brush b = new SolidBrush(d.FontColor.IsEmpty ? Color.Black : d.FontColor))
                        g.DrawString(text, Font, b, x, a.AxisY.Map(d.y, p) - sz.Height - 3, centre);
                }
        }

        static void Marker(Graphics g, MarkerStyle style, PointF q, int size, Color fill, Color border)
        {
            float r = size / 2f, t = r / 3;
            using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
            {
                if (style == MarkerStyle.Circle)
                    path.AddEllipse(q.X - r, q.Y - r, size, size);
                else if (style == MarkerStyle.Diamond)
                    path.AddPolygon(new PointF[] { new PointF(q.X, q.Y - r), new PointF(q.X + r, q.Y), new PointF(q.X, q.Y + r), new PointF(q.X - r, q.Y) });
                else if (style == MarkerStyle.Triangle)
                    path.AddPolygon(new PointF[] { new PointF(q.X, q.Y - r), new PointF(q.X + r, q.Y + r), new PointF(q.X - r, q.Y + r) });
                else
                {
                    path.AddRectangle(new RectangleF(q.X - r, q.Y - t, size, 2 * t));
                    path.AddRectangle(new RectangleF(q.X - t, q.Y - r, 2 * t, size));
                }
                if (fill.A != 0)
                    using (Brush b = new SolidBrush(fill))
                        g.FillPath(b, path);
                if (!border.IsEmpty)
                    using (Pen pen = new Pen(border))
                        g.DrawPath(pen, path);
            }
        }

        // Top titles centred at the top; left titles vertical at the left edge, or, docked inside
        // the area with a position, reading upwards from the top of their strip.
        void DrawTitles(Graphics g, Size size)
        {
            float left = Font.GetHeight(g); // right of the Y axis title
            foreach (Title t in Titles)
            {
                if (string.IsNullOrEmpty(t.text))
                    continue;
                Font f = t.Font ?? Font;
                SizeF sz = g.MeasureString(t.text, f);
                using (Brush b = new SolidBrush(t.color.IsEmpty ? Color.Black : t.color))
                {
                    if (t.docking == Docking.Top)
                    {
                        g.DrawString(t.text, f, b, (size.Width - sz.Width) / 2, 2);
                        continue;
                    }
                    GraphicsState st = g.Save();
                    if (t.DockInsideChartArea && !t.Position.Auto)
                    {
                        g.TranslateTransform(t.Position.X * size.Width / 100, t.Position.Y * size.Height / 100);
                        g.RotateTransform(-90);
                        g.DrawString(t.text, f, b, -sz.Width, 0);
                    }
                    else
                    {
                        g.TranslateTransform(left, size.Height / 2f);
                        g.RotateTransform(-90);
                        g.DrawString(t.text, f, b, -sz.Width / 2, 0);
                        left += sz.Height;
                    }
                    g.Restore(st);
                }
            }
        }

        // A left-button drag of at least 3 px across the plot zooms the X axis to it, when the
        // program enabled the user's selection and a zoomable view.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || ChartAreas.Count == 0)
                return;
            ChartArea a = ChartAreas[0];
            if (a.CursorX.UserSelection && a.AxisY.View.Zoomable && PlotRect(a, ClientSize).Contains(e.Location))
                dragStart = dragEnd = e.X;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragStart >= 0)
            {
                dragEnd = e.X;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragStart < 0)
                return;
            int from = Math.Min(dragStart, e.X), to = Math.Max(dragStart, e.X);
            dragStart = -1;
            Invalidate();
            if (to - from < 3 || ChartAreas.Count == 0)
                return;
            Axis ax = ChartAreas[0].AxisX;
            RectangleF p = PlotRect(ChartAreas[0], ClientSize);
            double v0 = ax.PixelPositionToValue(Math.Max(from, p.Left)), v1 = ax.PixelPositionToValue(Math.Min(to, p.Right));
            ax.viewMin = v0;
            ax.viewMax = v1;
            if (AxisViewChanged != null)
                AxisViewChanged(this, new ViewEventArgs());
        }
    }

    public class ChartBorderSkin
    {
        public Color FrameBackColor { get; set; }
        public Color FrameBackGradientEndColor { get; set; }
        public Color PageColor { get; set; }
    }

    /// <summary>Prints the chart scaled into the page margins, in its colours at print time.</summary>
    public class ChartPrinting
    {
        readonly Chart chart;

        internal ChartPrinting(Chart chart)
        {
            this.chart = chart;
            PrintDocument = new PrintDocument();
            PrintDocument.PrintPage += PrintPage;
        }

        public PrintDocument PrintDocument { get; private set; }

        public void PrintPreview()
        {
            // Mono's preview leaves its own controller on the document; the printer's comes back.
            PrintController printer = PrintDocument.PrintController;
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = PrintDocument;
                dlg.ShowDialog();
            }
            PrintDocument.PrintController = printer;
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle m = e.MarginBounds;
            Size size = chart.ClientSize;
            if (size.Width < 1 || size.Height < 1)
                size = m.Size;
            float k = Math.Min(m.Width / (float)size.Width, m.Height / (float)size.Height);
            // Drawn at twice the size into a bitmap first: Mono's printer surface places text
            // apart from the lines under a scale transform.
            using (Bitmap bmp = new Bitmap(size.Width * 2, size.Height * 2))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.ScaleTransform(2, 2);
                    chart.Draw(g, size);
                }
                e.Graphics.DrawImage(bmp, m.X, m.Y, size.Width * k, size.Height * k);
            }
        }
    }
}
