using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Shows the constant-lumen curve: output % against running time (kHours) from the profile's
    /// constant-lumen table.
    /// </summary>
    public partial class FormCLMChart : Form
    {
        public FormCLMChart(MainForm owner)
        {
            InitializeComponent();
            this.Text = StringRes.Chart_ConstLumenTitle;
            this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "0' " + StringRes.Label_kHours + "'";
            foreach (PointF point in CurvePoints(owner.Profile))
            {
                this.chart1.Series["Series1"].Points.AddXY(point.X, point.Y);
            }
        }

        #region Curve

        /// <summary>
        /// The profile's (kHours, %) table as the programming code writes it: up to eight entries, ending with
        /// the first at 255 kHours or more, which holds the last percent.
        /// </summary>
        internal static List<PointF> CurvePoints(OTConfigProfile profile)
        {
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < OTConfigProfile.ConstLumenTableSize; i++)
            {
                points.Add(new PointF(profile.ConstLumenkHours[i], profile.ConstLumenPercent[i]));
                if (profile.ConstLumenkHours[i] >= OTConfigProfile.ConstLumenEndkHours)
                    break;
            }
            return points;
        }

        #endregion
    }
}
