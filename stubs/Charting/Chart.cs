// Stand-in for the framework's Chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not implement. It holds only what MainFrm and ScanFrm use: the data part is real,
// and drawing is plain, each series a line through its points within its axes' range.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }
    public enum AxisType { Primary, Secondary }
    public enum ChartValueType { Double, Time }
    public enum AxisEnabled { Auto, True, False }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum DateTimeIntervalType { Auto, Number, Minutes }
    public enum GradientStyle { None, DiagonalRight }
    public enum BorderSkinStyle { None, FrameTitle7 }
    [Flags]
    public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2 }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Legends = new Collection<Legend>();
            Series = new SeriesCollection(this);
            BorderSkin = new BorderSkin();
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public BorderSkin BorderSkin { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Unlike the framework's Chart, which draws titles, axis labels, tick marks and legends,
        /// this stub draws none of them. It paints only the first chart area and draws each series
        /// as a line whatever its ChartArea, ChartType or XAxisType.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
                return;
            ChartArea area = ChartAreas[0];
            Rectangle r = new Rectangle(40, 10, Width - 80, Height - 40);
            if (r.Width <= 0 || r.Height <= 0)
                return;
            e.Graphics.FillRectangle(new SolidBrush(area.BackColor), r);
            e.Graphics.DrawRectangle(Pens.Black, r);
            foreach (Series s in Series.Where(x => x.Points.Count > 1))
            {
                Axis ax = area.AxisX;
                Axis ay = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                double x0, x1, y0, y1;
                // The framework's Chart scales an axis over all the series on it, but this stub
                // scales each series on its own. Its auto limits are the exact data minimum and
                // maximum, widened down to zero when IsStartedFromZero is set, and not rounded to
                // whole intervals. For Y values 2 to 5, that gives 0 to 5.
                ax.Range(s.Points.Select(p => p.XValue), out x0, out x1);
                ay.Range(s.Points.Select(p => p.YValues[0]), out y0, out y1);
                PointF[] pts = s.Points.Select(p => new PointF(
                    r.Left + (float)((p.XValue - x0) / (x1 - x0) * r.Width),
                    r.Bottom - (float)((p.YValues[0] - y0) / (y1 - y0) * r.Height))).ToArray();
                e.Graphics.SetClip(r);
                // A series with an empty color is drawn blue here, where the framework's Chart
                // takes a color from its palette.
                e.Graphics.DrawLines(new Pen(s.Color.IsEmpty ? Color.Blue : s.Color, 2), pts);
                e.Graphics.ResetClip();
            }
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            AxisY2 = new Axis();
            CursorX = new Cursor();
            BackColor = Color.White;
        }

        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            Minimum = double.NaN;
            Maximum = double.NaN;
            IsStartedFromZero = true;
            LabelStyle = new LabelStyle();
            MajorTickMark = new TickMark();
        }

        /// <summary>NaN means automatic: the range then comes from the data.</summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public string Title { get; set; }
        public bool IsStartedFromZero { get; set; }
        public AxisEnabled Enabled { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public TickMark MajorTickMark { get; private set; }

        internal void Range(Collections.Generic.IEnumerable<double> values, out double min, out double max)
        {
            min = double.IsNaN(Minimum) ? values.Min() : Minimum;
            max = double.IsNaN(Maximum) ? values.Max() : Maximum;
            if (double.IsNaN(Minimum) && IsStartedFromZero)
                min = Math.Min(0.0, min);
            if (max <= min)
                max = min + 1.0;
        }
    }

    public class LabelStyle { public string Format { get; set; } }
    public class TickMark { public DateTimeIntervalType IntervalType { get; set; } }
    public class Cursor { public DateTimeIntervalType IntervalType { get; set; } }
    public class Legend { public string Name { get; set; } }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart m_Chart;

        internal SeriesCollection(Chart chart) { m_Chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Changed = m_Chart.Invalidate;
            base.InsertItem(index, item);
            m_Chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Points.Changed = null;
            base.RemoveItem(index);
            m_Chart.Invalidate();
        }
    }

    public class Series
    {
        public Series() : this(string.Empty) { }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
        }

        public string Name { get; set; }
        public string LegendText { get; set; }
        public string ChartArea { get; set; }
        public Color Color { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Set by the chart that shows the series, so that it redraws on a change.</summary>
        internal Action Changed;

        /// <summary>
        /// Returns nothing in this stub, while the framework's AddXY returns the index of the new
        /// point.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }

        /// <summary>The point with the smallest first Y value, or null when there is none.</summary>
        public DataPoint FindMinByValue()
        {
            return this.OrderBy(p => p.YValues[0]).FirstOrDefault();
        }

        /// <summary>The point with the largest first Y value, or null when there is none.</summary>
        public DataPoint FindMaxByValue()
        {
            return this.OrderByDescending(p => p.YValues[0]).FirstOrDefault();
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        private void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }
}
