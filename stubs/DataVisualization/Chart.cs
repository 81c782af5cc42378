// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart, whose Mono copy throws
// NotImplementedException on ChartAreas.Add. A plain control: it keeps its areas, legends and series and draws
// each series as a plain line inside its area's axes, with grid lines and axis labels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A chart control: areas with axes, and series of points drawn as lines.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        // Room around the plot rectangle for the axis labels, in pixels.
        private const int MarginLeft = 55, MarginRight = 30, MarginTop = 10, MarginBottom = 25;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
        }

        #region Properties

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public Color BorderlineColor { get; set; }
        public ChartColorPalette Palette { get; set; }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        /// <summary>
        /// Writes the chart as drawn on screen to a stream as a BMP image.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(BackColor.A == 255 ? BackColor : Color.White);
                    Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                bitmap.Save(imageStream, ImageFormat.Bmp);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        #region Drawing

        /// <summary>
        /// No legend is drawn and Legends are only kept, whereas the real Chart draws each legend
        /// it holds.
        /// </summary>
        private void Draw(Graphics g, Rectangle bounds)
        {
            Rectangle plot = new Rectangle(bounds.Left + MarginLeft, bounds.Top + MarginTop,
                bounds.Width - MarginLeft - MarginRight, bounds.Height - MarginTop - MarginBottom);
            // The room for labels is fixed by the margin constants, where the real Chart sizes the
            // plot around its measured labels.
            if (plot.Width < 2 || plot.Height < 2)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Every area is drawn into the same plot rectangle, so a second area covers the first;
            // the real Chart places automatically positioned areas in separate parts of the
            // control.
            foreach (ChartArea area in ChartAreas)
            {
                List<Series> series = new List<Series>();
                bool dates = false;
                foreach (Series s in Series)
                {
                    if (s.ChartArea == area.Name || (s.ChartArea == "" && area == ChartAreas[0]))
                    {
                        series.Add(s);
                        dates |= s.XValueType == ChartValueType.DateTime || s.XValueType == ChartValueType.Time;
                    }
                }
                AxisScale x = new AxisScale(area.AxisX, series, true);
                AxisScale y = new AxisScale(area.AxisY, series, false);

                using (Brush back = new SolidBrush(area.BackColor))
                    g.FillRectangle(back, plot);
                DrawAxisX(g, plot, area.AxisX, x, dates);
                DrawAxisY(g, plot, area.AxisY, y);
                g.DrawRectangle(Pens.Black, plot);

                g.SetClip(plot);
                foreach (Series s in series)
                {
                    List<PointF> points = new List<PointF>();
                    foreach (DataPoint p in s.Points)
                    {
                        if (x.Has(p.XValue) && y.Has(p.YValues[0]))
                            points.Add(new PointF(x.ToPixel(p.XValue, plot.Left, plot.Right), y.ToPixel(p.YValues[0], plot.Bottom, plot.Top)));
                    }
                    if (points.Count < 2)
                        continue;
                    // A series without a colour is drawn in ForeColor here; the real Chart gives
                    // it the next colour of Palette.
                    using (Pen pen = new Pen(s.Color.IsEmpty ? ForeColor : s.Color, Math.Max(1, s.BorderWidth)))
                        g.DrawLines(pen, points.ToArray());
                }
                g.ResetClip();
            }
        }

        private void DrawAxisX(Graphics g, Rectangle plot, Axis axis, AxisScale scale, bool dates)
        {
            if (axis.Enabled == AxisEnabled.False)
                return;
            using (Pen grid = new Pen(axis.MajorGrid.LineColor, axis.MajorGrid.LineWidth))
                foreach (double v in scale.Ticks(axis.MajorGrid.Interval, axis.IntervalType))
                {
                    float px = scale.ToPixel(scale.FromScale(v), plot.Left, plot.Right);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                }
            // A label that would overlap the one before it is left out.
            float lastRight = float.MinValue;
            foreach (double v in scale.Ticks(axis.LabelStyle.Interval, axis.IntervalType))
            {
                string text = Label(scale.FromScale(v), axis.LabelStyle.Format, dates);
                SizeF size = g.MeasureString(text, Font);
                float left = scale.ToPixel(scale.FromScale(v), plot.Left, plot.Right) - size.Width / 2;
                if (left < lastRight)
                    continue;
                g.DrawString(text, Font, Brushes.Black, left, plot.Bottom + 4);
                lastRight = left + size.Width + 2;
            }
        }

        private void DrawAxisY(Graphics g, Rectangle plot, Axis axis, AxisScale scale)
        {
            if (axis.Enabled == AxisEnabled.False)
                return;
            using (Pen grid = new Pen(axis.MajorGrid.LineColor, axis.MajorGrid.LineWidth))
                foreach (double v in scale.Ticks(axis.MajorGrid.Interval, axis.IntervalType))
                {
                    float py = scale.ToPixel(scale.FromScale(v), plot.Bottom, plot.Top);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                }
            foreach (double v in scale.Ticks(axis.LabelStyle.Interval, axis.IntervalType))
            {
                string text = Label(scale.FromScale(v), axis.LabelStyle.Format, false);
                SizeF size = g.MeasureString(text, Font);
                g.DrawString(text, Font, Brushes.Black, plot.Left - size.Width - 3, scale.ToPixel(scale.FromScale(v), plot.Bottom, plot.Top) - size.Height / 2);
            }
        }

        /// <summary>
        /// Label text of a value: a time of day for date axes, otherwise a number; "{#'%'}" is the format "#'%'".
        /// </summary>
        private static string Label(double value, string format, bool dates)
        {
            format = format ?? "";
            if (format.StartsWith("{") && format.EndsWith("}"))
                format = format.Substring(1, format.Length - 2);
            if (dates)
                return DateTime.FromOADate(value).ToString(format.Length > 0 ? format : "HH:mm");
            return Math.Round(value, 9).ToString(format);
        }

        #endregion

        #region Axis scale

        /// <summary>
        /// Range and step of one axis, in scale units (decades on a logarithmic axis).
        /// </summary>
        private class AxisScale
        {
            private readonly bool log;
            private readonly double min, max, step;

            public AxisScale(Axis axis, List<Series> series, bool isX)
            {
                log = axis.IsLogarithmic;
                double lo = double.MaxValue, hi = double.MinValue;
                foreach (Series s in series)
                    foreach (DataPoint p in s.Points)
                    {
                        double v = isX ? p.XValue : p.YValues[0];
                        if (!Has(v))
                            continue;
                        lo = Math.Min(lo, ToScale(v));
                        hi = Math.Max(hi, ToScale(v));
                    }
                if (lo > hi)
                {
                    lo = 0;
                    hi = 1;
                }
                min = double.IsNaN(axis.Minimum) ? lo : ToScale(axis.Minimum);
                max = double.IsNaN(axis.Maximum) ? hi : ToScale(axis.Maximum);
                if (max <= min)
                    max = min + 1;

                step = log ? 1 : axis.Interval * Unit(axis.IntervalType);
                if (step <= 0)
                {
                    // A step of 1, 2 or 5 times a power of ten that gives about eight intervals.
                    double raw = (max - min) / 8, power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                    step = raw / power < 1.5 ? power : raw / power < 3.5 ? 2 * power : raw / power < 7.5 ? 5 * power : 10 * power;
                }
                if (double.IsNaN(axis.Minimum))
                    min = Math.Floor(min / step + 1e-9) * step;
                if (double.IsNaN(axis.Maximum))
                    max = Math.Ceiling(max / step - 1e-9) * step;
            }

            /// <summary>
            /// Axis units per interval unit: an hour is a 24th of a day.
            /// </summary>
            private static double Unit(DateTimeIntervalType type)
            {
                return type == DateTimeIntervalType.Hours ? 1.0 / 24 : 1.0;
            }

            /// <summary>
            /// False for values a logarithmic axis cannot show.
            /// </summary>
            public bool Has(double value)
            {
                return !log || value > 0;
            }

            private double ToScale(double value)
            {
                return log ? Math.Log10(value) : value;
            }

            public double FromScale(double value)
            {
                return log ? Math.Pow(10, value) : value;
            }

            public float ToPixel(double value, int from, int to)
            {
                return (float)(from + (ToScale(value) - min) / (max - min) * (to - from));
            }

            /// <summary>
            /// Scale values from the minimum to the maximum at the interval (0 takes the axis step).
            /// </summary>
            public IEnumerable<double> Ticks(double interval, DateTimeIntervalType type)
            {
                double at = log || interval <= 0 ? step : interval * Unit(type);
                if ((max - min) / at > 500)
                    yield break;
                for (double i = Math.Ceiling(min / at - 1e-9); i * at <= max + at * 1e-9; i++)
                    yield return i * at;
            }
        }

        #endregion
    }
}
