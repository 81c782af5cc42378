/*
 * Checks the static CurvePoints helpers of the 0-10 V, DALI, NTC and CLM chart dialogs against
 * hand-worked profiles, comparing point lists and not drawn charts. Model0_10V builds a model
 * whose curve holds 10 % from 0 to 1 V and 100 % from 9 to 10 V with a full-scale value of 4095.
 * Levels rounds each Y so percentages that pass through whole counts of 4095 can be compared
 * exactly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The curve points each chart dialog plots for a profile and model.
    /// </summary>
    public class ChartTests
    {
        private static OTModel Model0_10V()
        {
            return new OTModel
            {
                MinDimmingLevelAddress = 20,
                Dim_0_10V_100PER_Factor = 4095,
                Dimming0_10VCurveX = new double[] { 0, 1, 9, 10 },
                Dimming0_10VCurveY = new double[] { 10, 10, 100, 100 },
            };
        }

        /// <summary>
        /// Rounds each Y to three decimals: 205 / 4095 * 100 = 5.00611 compares as 5.006.
        /// </summary>
        private static double[] Levels(List<PointF> points)
        {
            return points.Select(p => System.Math.Round((double)p.Y, 3)).ToArray();
        }

        [Fact]
        public void DimCurve_LowEndIsTheProgrammedMinimumLevel()
        {
            OTConfigProfile profile = new OTConfigProfile { DimmingMinLevel = 5 };

            List<PointF> points = Form0_10VDimChart.CurvePoints(profile, Model0_10V());

            // 5 % is written as round(204.75) = 205 of 4095, which is 5.006 %.
            Assert.Equal(new float[] { 0, 1, 9, 10 }, points.Select(p => p.X));
            // The model's 10 % at 0 and 1 V gives way to the profile minimum, while the 100 %
            // points stay as the model gives them.
            Assert.Equal(new[] { 5.006, 5.006, 100, 100 }, Levels(points));
        }

        [Fact]
        public void DimCurve_AbsoluteMinimumCurrentRaisesTheFloor()
        {
            OTModel model = Model0_10V();
            model.AbsMinCurrent = 70;
            model.AbsMinCurrentAddress = 22;
            model.AbsMinCurrent_UserDimLevelAddress = 24;
            // Without the absolute minimum current the 5 % minimum alone would give 5.006, as in
            // the test above.
            OTConfigProfile profile = new OTConfigProfile { DimmingMinLevel = 5, SetCurrent = 700, AbsMinCurrentMode = 0 };

            // 70 mA of 700 mA is 10 %, written as round(409.5) = 410 of 4095.
            Assert.Equal(new[] { 10.012, 10.012, 100, 100 }, Levels(Form0_10VDimChart.CurvePoints(profile, model)));
        }

        [Fact]
        public void DaliCurve_FollowsTheProfileTypeAndMarksTheDefaultLevel()
        {
            OTConfigProfile profile = new OTConfigProfile { DALIdefaultType = 0, DALIdefaultValue = 50 };

            // One point per DALI level 1 to 254 on the logarithmic curve 10^(3(n-1)/253 - 1) %:
            // level 1 is 0.1 %, level 85 is 0.991 % and level 254 is 100 %. A default of 50 %
            // lands on level 229, which gives 50.5 %.
            List<PointF> log = FormDALIDimChart.CurvePoints(profile);
            Assert.Equal(254, log.Count);
            Assert.Equal(0.1, log[0].Y, 3);
            Assert.Equal(0.99, log[85 - 1].Y, 2);
            Assert.Equal(100.0, log[253].Y, 3);
            Assert.Equal(new PointF(229, 50), FormDALIDimChart.DefaultLevelPoint(profile));

            // Type 1 is the linear curve, n / 254 * 100 %, so level 127 is 50 % and the default
            // marker moves to 127.
            profile.DALIdefaultType = 1;
            Assert.Equal(50.0, FormDALIDimChart.CurvePoints(profile)[127 - 1].Y, 3);
            Assert.Equal(new PointF(127, 50), FormDALIDimChart.DefaultLevelPoint(profile));
        }

        [Fact]
        public void NtcCurve_LedNtcInKiloOhm()
        {
            OTModel model = new OTModel { HasNTCDerating = true, HasInternalNTCDerating = true, NTCDerateMinR = 0, NTCDerateMaxR = 100 };
            OTConfigProfile profile = new OTConfigProfile { LEDDerateEnabled = true, LEDDerateStartR = 6.3, LEDDerateEndR = 5.0, LEDDerateMinLevel = 50 };

            // With InternalNTCDerateEnabled left unset, the LED NTC curve in resistance is drawn
            // even though the model has internal derating.
            Assert.False(FormNTC_Chart.UsesInternalDerating(profile, model));
            // The curve runs from the model's maximum resistance down: full level to the start,
            // falling to the minimum level at the end, and the model's minimum of 0 appears as
            // 0.1.
            Assert.Equal(new[] { new PointF(100, 100), new PointF(6.3f, 100), new PointF(5, 50), new PointF(0.1f, 50) },
                FormNTC_Chart.CurvePoints(profile, model));
        }

        [Fact]
        public void NtcCurve_InternalDeratingInDegrees()
        {
            OTModel model = new OTModel { HasInternalNTCDerating = true, InternalNTCDerateMinT = 55, InternalNTCDerateMaxT = 100 };
            // Full level up to the start temperature, down to the minimum level at the end and
            // held to the model's maximum; 62.7 comes out as 62, so the degrees are cut, not
            // rounded.
            OTConfigProfile profile = new OTConfigProfile
            {
                LEDDerateEnabled = true,
                InternalNTCDerateEnabled = true,
                InternalNTCDerateStartT = 62.7,
                InternalNTCDerateEndT = 80,
                InternalNTCDerateMinLevel = 40,
            };

            // Start and end are programmed as whole degrees.
            Assert.Equal(new[] { new PointF(55, 100), new PointF(62, 100), new PointF(80, 40), new PointF(100, 40) },
                FormNTC_Chart.CurvePoints(profile, model));
        }

        [Fact]
        public void ClmCurve_IsTheProfileTableUpToItsEndMarker()
        {
            OTConfigProfile profile = new OTConfigProfile
            {
                ConstLumenkHours = new[] { 0, 30, 60, 255, 255, 255, 255, 255 },
                ConstLumenPercent = new[] { 90, 100, 110, 110, 110, 110, 110, 110 },
            };

            // The first 255 in the hours is kept as the last point; every entry after it is
            // dropped.
            Assert.Equal(new[] { new PointF(0, 90), new PointF(30, 100), new PointF(60, 110), new PointF(255, 110) },
                FormCLMChart.CurvePoints(profile));
        }
    }
}
