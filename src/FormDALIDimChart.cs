using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Shows the DALI dimming curve (output % against arc level 1-254, logarithmic or linear as the profile's
    /// DALI type) and the arc level that the profile's default level is programmed as.
    /// </summary>
    public partial class FormDALIDimChart : Form
    {
        public FormDALIDimChart(MainForm owner)
        {
            InitializeComponent();
            this.Text = StringRes.Chart_DimmingTitle;
            foreach (PointF point in CurvePoints(owner.Profile))
            {
                this.chart1.Series["Series1"].Points.AddXY(point.X, point.Y);
            }

            // The default level is marked by lines from the level axis and from the % axis to its point.
            if (owner.Profile.DALIdefaultValue > 0)
            {
                PointF level = DefaultLevelPoint(owner.Profile);
                this.chart1.Series["Series2"].Points.AddXY(0, level.Y);
                this.chart1.Series["Series2"].Points.AddXY(level.X, level.Y);
                this.chart1.Series["Series2"].Points.AddXY(level.X, 0);
            }
        }

        #region Curve

        /// <summary>
        /// Output % of a DALI arc level: the inverse of the programming code's mapping, 10^((level - 1) * 3 / 253 - 1)
        /// on the logarithmic curve (type 0) and level * 100 / 254 on the linear curve (type 1).
        /// </summary>
        private static double LevelPercent(OTConfigProfile profile, double level)
        {
            if (profile.DALIdefaultType == 1)
                return level * 100.0 / 254.0;
            return Math.Pow(10, (level - 1) * 3 / 253.0 - 1);
        }

        /// <summary>
        /// Points (arc level, %) for the arc levels 1 to 254.
        /// </summary>
        internal static List<PointF> CurvePoints(OTConfigProfile profile)
        {
            List<PointF> points = new List<PointF>();
            for (int level = 1; level <= 254; level++)
            {
                points.Add(new PointF(level, (float)LevelPercent(profile, level)));
            }
            return points;
        }

        /// <summary>
        /// The profile's default level (%) at the arc level the programming code writes for it:
        /// (log10(value) + 1) * 253 / 3 + 1 on the logarithmic curve, 254 * value / 100 rounded half away from zero
        /// on the linear curve, then rounded to an integer.
        /// </summary>
        internal static PointF DefaultLevelPoint(OTConfigProfile profile)
        {
            int userchoice = profile.DALIdefaultValue;
            double daliLevel;
            if (profile.DALIdefaultType == 1)
                daliLevel = Math.Round(254.0 * userchoice / 100.0, MidpointRounding.AwayFromZero);
            else
                daliLevel = (Math.Log(userchoice, 10) + 1) * 253 / 3 + 1;
            return new PointF(Convert.ToInt32(daliLevel), userchoice);
        }

        #endregion
    }
}
