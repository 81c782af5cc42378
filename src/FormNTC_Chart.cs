using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Shows the thermal protection curve the profile uses: output % against the driver's temperature (°C) for
    /// internal derating, otherwise against the LED board's NTC resistance (kOhm, logarithmic axis).
    /// </summary>
    public partial class FormNTC_Chart : Form
    {
        public FormNTC_Chart(MainForm owner)
        {
            InitializeComponent();
            bool useInternal = UsesInternalDerating(owner.Profile, owner.OTSelected);
            if (useInternal)
            {
                this.Text = StringRes.Chart_TempProtectTitle;
                this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "0'" + StringRes.Form_temprature_C + "'";
            }
            else
            {
                this.Text = StringRes.Chart_NTCTempProtectTitle;
                this.chart1.ChartAreas[0].AxisX.IsLogarithmic = true;
            }
            foreach (PointF point in CurvePoints(owner.Profile, owner.OTSelected))
            {
                this.chart1.Series["Series1"].Points.AddXY(point.X, point.Y);
            }
        }

        #region Curve

        /// <summary>
        /// Internal derating takes priority over the LED NTC, as when the profile is applied.
        /// </summary>
        internal static bool UsesInternalDerating(OTConfigProfile profile, OTModel model)
        {
            return profile.InternalNTCDerateEnabled && model.HasInternalNTCDerating;
        }

        /// <summary>
        /// Points of the derating curve: full output up to the start of the range, falling to the minimum level
        /// at its end and staying there to the end of the model's range. Internal derating in °C (start and end
        /// truncated to whole degrees as programmed); LED NTC in kOhm, the resistance falling as the board heats,
        /// down to 0.1 kOhm at least because the axis is logarithmic.
        /// </summary>
        internal static List<PointF> CurvePoints(OTConfigProfile profile, OTModel model)
        {
            List<PointF> points = new List<PointF>();
            if (UsesInternalDerating(profile, model))
            {
                points.Add(new PointF((float)model.InternalNTCDerateMinT, 100));
                points.Add(new PointF((int)profile.InternalNTCDerateStartT, 100));
                points.Add(new PointF((int)profile.InternalNTCDerateEndT, profile.InternalNTCDerateMinLevel));
                points.Add(new PointF((float)model.InternalNTCDerateMaxT, profile.InternalNTCDerateMinLevel));
            }
            else
            {
                points.Add(new PointF((float)model.NTCDerateMaxR, 100));
                points.Add(new PointF((float)profile.LEDDerateStartR, 100));
                points.Add(new PointF((float)profile.LEDDerateEndR, profile.LEDDerateMinLevel));
                points.Add(new PointF((float)Math.Max(model.NTCDerateMinR, 0.1), profile.LEDDerateMinLevel));
            }
            return points;
        }

        #endregion
    }
}
