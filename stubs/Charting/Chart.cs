// Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting, which Mono does
// not implement (Chart.BeginInit throws NotImplementedException). Only the types and members that
// the viewer's forms use: series keep their points, and the chart paints the visible series on
// their axes, with the legend; ScaleView zoom, PixelPositionToValue, a zoom by mouse drag and
// SaveImage work on that picture.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only these five of the library's chart types exist here; the library offers many more, such
    /// as Area, Bar and Pie.
    /// </summary>
    public enum SeriesChartType { Point, Line, Spline, FastLine, Column }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartDashStyle { NotSet, Solid }
    public enum LightStyle { None, Realistic }
    public enum ChartColorPalette { None }
    public enum LegendStyle { Table, Column }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum ChartImageAlignmentStyle { Top }

    /// <summary>
    /// Carries no data in this stub, while the library's arguments name the axis and the new view
    /// position and size.
    /// </summary>
    public class ViewEventArgs : EventArgs
    {
    }

    public class ChartNamedCollection<T> : List<T> where T : ChartElement
    {
        internal Chart chart;

        public T this[string name]
        {
            // A name that no element has makes First throw InvalidOperationException here; the
            // library throws ArgumentException.
            get { return this.First(e => e.Name == name); }
        }

        /// <summary>
        /// Only this Add sets the element's chart; Insert, AddRange or a call through a
        /// List&lt;T&gt; reference skip it, whereas the library's collection attaches an element
        /// however it is added.
        /// </summary>
        public new void Add(T element)
        {
            element.chart = chart;
            base.Add(element);
        }
    }

    public abstract class ChartElement
    {
        internal Chart chart;
        public string Name { get; set; } = "";
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int randLinks = 60, randOben = 12, randUnten = 40, legendenBreite = 170;
        private static readonly Color[] standardFarben = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.Purple, Color.Teal };

        private Point? ziehStart;
        private Point ziehEnde;

        public Chart()
        {
            Series = new ChartNamedCollection<Series> { chart = this };
            ChartAreas = new ChartNamedCollection<ChartArea> { chart = this };
            Legends = new ChartNamedCollection<Legend> { chart = this };
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public ChartNamedCollection<Series> Series { get; private set; }
        public ChartNamedCollection<ChartArea> ChartAreas { get; private set; }
        public ChartNamedCollection<Legend> Legends { get; private set; }
        public ChartColorPalette Palette { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BackImageTransparentColor { get; set; }

        public event EventHandler<ViewEventArgs> AxisViewChanged;

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (Bitmap bild = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bild)) zeichne(g);
                // As the framework does, a format without an encoder is written as PNG.
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == format.Guid)
                    ?? ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Png.Guid);
                bild.Save(imageFileName, codec, null);
            }
        }

        internal IEnumerable<Series> SeriesIn(ChartArea area)
        {
            return Series.Where(s => s.ChartArea == area.Name || (ChartAreas.Count > 0 && ChartAreas[0] == area && !ChartAreas.Any(a => a.Name == s.ChartArea)));
        }

        internal Rectangle Zeichenflaeche
        {
            get
            {
                int rechts = Legends.Count > 0 && Series.Any(s => s.IsVisibleInLegend) ? legendenBreite : 15;
                return new Rectangle(randLinks, randOben, Math.Max(1, Width - randLinks - rechts), Math.Max(1, Height - randOben - randUnten));
            }
        }

        internal void Neuzeichnen() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            zeichne(e.Graphics);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ChartAreas.Count > 0 && ChartAreas[0].CursorX.IsUserSelectionEnabled)
                ziehStart = ziehEnde = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (ziehStart.HasValue) { ziehEnde = e.Location; Invalidate(); }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (ziehStart.HasValue && e.Button == MouseButtons.Left)
            {
                Point start = ziehStart.Value;
                ziehStart = null;
                ChartArea area = ChartAreas[0];
                bool gezoomt = false;
                if (Math.Abs(e.X - start.X) > 3 && area.AxisX.ScaleView.Zoomable)
                {
                    double a = area.AxisX.PixelPositionToValue(start.X), b = area.AxisX.PixelPositionToValue(e.X);
                    area.AxisX.ScaleView.Zoom(Math.Min(a, b), Math.Max(a, b));
                    gezoomt = true;
                }
                if (Math.Abs(e.Y - start.Y) > 3 && area.CursorY.IsUserSelectionEnabled && area.AxisY.ScaleView.Zoomable)
                {
                    double a = area.AxisY.PixelPositionToValue(start.Y), b = area.AxisY.PixelPositionToValue(e.Y);
                    area.AxisY.ScaleView.Zoom(Math.Min(a, b), Math.Max(a, b));
                    gezoomt = true;
                }
                Invalidate();
                if (gezoomt && AxisViewChanged != null) AxisViewChanged(this, new ViewEventArgs());
            }
            base.OnMouseUp(e);
        }

        private void zeichne(Graphics g)
        {
            g.Clear(BackColor);
            if (ChartAreas.Count == 0) return;
            // Only the first chart area is painted; the library lays out and draws every area in
            // ChartAreas.
            ChartArea area = ChartAreas[0];
            Rectangle r = Zeichenflaeche;
            g.FillRectangle(new SolidBrush(area.BackColor.IsEmpty ? Color.White : area.BackColor), r);

            double xMin = area.AxisX.ScaleView.ViewMinimum, xMax = area.AxisX.ScaleView.ViewMaximum;
            double yMin = area.AxisY.ScaleView.ViewMinimum, yMax = area.AxisY.ScaleView.ViewMaximum;
            zeichneAchsen(g, area, r, xMin, xMax, yMin, yMax);

            Region alt = g.Clip;
            g.SetClip(r);
            List<Series> spalten = SeriesIn(area).Where(s => s.ChartType == SeriesChartType.Column).ToList();
            int nummer = 0;
            foreach (Series s in SeriesIn(area))
            {
                Color farbe = s.Farbe(nummer++);
                PointF[] punkte = s.Points.Select(p => new PointF(
                    (float)(r.Left + (p.XValue - xMin) / (xMax - xMin) * r.Width),
                    (float)(r.Bottom - (p.YValues[0] - yMin) / (yMax - yMin) * r.Height))).ToArray();
                if (punkte.Length == 0) continue;
                if (s.ChartType == SeriesChartType.Column)
                {
                    float breite = (float)(r.Width / (xMax - xMin) * 0.8 / Math.Max(1, spalten.Count));
                    float nullLinie = (float)(r.Bottom - (Math.Max(yMin, 0) - yMin) / (yMax - yMin) * r.Height);
                    float versatz = (spalten.IndexOf(s) - spalten.Count / 2f) * breite;
                    foreach (PointF p in punkte)
                        g.FillRectangle(new SolidBrush(farbe), p.X + versatz, Math.Min(p.Y, nullLinie), breite, Math.Abs(nullLinie - p.Y));
                }
                else if (s.ChartType == SeriesChartType.Point || punkte.Length == 1)
                {
                    foreach (PointF p in punkte) g.FillEllipse(new SolidBrush(farbe), p.X - 3, p.Y - 3, 6, 6);
                }
                else
                {
                    // Spline and FastLine are drawn here as straight segments between the points,
                    // whereas the library draws a Spline as a smoothed curve.
                    using (Pen stift = new Pen(farbe, Math.Max(1, s.BorderWidth))) g.DrawLines(stift, punkte);
                }
            }
            g.Clip = alt;

            if (ziehStart.HasValue)
                g.DrawRectangle(Pens.Gray, Math.Min(ziehStart.Value.X, ziehEnde.X), r.Top, Math.Abs(ziehEnde.X - ziehStart.Value.X), r.Height);

            zeichneLegende(g, r);
        }

        private void zeichneAchsen(Graphics g, ChartArea area, Rectangle r, double xMin, double xMax, double yMin, double yMax)
        {
            Font schrift = Font;
            g.DrawRectangle(Pens.Black, r);
            double xSchritt = area.AxisX.Schritt(xMin, xMax), ySchritt = area.AxisY.Schritt(yMin, yMax);
            for (double x = Math.Ceiling(xMin / xSchritt) * xSchritt; x <= xMax + 1e-9; x += xSchritt)
            {
                float px = (float)(r.Left + (x - xMin) / (xMax - xMin) * r.Width);
                if (area.AxisX.MajorGrid.Enabled) g.DrawLine(new Pen(area.AxisX.MajorGrid.LineColor), px, r.Top, px, r.Bottom);
                g.DrawString(x.ToString(area.AxisX.LabelStyle.Format), schrift, Brushes.Black, px - 12, r.Bottom + 2);
            }
            for (double y = Math.Ceiling(yMin / ySchritt) * ySchritt; y <= yMax + 1e-9; y += ySchritt)
            {
                float py = (float)(r.Bottom - (y - yMin) / (yMax - yMin) * r.Height);
                if (area.AxisY.MajorGrid.Enabled) g.DrawLine(new Pen(area.AxisY.MajorGrid.LineColor), r.Left, py, r.Right, py);
                g.DrawString(y.ToString(area.AxisY.LabelStyle.Format), schrift, Brushes.Black, 2, py - 6);
            }
            foreach (Series s in SeriesIn(area).Where(s => s.ChartType == SeriesChartType.Column))
                foreach (DataPoint p in s.Points.Where(p => p.AxisLabel != ""))
                    g.DrawString(p.AxisLabel, schrift, Brushes.Black, (float)(r.Left + (p.XValue - xMin) / (xMax - xMin) * r.Width) - 15, r.Bottom + 14);
            if (area.AxisX.Title != "") g.DrawString(area.AxisX.Title, area.AxisX.TitleFont ?? schrift, Brushes.Black, r.Left + r.Width / 2f - 20, r.Bottom + 22);
            if (area.AxisY.Title != "")
            {
                var zustand = g.Save();
                g.TranslateTransform(r.Left - 58, r.Top + r.Height / 2f + 40);
                g.RotateTransform(-90);
                g.DrawString(area.AxisY.Title, area.AxisY.TitleFont ?? schrift, Brushes.Black, 0, 0);
                g.Restore(zustand);
            }
        }

        private void zeichneLegende(Graphics g, Rectangle r)
        {
            if (Legends.Count == 0) return;
            // Only the first legend is drawn; the library draws each legend in Legends.
            Legend legende = Legends[0];
            Font schrift = legende.Font ?? Font;
            float y = r.Top;
            if (legende.Title != "")
            {
                g.DrawString(legende.Title, schrift, Brushes.Black, r.Right + 8, y);
                y += schrift.Height + 4;
            }
            int nummer = 0;
            foreach (Series s in Series)
            {
                Color farbe = s.Farbe(nummer++);
                if (!s.IsVisibleInLegend) continue;
                g.FillRectangle(new SolidBrush(farbe), r.Right + 8, y + 2, 12, 10);
                g.DrawString(s.LegendText != "" ? s.LegendText : s.Name, schrift, Brushes.Black, r.Right + 24, y);
                y += schrift.Height + 2;
            }
        }

        internal static Color StandardFarbe(int nummer)
        {
            return standardFarben[nummer % standardFarben.Length];
        }
    }
}
