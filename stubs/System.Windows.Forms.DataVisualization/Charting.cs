// Stands in for System.Windows.Forms.DataVisualization.Charting (the WinForms Chart control), which
// Mono ships only as an empty shell. It draws Column and StackedColumn series as bars over the X
// range of the points (or the zoomed ScaleView), with Y from 0 to AxisY.Maximum, finds the bar under
// a pixel for HitTest, and repaints at most ten times a second after anything changed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, StackedColumn }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartColorPalette { EarthTones }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>Bumped by every change that shows; each chart repaints when it moved.</summary>
        internal static int intChanges;
        int intPainted = -1;
        Timer timerPaint = new Timer() { Interval = 100 };
        static readonly Color[] colEarthTones = { Color.Sienna, Color.Olive, Color.Peru, Color.DarkKhaki, Color.SaddleBrown, Color.Tan, Color.OliveDrab, Color.Chocolate };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            // The library's Chart invalidates itself when a property or point changes. Here a 100
            // ms timer repaints only when the static intChanges counter has moved since this chart
            // last looked. So a change shows up to a tenth of a second late, many changes merge
            // into one paint, and because the counter is shared, any chart's change repaints every
            // chart.
            timerPaint.Tick += (s, e) => { if (intPainted != intChanges) { intPainted = intChanges; Invalidate(); } };
            timerPaint.Start();
        }

        public ChartAreaCollection ChartAreas { get; }
        /// <summary>
        /// Legends are only kept. This stub draws no legend, while the library draws each Legend in
        /// the collection.
        /// </summary>
        public ChartCollection<Legend> Legends { get; } = new ChartCollection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public DataManipulator DataManipulator => new DataManipulator() { chart = this };
        ChartColorPalette palPalette;
        public ChartColorPalette Palette { get { return palPalette; } set { palPalette = value; intChanges++; } }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Called after Y values were changed in place.</summary>
        public void ResetAutoValues() { intChanges++; }

        public HitTestResult HitTest(int x, int y)
        {
            HitTestResult result = new HitTestResult();
            if (ChartAreas.Count == 0 || !funcPlot().Contains(x, y)) return result;
            foreach (var bar in funcBars())
            {
                if (bar.rect.Contains(x, y))
                {
                    result.ChartElementType = ChartElementType.DataPoint;
                    result.ChartArea = ChartAreas[0];
                    result.Object = bar.point;
                    result.PointIndex = bar.index;
                }
            }
            return result;
        }

        /// <summary>
        /// Here ignoreTransparent and requestedElements are ignored, and the array always holds the
        /// single result of HitTest(x, y).
        /// </summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElements)
        {
            return new[] { HitTest(x, y) };
        }

        /// <summary>The plot rectangle inside the control, leaving room for the axis labels.</summary>
        internal RectangleF funcPlot()
        {
            float left = ChartAreas[0].AxisY.LabelStyle.Enabled ? 40 : 6;
            float bottom = ChartAreas[0].AxisX.LabelStyle.Enabled ? 20 : 6;
            return new RectangleF(left, 8, Math.Max(1, ClientSize.Width - left - 12), Math.Max(1, ClientSize.Height - bottom - 8));
        }

        /// <summary>
        /// The X range of all points, widened by half a point step on each side so the end bars
        /// show whole, and that step.
        /// </summary>
        internal void funcXAuto(out double min, out double max, out double step)
        {
            min = double.MaxValue; max = double.MinValue;
            int intMost = 0;
            foreach (Series ser in Series)
            {
                foreach (DataPoint p in ser.Points)
                {
                    min = Math.Min(min, p.XValue);
                    max = Math.Max(max, p.XValue);
                }
                intMost = Math.Max(intMost, ser.Points.Count);
            }
            if (intMost == 0) { min = 0; max = 1; step = 1; return; }
            step = intMost > 1 && max > min ? (max - min) / (intMost - 1) : 1;
            min -= step / 2;
            max += step / 2;
        }

        /// <summary>Y runs from 0 to AxisY.Maximum, or to the highest stack when none is set.</summary>
        internal double funcYMax()
        {
            if (!double.IsNaN(ChartAreas[0].AxisY.Maximum)) return ChartAreas[0].AxisY.Maximum;
            double max = 1;
            foreach (var bar in funcStack()) max = Math.Max(max, bar.top);
            return max;
        }

        internal static double funcMap(double value, double min, double max, double pixMin, double pixMax)
        {
            return max == min ? pixMin : pixMin + (value - min) / (max - min) * (pixMax - pixMin);
        }

        /// <summary>Each point with the Y values its bar spans: stacked columns sit on the ones before them at that X.</summary>
        IEnumerable<(int serIndex, int index, DataPoint point, double bottom, double top)> funcStack()
        {
            var stack = new Dictionary<double, double>();
            for (int s = 0; s < Series.Count; s++)
            {
                for (int i = 0; i < Series[s].Points.Count; i++)
                {
                    DataPoint p = Series[s].Points[i];
                    double bottom = 0;
                    if (Series[s].ChartType == SeriesChartType.StackedColumn)
                    {
                        stack.TryGetValue(p.XValue, out bottom);
                        stack[p.XValue] = bottom + p.YValues[0];
                    }
                    yield return (s, i, p, bottom, bottom + p.YValues[0]);
                }
            }
        }

        /// <summary>The pixel rectangle and colour of every bar, as drawn and as hit-tested.</summary>
        List<(RectangleF rect, Color color, DataPoint point, int index)> funcBars()
        {
            var bars = new List<(RectangleF, Color, DataPoint, int)>();
            RectangleF plot = funcPlot();
            AxisScaleView view = ChartAreas[0].AxisX.ScaleView;
            double xMin = view.ViewMinimum, xMax = view.ViewMaximum, yMax = funcYMax(), step;
            funcXAuto(out _, out _, out step);
            foreach (var bar in funcStack())
            {
                float x1 = (float)funcMap(bar.point.XValue - step * 0.4, xMin, xMax, plot.Left, plot.Right);
                float x2 = (float)funcMap(bar.point.XValue + step * 0.4, xMin, xMax, plot.Left, plot.Right);
                float y1 = (float)funcMap(bar.top, 0, yMax, plot.Bottom, plot.Top);
                float y2 = (float)funcMap(bar.bottom, 0, yMax, plot.Bottom, plot.Top);
                Color color = bar.point.Color.IsEmpty ? colEarthTones[bar.serIndex % colEarthTones.Length] : bar.point.Color;
                bars.Add((RectangleF.FromLTRB(x1, Math.Min(y1, y2), x2, Math.Max(y1, y2)), color, bar.point, bar.index));
            }
            return bars;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Graphics g = e.Graphics;
            RectangleF plot = funcPlot();
            // Only the first chart area is drawn, and every series goes into it whatever its
            // ChartArea name says. The library lays out every area and puts each series in the
            // area it names.
            ChartArea area = ChartAreas[0];
            g.SetClip(plot);
            foreach (var bar in funcBars())
            {
                using (SolidBrush brush = new SolidBrush(bar.color))
                    g.FillRectangle(brush, bar.rect);
            }
            g.ResetClip();
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (area.AxisY.LabelStyle.Enabled)
            {
                StringFormat right = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                for (int k = 0; k <= 4; k++)
                {
                    double v = funcYMax() * k / 4;
                    g.DrawString(v.ToString("0.##"), Font, Brushes.Black, plot.Left - 2, (float)area.AxisY.ValueToPixelPosition(v), right);
                }
            }
            if (area.AxisX.LabelStyle.Enabled)
            {
                StringFormat centre = new StringFormat() { Alignment = StringAlignment.Center };
                // Labels about every 100 pixels, at a round interval of 1, 2 or 5 times a power of ten.
                double min = area.AxisX.ScaleView.ViewMinimum, max = area.AxisX.ScaleView.ViewMaximum;
                double wanted = (max - min) / Math.Max(1, (int)(plot.Width / 100)), interval = Math.Pow(10, Math.Floor(Math.Log10(wanted)));
                interval *= interval >= wanted ? 1 : interval * 2 >= wanted ? 2 : interval * 5 >= wanted ? 5 : 10;
                for (int k = (int)Math.Ceiling(min / interval); k * interval <= max; k++)
                {
                    double v = k * interval;
                    g.DrawString(v.ToString("0.####"), Font, Brushes.Black, (float)area.AxisX.ValueToPixelPosition(v), plot.Bottom + 3, centre);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timerPaint.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A collection whose changes repaint the chart.</summary>
    public class ChartCollection<T> : Collection<T>
    {
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Chart.intChanges++; }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.intChanges++; }
        protected override void ClearItems() { base.ClearItems(); Chart.intChanges++; }
    }

    public class ChartAreaCollection : ChartCollection<ChartArea>
    {
        readonly Chart chart;
        internal ChartAreaCollection(Chart owner) { chart = owner; }
        protected override void InsertItem(int index, ChartArea item) { item.chart = chart; base.InsertItem(index, item); }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        public Series Add(string name)
        {
            Series ser = new Series(name);
            Add(ser);
            return ser;
        }
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        /// <summary>
        /// This stub returns nothing, while the library's AddXY returns the index of the new point.
        /// </summary>
        public void AddXY(object xValue, object yValue)
        {
            Add(new DataPoint() { XValue = Convert.ToDouble(xValue), YValues = new[] { Convert.ToDouble(yValue) } });
        }
    }

    public class ChartArea
    {
        internal Chart chart;
        public ChartArea() { AxisX = new Axis(this, true); AxisY = new Axis(this, false); }
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
    }

    public class Axis
    {
        internal readonly ChartArea area;
        readonly bool booX;
        internal Axis(ChartArea owner, bool isX) { area = owner; booX = isX; ScaleView = new AxisScaleView(this); }
        double numMaximum = double.NaN;
        public double Maximum { get { return numMaximum; } set { numMaximum = value; Chart.intChanges++; } }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; }

        /// <summary>The pixel, in the chart's coordinates, where the value lies on this axis.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            RectangleF plot = area.chart.funcPlot();
            if (booX) return Chart.funcMap(axisValue, ScaleView.ViewMinimum, ScaleView.ViewMaximum, plot.Left, plot.Right);
            return Chart.funcMap(axisValue, 0, area.chart.funcYMax(), plot.Bottom, plot.Top);
        }
    }

    public class AxisScaleView
    {
        readonly Axis axis;
        double? numFrom, numTo;
        internal AxisScaleView(Axis owner) { axis = owner; }

        public double ViewMinimum { get { return numFrom ?? funcAuto(true); } }
        public double ViewMaximum { get { return numTo ?? funcAuto(false); } }

        double funcAuto(bool booMin)
        {
            double min, max, step;
            axis.area.chart.funcXAuto(out min, out max, out step);
            return booMin ? min : max;
        }

        public void Zoom(double viewStart, double viewEnd) { numFrom = viewStart; numTo = viewEnd; Chart.intChanges++; }
        public void ZoomReset() { numFrom = null; numTo = null; Chart.intChanges++; }
    }

    public class LabelStyle
    {
        bool booEnabled = true;
        public bool Enabled { get { return booEnabled; } set { booEnabled = value; Chart.intChanges++; } }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        SeriesChartType typChart;
        public SeriesChartType ChartType { get { return typChart; } set { typChart = value; Chart.intChanges++; } }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        Color colColor;
        public Color Color { get { return colColor; } set { colColor = value; Chart.intChanges++; } }
    }

    public class DataManipulator
    {
        internal Chart chart;

        /// <summary>Replaces the points of the output series with copies of the input series' X and Y values.</summary>
        public void CopySeriesValues(string inputSeries, string outputSeries)
        {
            Series from = null, to = null;
            foreach (Series ser in chart.Series)
            {
                if (ser.Name == inputSeries) from = ser;
                if (ser.Name == outputSeries) to = ser;
            }
            to.Points.Clear();
            foreach (DataPoint p in from.Points)
                to.Points.Add(new DataPoint() { XValue = p.XValue, YValues = (double[])p.YValues.Clone() });
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType = ChartElementType.Nothing;
        public ChartArea ChartArea;
        public object Object;
        public int PointIndex;
    }
}
