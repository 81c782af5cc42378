// Stands in for System.Windows.Forms.DataVisualization.Charting (areas, axes, legends, series, points), whose
// Mono copy is a shell. Only the members the program sets or reads; the chart draws them in Chart.cs.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    #region Enumerations

    /// <summary>
    /// How a series is drawn; every type is drawn here as a plain line through its points.
    /// </summary>
    public enum SeriesChartType { Line, Area }

    /// <summary>
    /// Kind of the X values; DateTime and Time make the axis labels times.
    /// </summary>
    public enum ChartValueType { Auto, DateTime, Time }

    /// <summary>
    /// Unit of an axis interval: Number counts in axis units, Hours in 24ths of a day.
    /// </summary>
    public enum DateTimeIntervalType { Auto, Number, Hours }

    /// <summary>
    /// Whether an axis and its labels are drawn.
    /// </summary>
    public enum AxisEnabled { Auto, True, False }

    /// <summary>
    /// Colour palette for series without a colour (kept only).
    /// </summary>
    public enum ChartColorPalette { None, SemiTransparent }

    /// <summary>
    /// Image formats for Chart.SaveImage.
    /// </summary>
    public enum ChartImageFormat { Bmp }

    #endregion

    #region Named elements and their collections

    /// <summary>
    /// An element found by name in its chart's collections.
    /// </summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// A chart's areas, legends or series, by index or by name; a change repaints the chart.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal readonly Chart Chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            Chart = chart;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name)
                        return item;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item is Series)
                (item as Series).Chart = Chart;
            Chart.Invalidate();
        }
    }

    #endregion

    #region Areas and axes

    /// <summary>
    /// The plot rectangle with its X and Y axes.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; } = Color.White;
    }

    /// <summary>
    /// An axis: its range (automatic while Minimum or Maximum is NaN), interval, grid and labels.
    /// </summary>
    public class Axis
    {
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        /// <summary>
        /// Distance between labels and grid lines, in IntervalType units; 0 chooses one.
        /// </summary>
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
        /// <summary>
        /// Logarithmic (base 10) scale; labels and grid lines then fall on the decades.
        /// </summary>
        public bool IsLogarithmic { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    /// <summary>
    /// Grid lines across the plot at an interval (0 takes the axis interval).
    /// </summary>
    public class Grid
    {
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.Gray;
        public int LineWidth { get; set; } = 1;
    }

    /// <summary>
    /// Axis labels: interval (0 takes the axis interval) and format ("HH:mm", or a number format, braces optional).
    /// </summary>
    public class LabelStyle
    {
        public double Interval { get; set; }
        public string Format { get; set; } = "";
    }

    /// <summary>
    /// A legend (kept only; the stand-in draws no legend).
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public int TextWrapThreshold { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
    }

    #endregion

    #region Series and points

    /// <summary>
    /// A named list of points drawn in one colour in the area named by ChartArea.
    /// </summary>
    public class Series : ChartNamedElement
    {
        internal Chart Chart;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
        public Color Color { get; set; } = Color.Empty;
        /// <summary>
        /// Line width in pixels (at least 1 is drawn).
        /// </summary>
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
    }

    /// <summary>
    /// One point: an X value (dates as OLE automation days) and its Y values.
    /// </summary>
    public class DataPoint
    {
        public DataPoint(double xValue, double[] yValues)
        {
            XValue = xValue;
            YValues = yValues;
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>
    /// The points of a series; a change repaints the chart.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point and returns its index.
        /// </summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, new[] { yValue }));
            return Count - 1;
        }

        /// <summary>
        /// Adds a point whose X may be a DateTime and returns its index.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
            double[] y = new double[yValue.Length];
            for (int i = 0; i < y.Length; i++)
                y[i] = Convert.ToDouble(yValue[i]);
            Add(new DataPoint(x, y));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (series.Chart != null)
                series.Chart.Invalidate();
        }
    }

    #endregion
}
