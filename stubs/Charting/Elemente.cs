// Stand-in for the chart library (see Chart.cs): series, points, areas, axes, cursors, legends.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";

        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = Convert.ToDouble(xValue);
            YValues = yValue.Select(v => Convert.ToDouble(v)).ToArray();
        }
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Series series;

        public new void Add(DataPoint point)
        {
            base.Add(point);
            series.Neuzeichnen();
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        public new void Clear()
        {
            base.Clear();
            series.Neuzeichnen();
        }
    }

    public class DataPointCustomProperties
    {
        public int BorderWidth { get; set; } = 1;
    }

    public class Series : ChartElement
    {
        private Color color = Color.Empty;
        private bool isVisibleInLegend = true;
        private string legendText = "";

        public Series()
        {
            Points = new DataPointCollection { series = this };
        }

        public DataPointCollection Points { get; private set; }
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public string ToolTip { get; set; } = "";
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();

        public Color Color
        {
            get { return color; }
            set { color = value; Neuzeichnen(); }
        }

        public bool IsVisibleInLegend
        {
            get { return isVisibleInLegend; }
            set { isVisibleInLegend = value; Neuzeichnen(); }
        }

        public string LegendText
        {
            get { return legendText; }
            set { legendText = value; Neuzeichnen(); }
        }

        internal Color Farbe(int nummer)
        {
            return color.IsEmpty ? Chart.StandardFarbe(nummer) : color;
        }

        internal void Neuzeichnen()
        {
            if (chart != null) chart.Neuzeichnen();
        }
    }

    public class Legend : ChartElement
    {
        private string title = "";

        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; } = true;
        public LegendStyle LegendStyle { get; set; }

        public string Title
        {
            get { return title; }
            set { title = value; if (chart != null) chart.Neuzeichnen(); }
        }
    }

    public class ChartArea3DStyle
    {
        public int Rotation { get; set; }
        public int Inclination { get; set; }
        public LightStyle LightStyle { get; set; }
    }

    public class Cursor
    {
        public double Interval { get; set; } = 1;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public int ShadowOffset { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();

        public void RecalculateAxesScale()
        {
            if (chart != null) chart.Neuzeichnen();
        }

        internal IEnumerable<DataPoint> Punkte()
        {
            return chart == null ? Enumerable.Empty<DataPoint>() : chart.SeriesIn(this).SelectMany(s => s.Points);
        }

        internal bool HatSpalten()
        {
            return chart != null && chart.SeriesIn(this).Any(s => s.ChartType == SeriesChartType.Column && s.Points.Count > 0);
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; } = double.NaN;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
    }

    public class AxisScaleView
    {
        private readonly Axis axis;
        private double position = double.NaN, ende = double.NaN;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public bool Zoomable { get; set; } = true;

        public double ViewMinimum
        {
            get { return double.IsNaN(position) ? axis.Untergrenze() : position; }
        }

        public double ViewMaximum
        {
            get { return double.IsNaN(ende) ? axis.Obergrenze() : ende; }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            position = viewStart;
            ende = viewEnd;
            axis.Neuzeichnen();
        }

        public void ZoomReset()
        {
            ZoomReset(1);
        }

        /// <summary>
        /// The count is ignored and Zoom keeps no history, so every call drops the view back to the
        /// full axis range, whereas the library undoes only the given number of stored zoom steps.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            position = ende = double.NaN;
            axis.Neuzeichnen();
        }
    }

    public class Axis
    {
        private readonly ChartArea area;
        private readonly bool istX;
        private double minimum = double.NaN, maximum = double.NaN;
        private string title = "";

        internal Axis(ChartArea area, bool istX)
        {
            this.area = area;
            this.istX = istX;
            ScaleView = new AxisScaleView(this);
        }

        public AxisScaleView ScaleView { get; private set; }
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; } = double.NaN;
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public Font TitleFont { get; set; }

        public double Minimum
        {
            get { return double.IsNaN(minimum) ? Untergrenze() : minimum; }
            set { minimum = value; Neuzeichnen(); }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? Obergrenze() : maximum; }
            set { maximum = value; Neuzeichnen(); }
        }

        public string Title
        {
            get { return title; }
            set { title = value; Neuzeichnen(); }
        }

        /// <summary>Maps a pixel of the painted area (x or y) to the value of this axis.</summary>
        public double PixelPositionToValue(double position)
        {
            Rectangle r = area.chart.Zeichenflaeche;
            double von = ScaleView.ViewMinimum, bis = ScaleView.ViewMaximum;
            if (istX) return von + (position - r.Left) / r.Width * (bis - von);
            return bis - (position - r.Top) / r.Height * (bis - von);
        }

        internal double Untergrenze()
        {
            if (!double.IsNaN(minimum)) return minimum;
            List<double> werte = Werte();
            if (werte.Count == 0) return 0;
            double min = werte.Min();
            if (istX) return area.HatSpalten() ? min - 0.5 : min;
            return Math.Min(0, min);
        }

        internal double Obergrenze()
        {
            if (!double.IsNaN(maximum)) return maximum;
            List<double> werte = Werte();
            double unten = Untergrenze();
            double max = werte.Count == 0 ? unten + 1 : werte.Max();
            if (istX && area.HatSpalten()) max += 0.5;
            return max > unten ? max : unten + 1;
        }

        internal double Schritt(double von, double bis)
        {
            if (!double.IsNaN(Interval) && Interval > 0 && (bis - von) / Interval <= 50) return Interval;
            double roh = (bis - von) / 8, zehner = Math.Pow(10, Math.Floor(Math.Log10(roh)));
            foreach (double f in new[] { 1.0, 2.0, 5.0, 10.0 })
                if (f * zehner >= roh) return f * zehner;
            return roh;
        }

        internal void Neuzeichnen()
        {
            if (area.chart != null) area.chart.Neuzeichnen();
        }

        private List<double> Werte()
        {
            return area.Punkte().Select(p => istX ? p.XValue : p.YValues[0]).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
        }
    }
}
