using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Shows the selected model's 0-10V dimming curve (output % against control volts) with the profile's
    /// minimum level.
    /// </summary>
    public partial class Form0_10VDimChart : Form
    {
        public Form0_10VDimChart(MainForm owner)
        {
            InitializeComponent();
            this.Text = StringRes.Chart_DimmingTitle;
            foreach (PointF point in CurvePoints(owner.Profile, owner.OTSelected))
            {
                this.chart1.Series["Series1"].Points.AddXY(point.X, point.Y);
            }
        }

        #region Curve

        /// <summary>
        /// The dim floor the programming code writes to MinDimmingLevelAddress: the profile's minimum level,
        /// raised to the absolute minimum current in standard dim mode, scaled by the model's 100% factor and
        /// rounded half away from zero (read back as a percent as the driver read does).
        /// </summary>
        internal static double DimFloor(OTConfigProfile profile, OTModel model)
        {
            double level = profile.DimmingMinLevel;
            if (model.AbsMinCurrent > 0 && model.AbsMinCurrentAddress > 0 &&
                model.AbsMinCurrent_UserDimLevelAddress > 0 && profile.AbsMinCurrentMode == 0)
            {
                double user_level = model.AbsMinCurrent * 100.0 / profile.SetCurrent;
                if (user_level - level >= 0.01)
                    level = user_level;
            }
            if (model.MinDimmingLevelAddress > 1)
            {
                double factored = Math.Round(level * model.Dim_0_10V_100PER_Factor / 100, MidpointRounding.AwayFromZero);
                level = 100.0 * factored / model.Dim_0_10V_100PER_Factor;
            }
            return level;
        }

        /// <summary>
        /// The model's curve points (V, %), the lowest level moved to the dim floor and the levels between it
        /// and the top scaled in proportion.
        /// </summary>
        internal static List<PointF> CurvePoints(OTConfigProfile profile, OTModel model)
        {
            double floor = DimFloor(profile, model);
            double low = double.MaxValue, top = double.MinValue;
            foreach (double y in model.Dimming0_10VCurveY)
            {
                low = Math.Min(low, y);
                top = Math.Max(top, y);
            }

            List<PointF> points = new List<PointF>();
            for (int i = 0; i < model.Dimming0_10VCurveX.Length; i++)
            {
                double y = model.Dimming0_10VCurveY[i];
                double level = top > low ? floor + (y - low) * (top - floor) / (top - low) : Math.Max(y, floor);
                points.Add(new PointF((float)model.Dimming0_10VCurveX[i], (float)level));
            }
            return points;
        }

        #endregion
    }
}
