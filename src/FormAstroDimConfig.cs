/*
 * Lets a user edit an astronomical dimming schedule and preview it on a chart. The schedule has a
 * power-on level, a start time, three timed dim steps, and a final level that runs to the
 * location's latest power-off time. The chart draws it as five stacked area series, with an X axis
 * measured in fractions of a day (0.5833 is 14:00 and 1.5 is noon the next day). The constructor
 * loads the values from an OTConfigProfile, and every edit runs rewrite_graph, which redraws
 * apply_area_1 to apply_area_5; the last of these calls calc_savings. Choosing a location from
 * LocationList sets the earliest allowed start, the right edge of the last area and four marker
 * bars, while picker ValueChanged handlers step and clamp the times under a shared mBusy guard.
 * After the dialog closes, the caller reads get_apply_status and the get_as_* values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace OTProgramTool
{
    public partial class FormAstroDimConfig : Form
    {
        /// <summary>
        /// Lowest level that rewrite_graph accepts and the lower bound given to the NumberBox; the
        /// constructor replaces it with its argument.
        /// </summary>
        private int MinDimLimit = 10;
        /// <summary>
        /// Earliest start, in hours after today's midnight (18.0 is 18:00). location_change sets it
        /// to the location's earliest power-on value times 24, and dimStartTime_ValueChanged raises
        /// any start at or below it to exactly this time.
        /// </summary>
        private double min_allowed_start_time = 18.0;
        /// <summary>
        /// Set true only by OK_Click; get_apply_status returns it after the dialog closes.
        /// </summary>
        private bool apply_settings = false;
        /// <summary>
        /// Loaded from XML in the constructor. It supplies the combo box names and, for each name,
        /// the power-on/off bounds and the daily lists used by calc_savings.
        /// </summary>
        private LocationList location_list_obj = new LocationList();
        /// <summary>
        /// When driver_changed is set and the profile has no file name, the constructor loads the
        /// defaults. Both flags also decide whether the special-model levels are applied.
        /// </summary>
        private bool driver_changed = false;
        private bool astro_config_change = false;
        /// <summary>
        /// Re-entry guard shared by all four picker handlers. While one handler rewrites its
        /// picker's Value, the ValueChanged event that this raises skips the stepping logic;
        /// rewrite_graph, which is attached in the designer, still runs.
        /// </summary>
        private bool mBusy = false;
        /// <summary>
        /// Each field holds the last accepted value of its picker. The handlers compare the new
        /// value with it to tell up from down, and add to it so that a wrapped minute or hour
        /// carries into the next hour or day.
        /// </summary>
        private DateTime mPrevDateStart;   // Guard variable used to detect MouseWheel 'spin' direction
        private DateTime mPrevDateDuration1;   // Guard variable used to detect MouseWheel 'spin' direction
        private DateTime mPrevDateDuration2;   // Guard variable used to detect MouseWheel 'spin' direction
        private DateTime mPrevDateDuration3;   // Guard variable used to detect MouseWheel 'spin' direction
        /// <summary>
        /// The profile passed in; this code reads it for the initial values, OT_ID and flags and
        /// never writes to it.
        /// </summary>
        private OTConfigProfile Profile;
        /// <summary>
        /// Set by location_change around its start-time assignment, so that
        /// dimStartTime_ValueChanged takes that value as it is.
        /// </summary>
        private bool location_changed = false;
        /// <summary>
        /// Right edge of the last area, as a fraction of a day; it is 0.0 until location_change
        /// stores the location's latest power-off value.
        /// </summary>
        private double powerOffMax = 0.0;
        private NumberBox numBox;

        /// <summary>
        /// fill_locations runs before the start time is loaded. Any location change it raises sets
        /// a start from the location's minimum, which the profile value then overwrites.
        /// </summary>
        public FormAstroDimConfig(OTConfigProfile Profile, bool driver_changed,
            bool astro_config_change, int MinDimLimit)
        {
            InitializeComponent();
            // OK, Cancel and Reset lie on the chart. Under Mono the chart's window is stacked above them, so
            // once shown each is brought to the front (from the last, so each one moves).
            Shown += (s, e) => { reset_default.BringToFront(); Cancel.BringToFront(); OK.BringToFront(); };
            this.Profile = Profile;
            this.driver_changed = driver_changed;
            this.astro_config_change = astro_config_change;
            this.MinDimLimit = MinDimLimit;
            // The locations must be loaded before fill_locations reads location_list_obj.
            location_list_obj.LoadFromXMLFile();
            fill_locations(Profile.as_Location);

            int dimstart_h, dimstart_m;


            // A negative as_DIMStart counts minutes before midnight and gives a time today. For
            // -90: h = 12 + (-1) = 11 and m = 60 + (-30) = 30; then 90 % 60 > 0 lowers h to 10, so
            // the value is today at 22:30. For -120, h = 10 and m = 60 is reset to 0, which gives
            // 22:00.
            if (Profile.as_DIMStart < 0)
            {
              
                dimstart_h = 12 + (Profile.as_DIMStart / 60);
                dimstart_m = 60 + (Profile.as_DIMStart % 60);
                if (Profile.as_DIMStart % 60 == 0)
                {
                    dimstart_m = 0;
                    Console.WriteLine("code dst1");
                }
                if ((Profile.as_DIMStart * -1) % 60 > 0)
                {
                    dimstart_h--;
                    Console.WriteLine("code dst2");
                }
                this.dimStartTime.Value = DateTime.Today.AddHours(12 + dimstart_h).AddMinutes(dimstart_m);
                Console.WriteLine("setting up DimStartTime (1): " + this.dimStartTime.Value.ToString() + " Profile.as_DIMStart:" + Profile.as_DIMStart.ToString()
                    + " h="+ dimstart_h.ToString() + " m=" + dimstart_m.ToString());
            }
            else
            {
                // A value of zero or more counts minutes after midnight on tomorrow's date; 60
                // gives 01:00 tomorrow. get_as_DIMStart relies on this date part to tell the two
                // encodings apart.
                this.dimStartTime.Value = DateTime.Today.AddDays(1).AddMinutes(Profile.as_DIMStart);
                Console.WriteLine("setting up DimStartTime (2): " + this.dimStartTime.Value.ToString() + " Profile.as_DIMStart:" + Profile.as_DIMStart.ToString());      
            }

            // Each of these assignments raises TextChanged or ValueChanged and so runs
            // rewrite_graph. The stepping handlers are attached further down, so the profile
            // values are not stepped or clamped here.
            this.powerOnLevel.Text = Profile.as_levnom.ToString();
            this.dimLevel1.Text = Profile.as_lev1.ToString();
            this.dimLevel2.Text = Profile.as_lev2.ToString();
            this.dimLevel3.Text = Profile.as_lev3.ToString();
            this.dimLevel4.Text = Profile.as_lev4.ToString();
            // Durations are stored as minutes and held as a clock time on today's date; for
            // example, 150 gives 02:30.
            this.dimDuration1.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur1);
            this.dimDuration2.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur2);
            this.dimDuration3.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur3);

            // A profile with one of these OT_ID values gets levels 50/50/50/100 and three 2-hour
            // steps under these conditions: it did not come from a file or the driver, it is not
            // marked Modified, and either the driver changed or the astro configuration did not.
            List<int> special_models = new List<int>();
            special_models.Add(2050);
            special_models.Add(2051);
            special_models.Add(2100);
            special_models.Add(2101);
            Console.WriteLine("special case");
            if (special_models.IndexOf(Profile.OT_ID) != -1 && Profile.FileName == null && Profile.read_from_driver == false)
            {
                if (driver_changed || astro_config_change == false)
                {
                    if (Profile.Modified == false)
                    {
                        this.dimLevel1.Text = "50";
                        this.dimLevel2.Text = "50";
                        this.dimLevel3.Text = "50";
                        this.dimLevel4.Text = "100";
                        this.dimDuration1.Value = DateTime.Today.AddHours(2);
                        this.dimDuration2.Value = DateTime.Today.AddHours(2);
                        this.dimDuration3.Value = DateTime.Today.AddHours(2);
                    }
                }
            }

            // X values are fractions of a day counted from today's midnight, so 0.5833 is 14:00
            // and 1.5 is 12:00 tomorrow. Y is a percentage from 0 to 100.
            this.chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            this.chart1.ChartAreas[0].AxisX.Minimum = 0.5833333333333334;
            this.chart1.ChartAreas[0].AxisX.Maximum = 1.5;
            this.chart1.ChartAreas[0].AxisY.Minimum = 0;
            this.chart1.ChartAreas[0].AxisY.Maximum = 100;

            // Series1 to Series5 are the five level areas and are kept out of the legend, so only
            // the four location marker series appear there.
            this.chart1.Series["Series1"].IsVisibleInLegend = false;
            this.chart1.Series["Series2"].IsVisibleInLegend = false;
            this.chart1.Series["Series3"].IsVisibleInLegend = false;
            this.chart1.Series["Series4"].IsVisibleInLegend = false;
            this.chart1.Series["Series5"].IsVisibleInLegend = false;

            // Alpha 220 of 255 leaves each area slightly see-through where series overlap.
            Color orange = Color.FromArgb(220, 0xff, 0x80, 0x0);
            this.chart1.Series["Series1"].Color = orange;
            this.chart1.Series["Series2"].Color = orange;
            this.chart1.Series["Series3"].Color = orange;
            this.chart1.Series["Series4"].Color = orange;
            this.chart1.Series["Series5"].Color = orange;

            Color purple1 = Color.FromArgb(220, 116, 89, 253);
            Color purple2 = Color.FromArgb(220, 72, 36, 254);
            Color purple3 = Color.FromArgb(220, 34, 0, 206);
            Color purple4 = Color.FromArgb(220, 25, 0, 150);

            this.chart1.Series["StartTimeMin"].Color = purple1;
            this.chart1.Series["StartTimeMax"].Color = purple2;
            this.chart1.Series["EndTimeMin"].Color = purple3;
            this.chart1.Series["EndTimeMax"].Color = purple4;

            this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.FromArgb(220, 223, 223, 223);
            this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.FromArgb(220, 223, 223, 223);

            // Axis labels show the X day fraction as HH:mm and the Y value with a percent sign.
            this.chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Format = "HH:mm";
            this.chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Format = "{#'%'}";
            // Starting points only; apply_area_1 clears Series1 before it draws.
            this.chart1.Series["Series1"].Points.AddXY(DateTime.Today.AddHours(15), 0.1);
            this.chart1.Series["Series1"].Points.AddXY(1.375, 0.1);


            // One NumberBox is linked to all five level boxes. Its Min is MinDimLimit and its Max
            // is 100, the same range that rewrite_graph checks.
            this.numBox = new NumberBox
            {
                Min = MinDimLimit,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 3
            };
            numBox.LinkToTextBox(this.powerOnLevel);
            numBox.LinkToTextBox(this.dimLevel1);
            numBox.LinkToTextBox(this.dimLevel2);
            numBox.LinkToTextBox(this.dimLevel3);
            numBox.LinkToTextBox(this.dimLevel4);

            this.dimStartTime.CustomFormat = "HH:mm";
            this.dimStartTime.Format = DateTimePickerFormat.Custom;
            this.dimStartTime.ShowUpDown = true;
            this.dimDuration1.CustomFormat = "HH:mm";
            this.dimDuration1.Format = DateTimePickerFormat.Custom;
            this.dimDuration1.ShowUpDown = true;
            this.dimDuration2.CustomFormat = "HH:mm";
            this.dimDuration2.Format = DateTimePickerFormat.Custom;
            this.dimDuration2.ShowUpDown = true;
            this.dimDuration3.CustomFormat = "HH:mm";
            this.dimDuration3.Format = DateTimePickerFormat.Custom;
            this.dimDuration3.ShowUpDown = true;
            // The wheel handler is on the form. It turns each wheel notch into an Up or Down
            // keystroke for the focused control.
            this.MouseWheel += dateTimePicker1_MouseWheel;
            // These are attached after the designer's rewrite_graph. For each change, the chart is
            // therefore redrawn with the raw value first, and again for any corrected value the
            // handler assigns.
            this.dimStartTime.ValueChanged += dimStartTime_ValueChanged;
            this.dimDuration1.ValueChanged += dimDuration1_ValueChanged;
            this.dimDuration2.ValueChanged += dimDuration2_ValueChanged;
            this.dimDuration3.ValueChanged += dimDuration3_ValueChanged;
            // Seeds the previous values from what was just loaded, so the first user step is
            // measured against them.
            mPrevDateStart = dimStartTime.Value;
            mPrevDateDuration1 = dimDuration1.Value;
            mPrevDateDuration2 = dimDuration2.Value;
            mPrevDateDuration3 = dimDuration3.Value;

            ApplyStringLanguage();
            // Called twice. In the first call, selecting "Boston, MA" can raise location_change,
            // which moves the start to that location's minimum. In the second call the location
            // is already selected, so no location_change runs, and its default start-time
            // assignment is the one that remains.
            if(this.driver_changed == true && Profile.FileName == null)
            {
                reset_default_func();
                reset_default_func();
            }

        }

        /// <summary>
        /// Replaces the designer's fixed texts with StringRes strings.
        /// </summary>
        private void ApplyStringLanguage()
        {
            this.Text = StringRes. Config_Astro_Dim;
            this.label4.Text = StringRes.Power_On_Level;
            this.label5.Text = StringRes.Dim_Start_Time;
            this.label1.Text = StringRes.Dim_Level;
            this.label2.Text = StringRes.Dim_Duration;
            this.eaes_label.Text = StringRes.Estimated_annul_Energy_Savings;
            this.label9.Text = StringRes.Form_Dim_long_Str;
        }
        /// <summary>
        /// Steps a new start time onto the grid, keeping the date right across midnight, and then
        /// keeps it between min_allowed_start_time and 06:00 tomorrow. Corrected values are
        /// assigned while mBusy is set, so the handler does not re-enter itself, though
        /// rewrite_graph runs for each assignment.
        /// </summary>
        private void dimStartTime_ValueChanged(object sender, EventArgs e)
        {
            Console.WriteLine("dimStartTime_ValueChanged");
            Console.WriteLine(Profile.as_DIMStart.ToString());
            // A value set by location_change is accepted unchanged and becomes the new previous
            // value.
            if (location_changed == true)
            {
                Console.WriteLine("dim start triggered by location change");
                location_changed = false;
                mPrevDateStart = dimStartTime.Value;
                return;
            }
            else if (!mBusy)
            {
             
                mBusy = true;
                DateTime curDate = dimStartTime.Value;
                double temp;
                Console.WriteLine("dimStartTime:" + dimStartTime.Value.ToString());
                // (Minute*60) % 300 is zero only when the minute is a multiple of 5. If 18:00 is
                // stepped up to 18:01, it becomes previous + 1 minute. If 18:00 is stepped down,
                // the picker wraps to 18:59 in the same hour, and the 0→59 test sends it to
                // previous − 1 minute, which is 17:59.
                if ((curDate.Minute * 60) % 300 != 0)
                {
                    TimeSpan diff = curDate - mPrevDateStart;
                    if (diff.Ticks < 0 || (mPrevDateStart.Minute == 0 && curDate.Minute == 59))
                    {
                        this.dimStartTime.Value = mPrevDateStart.AddMinutes(-1);
                        mPrevDateStart = this.dimStartTime.Value;
                        Console.WriteLine("Setting dimStartTime (4):" + this.dimStartTime.Value.ToString());
                    }
                    else
                    {
                        this.dimStartTime.Value = mPrevDateStart.AddMinutes(1);
                        Console.WriteLine("Setting dimStartTime (5):" + this.dimStartTime.Value.ToString());
                    }
                }
                else if (mPrevDateStart.Minute == 59 && curDate.Minute == 0)
                {
                    this.dimStartTime.Value = mPrevDateStart.AddMinutes(1);
                    Console.WriteLine("Setting dimStartTime (6):" + this.dimStartTime.Value.ToString());
                }
                else if (mPrevDateStart.Hour == 23 && curDate.Hour == 0)
                {
                    this.dimStartTime.Value = mPrevDateStart.AddHours(1);
                    Console.WriteLine("Setting dimStartTime (7):" + this.dimStartTime.Value.ToString());
                }
                else if (mPrevDateStart.Hour == 0 && curDate.Hour == 23)
                {
                    this.dimStartTime.Value = mPrevDateStart.AddHours(-1);
                    Console.WriteLine("Setting dimStartTime (8):" + this.dimStartTime.Value.ToString());
                }
                DateTime comp_curDate = dimStartTime.Value;
                // Decimal hours from today's midnight, like min_allowed_start_time. For example,
                // 18:30 becomes 18.5 and 01:00 on the next day becomes 25.
                temp = (comp_curDate - DateTime.Today).TotalHours;
                Console.WriteLine(temp.ToString() + " = " + comp_curDate.ToString());
                // A start at or before the minimum, including any earlier time today, is set to
                // the minimum itself.
                if (temp <= min_allowed_start_time )
                {
                    // For example, 18.5 gives today at 18:30.
                    this.dimStartTime.Value = DateTime.Today.AddHours(min_allowed_start_time);
                    Console.WriteLine("Setting dimStartTime (9):" + this.dimStartTime.Value.ToString());
                }
                
                else if (this.dimStartTime.Value.Day == DateTime.Today.AddDays(1).Day && this.dimStartTime.Value.Hour > 6)
                {
                    // A time on tomorrow's date later than 06:00 shows a message box and is set
                    // back to 06:00 tomorrow.
                    MessageBox.Show("case 2");
                    this.dimStartTime.Value = DateTime.Today.AddDays(1).AddHours(6);
                    Console.WriteLine("Setting dimStartTime (10):" + this.dimStartTime.Value.ToString());
                }
                else
                {
                    // Only a value that needed no clamping becomes the previous value; after a
                    // clamp, the previous value is left as it was.
                    mPrevDateStart = dimStartTime.Value;
                }
                mBusy = false;
               
            }
        }
        /// <summary>
        /// Uses the same stepping as the start-time handler, then keeps the duration between 00:00
        /// and 08:00 today. The two range corrections run outside the mBusy guard, so each of their
        /// assignments re-enters this handler.
        /// </summary>
        private void dimDuration1_ValueChanged(object sender, EventArgs e)
        {
            if (!mBusy)
            {
                mBusy = true;
                DateTime curDate = dimDuration1.Value;
                if ((curDate.Minute * 60) % 300 != 0)
                {
                    TimeSpan diff = curDate - mPrevDateDuration1;
                    if (diff.Ticks < 0 || (mPrevDateDuration1.Minute == 0 && curDate.Minute == 59))
                    {
                        dimDuration1.Value = mPrevDateDuration1.AddMinutes(-1);
                    }
                    else
                    {
                        dimDuration1.Value = mPrevDateDuration1.AddMinutes(1);
                    }
                }
                else if (mPrevDateDuration1.Minute == 59 && curDate.Minute == 0)
                {
                    dimDuration1.Value = mPrevDateDuration1.AddMinutes(1);
                }
                else if (mPrevDateDuration1.Hour == 23 && curDate.Hour == 0)
                {
                    dimDuration1.Value = mPrevDateDuration1.AddHours(1);
                }
                else if (mPrevDateDuration1.Hour == 0 && curDate.Hour == 23)
                {
                    dimDuration1.Value = mPrevDateDuration1.AddHours(-1);
                }
                mBusy = false;
            }
            // A step down from 00:00 goes through the 0→23 branch and lands on yesterday at 23:00,
            // so it is reset to 00:00 today.
            DateTime comp_curDate = dimDuration1.Value;
            if (comp_curDate.Date < DateTime.Today)
            {
                dimDuration1.Value = DateTime.Today;
            }
            else
            {
                mPrevDateDuration1 = dimDuration1.Value;
            }
            // Tested on the value read before the reset. Anything past 08:00, such as 08:05,
            // becomes 08:00 today.
            if (comp_curDate.Hour > 8 || (comp_curDate.Hour == 8 && comp_curDate.Minute > 0))
            {
                dimDuration1.Value = DateTime.Today.AddHours(8);
            }
        }
        /// <summary>
        /// Same logic as dimDuration1_ValueChanged, applied to the second dim step.
        /// </summary>
        private void dimDuration2_ValueChanged(object sender, EventArgs e)
        {
            if (!mBusy)
            {
                mBusy = true;
                DateTime curDate = dimDuration2.Value;
                if ((curDate.Minute * 60) % 300 != 0)
                {
                    TimeSpan diff = curDate - mPrevDateDuration2;
                    if (diff.Ticks < 0 || (mPrevDateDuration2.Minute == 0 && curDate.Minute == 59))
                    {
                        dimDuration2.Value = mPrevDateDuration2.AddMinutes(-1);
                    }
                    else
                    {
                        dimDuration2.Value = mPrevDateDuration2.AddMinutes(1);
                    }
                }
                else if (mPrevDateDuration2.Minute == 59 && curDate.Minute == 0)
                {
                    dimDuration2.Value = mPrevDateDuration2.AddMinutes(1);
                }
                else if (mPrevDateDuration2.Hour == 23 && curDate.Hour == 0)
                {
                    dimDuration2.Value = mPrevDateDuration2.AddHours(1);
                }
                else if (mPrevDateDuration2.Hour == 0 && curDate.Hour == 23)
                {
                    dimDuration2.Value = mPrevDateDuration2.AddHours(-1);
                }
                mBusy = false;
            }
            DateTime comp_curDate = dimDuration2.Value;
            if (comp_curDate.Date < DateTime.Today)
            {
                dimDuration2.Value = DateTime.Today;
            }
            else
            {
                mPrevDateDuration2 = dimDuration2.Value;
            }
            if (comp_curDate.Hour > 8 || (comp_curDate.Hour == 8 && comp_curDate.Minute > 0))
            {
                dimDuration2.Value = DateTime.Today.AddHours(8);
            }
        }
        /// <summary>
        /// Same logic as dimDuration1_ValueChanged, applied to the third dim step.
        /// </summary>
        private void dimDuration3_ValueChanged(object sender, EventArgs e)
        {
            if (!mBusy)
            {
                mBusy = true;
                DateTime curDate = dimDuration3.Value;
                if ((curDate.Minute * 60) % 300 != 0)
                {
                    TimeSpan diff = curDate - mPrevDateDuration3;
                    if (diff.Ticks < 0 || (mPrevDateDuration3.Minute == 0 && curDate.Minute == 59))
                    {
                        dimDuration3.Value = mPrevDateDuration3.AddMinutes(-1);
                    }
                    else
                    {
                        dimDuration3.Value = mPrevDateDuration3.AddMinutes(1);
                    }
                }
                else if (mPrevDateDuration3.Minute == 59 && curDate.Minute == 0)
                {
                    dimDuration3.Value = mPrevDateDuration3.AddMinutes(1);
                }
                else if (mPrevDateDuration3.Hour == 23 && curDate.Hour == 0)
                {
                    dimDuration3.Value = mPrevDateDuration3.AddHours(1);
                }
                else if (mPrevDateDuration3.Hour == 0 && curDate.Hour == 23)
                {
                    dimDuration3.Value = mPrevDateDuration3.AddHours(-1);
                }
                mBusy = false;
            }

            DateTime comp_curDate = dimDuration3.Value;
            if (comp_curDate.Date < DateTime.Today)
            {
                dimDuration3.Value = DateTime.Today;
            }
            else
            {
                mPrevDateDuration3 = dimDuration3.Value;
            }
            if (comp_curDate.Hour > 8 || (comp_curDate.Hour == 8 && comp_curDate.Minute > 0))
            {
                dimDuration3.Value = DateTime.Today.AddHours(8);
            }
        }
        /// <summary>
        /// SendKeys goes to whichever control has focus, so a focused picker moves one unit up or
        /// down for each notch.
        /// </summary>
        private void dateTimePicker1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                SendKeys.Send("{UP}");
            }
            else
            {
                SendKeys.Send("{DOWN}");
            }
        }
        /// <summary>
        /// Redraws all five areas without the checks that rewrite_graph makes first, so
        /// Convert.ToInt32 throws on any non-numeric level text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            apply_area_1();
            apply_area_2();
            apply_area_3();
            apply_area_4();
            apply_area_5();
        }
        private void rewrite_graph(object sender, EventArgs e)
        {
            int i;
            try
            {
                // Redraws only when all four dim levels and the power-on level parse and lie in
                // MinDimLimit..100. A
                // partly typed or empty box just leaves the chart as it was. Convert.ToInt32
                // throws FormatException or OverflowException on bad text, and the catch swallows
                // it.
                i = Convert.ToInt32(this.dimLevel1.Text);
                if (i < MinDimLimit || i > 100)
                {
                    return;
                }
                i = Convert.ToInt32(this.dimLevel2.Text);
                if (i < MinDimLimit || i > 100)
                {
                    return;
                }
                i = Convert.ToInt32(this.dimLevel3.Text);
                if (i < MinDimLimit || i > 100)
                {
                    return;
                }
                i = Convert.ToInt32(this.dimLevel4.Text);
                if (i < MinDimLimit || i > 100)
                {
                    return;
                }
                i = Convert.ToInt32(this.powerOnLevel.Text);
                if (i < MinDimLimit || i > 100)
                {
                    return;
                }
            }
            catch
            {
                return;
            }


            // apply_area_5 also runs calc_savings, which reads every level and time, so it comes
            // after the other areas.
            apply_area_1();
            apply_area_2();
            apply_area_3();
            apply_area_4();
            apply_area_5();
        }
        /// <summary>
        /// Draws the power-on area as a rectangle of height powerOnLevel, from
        /// min_allowed_start_time to the dim start. Like every area, it is four points: (x1,0),
        /// (x1,level), (x2,level), (x2,0). A time becomes hours/24 + minutes/1440, plus 1.0 when
        /// the hour is below 13. A minimum of 17.0 and a start at 18:30 give x from 0.7083 to
        /// 0.7708, and a start at 01:00 gives 1/24 + 1 = 1.0417.
        /// </summary>
        public void apply_area_1()
        {
            // area1 min value, max value
            int lev1 = Convert.ToInt32(this.powerOnLevel.Text);
            double v1 = this.min_allowed_start_time;
            int v2 = 0;
            int h1 = this.dimStartTime.Value.Hour;
            int m1 = this.dimStartTime.Value.Minute;
            if ((double)h1 + ((double)m1 / 60) >= 30)
            {
                h1 = 30;
                m1 = 0;
            }

            double temp1 = 0;
            if (v1 < 13)
                temp1 = 1.0;

            double temp2 = 0;
            if (h1 < 13)
                temp2 = 1.0;


            // calc x1.
            double x1_value1 = (v1 / 24.0) + ((double)v2 / 24.0 / 60.0) + temp1;
            // calc y1
            int y1_min = 0;
            // calc x2
            double x2_value1 = (v1 / 24.0) + ((double)v2 / 24.0 / 60.0) + temp1;
            // calc y2;
            int y1_max = lev1;
            // calc x3;
            double x3_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp2;
            // calc y3;
            int y2_min = lev1;
            // calc x4;
            double x4_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp2;
            // calc y4;
            int y2_max = 0;

            this.chart1.Series["Series1"].Points.Clear();

            this.chart1.Series["Series1"].Points.AddXY(x1_value1, y1_min);
            this.chart1.Series["Series1"].Points.AddXY(x2_value1, y1_max);
            this.chart1.Series["Series1"].Points.AddXY(x3_value1, y2_min);
            this.chart1.Series["Series1"].Points.AddXY(x4_value1, y2_max);
        }
        /// <summary>
        /// Draws the first dim step, of height dimLevel1, from the start to start + dimDuration1. A
        /// start on tomorrow's date adds 24 to the hour count, so 01:00 tomorrow is hour 25 and x =
        /// 25/24 = 1.0417, the same place the +1.0 rule gives. Hours and minutes are summed
        /// separately; 90 summed minutes still add 90/1440 = 0.0625. Any point at or past hour 30
        /// (06:00 tomorrow, x = 1.25) is cut to 30.
        /// </summary>
        public void apply_area_2()
        {
            int lev1 = Convert.ToInt32(this.dimLevel1.Text);
            int day_fix = 0;

            // area2 min value, max value
            // calc x1
            int h1 = 0;
            int m1 = 0;
            int h2 = 0;
            int m2 = 0;
            double temp3 = 0;
            double temp4 = 0;
            int x1_min = 0;
            double x1_value1 = 0;
            int x2_min = 0;
            double x2_value1 = 0;
            int x3_min = 0;
            double x3_value1 = 0;
            int x4_min = 0;
            double x4_value1 = 0;
            if (this.dimStartTime.Value.Date > DateTime.Today)
            {
                day_fix = 24;
            }
            h1 = this.dimStartTime.Value.Hour + day_fix;
            m1 = this.dimStartTime.Value.Minute;
            if (h1 + ((double)m1 / 60) >= 30)
            {
                h1 = 30;
                m1 = 0;
            }

            // calc x2
            h2 = this.dimStartTime.Value.Hour + this.dimDuration1.Value.Hour + day_fix;
            m2 = this.dimStartTime.Value.Minute + this.dimDuration1.Value.Minute;
            if (h2 + ((double)m2 / 60) >= 30)
            {
                h2 = 30;
                m2 = 0;
            }


            temp3 = 0;
            if (h1 < 13)
                temp3 = 1.0;

            temp4 = 0;
            if (h2 < 13)
                temp4 = 1.0;


            x1_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;

            // calc y1
            x1_min = 0;
            // calc x2
            x2_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;
            // calc y2;
            x2_min = lev1;
            // calc x3;
            x3_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y3;
            x3_min = lev1;
            // calc x4
            x4_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y4
            x4_min = 0;

            this.chart1.Series["Series2"].Points.Clear();
            this.chart1.Series["Series2"].Points.AddXY(x1_value1, x1_min);
            this.chart1.Series["Series2"].Points.AddXY(x2_value1, x2_min);
            this.chart1.Series["Series2"].Points.AddXY(x3_value1, x3_min);
            this.chart1.Series["Series2"].Points.AddXY(x4_value1, x4_min);
        }
        /// <summary>
        /// Draws the second dim step, of height dimLevel2, from start + duration 1 to start +
        /// durations 1 and 2, with the same day_fix, 30-hour cap and +1.0 rule as apply_area_2. For
        /// a start at 22:00 today with durations of 2h and 1h30, x runs from 24/24 = 1.0 to 25/24 +
        /// 30/1440 = 1.0625.
        /// </summary>
        public void apply_area_3()
        {
            int lev1 = Convert.ToInt32(this.dimLevel2.Text);
            int day_fix = 0;

            // area3 min value, max value
            // calc x1
            int h1 = 0;
            int m1 = 0;
            int h2 = 0;
            int m2 = 0;
            double temp3 = 0;
            double temp4 = 0;
            int x1_min = 0;
            double x1_value1 = 0;
            int x2_min = 0;
            double x2_value1 = 0;
            int x3_min = 0;
            double x3_value1 = 0;
            int x4_min = 0;
            double x4_value1 = 0;
            if (this.dimStartTime.Value.Date > DateTime.Today)
            {
                day_fix = 24;
            }
            h1 = this.dimStartTime.Value.Hour + this.dimDuration1.Value.Hour + day_fix;
            m1 = this.dimStartTime.Value.Minute + this.dimDuration1.Value.Minute;
            if (h1 + ((double)m1 / 60) >= 30)
            {
                h1 = 30;
                m1 = 0;
            }
            



            // calc x2
            h2 = this.dimStartTime.Value.Hour + this.dimDuration1.Value.Hour + this.dimDuration2.Value.Hour + day_fix;
            m2 = this.dimStartTime.Value.Minute + this.dimDuration1.Value.Minute + this.dimDuration2.Value.Minute;
            if (h2 + ((double)m2 / 60) >= 30)
            {
                h2 = 30;
                m2 = 0;
            }

            temp3 = 0;
            if (h1 < 13)
                temp3 = 1.0;

            temp4 = 0;
            if (h2 < 13)
                temp4 = 1.0;


            x1_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;

            // calc y1
            x1_min = 0;
            // calc x2
            x2_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;
            // calc y2;
            x2_min = lev1;
            // calc x3;
            x3_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y3;
            x3_min = lev1;
            // calc x4
            x4_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y4
            x4_min = 0;

            this.chart1.Series["Series3"].Points.Clear();
            this.chart1.Series["Series3"].Points.AddXY(x1_value1, x1_min);
            this.chart1.Series["Series3"].Points.AddXY(x2_value1, x2_min);
            this.chart1.Series["Series3"].Points.AddXY(x3_value1, x3_min);
            this.chart1.Series["Series3"].Points.AddXY(x4_value1, x4_min);
        }
        /// <summary>
        /// Draws the third dim step, of height dimLevel3, from the end of duration 2 to the end of
        /// duration 3. When both ends pass 06:00 tomorrow, the caps put them both at x = 1.25 and
        /// the step has no width.
        /// </summary>
        public void apply_area_4()
        {
            int lev1 = Convert.ToInt32(this.dimLevel3.Text);
            int day_fix = 0;

            // area4 min value, max value
            // calc x1
            int h1 = 0;
            int m1 = 0;
            int h2 = 0;
            int m2 = 0;
            double temp3 = 0;
            double temp4 = 0;
            int x1_min = 0;
            double x1_value1 = 0;
            int x2_min = 0;
            double x2_value1 = 0;
            int x3_min = 0;
            double x3_value1 = 0;
            int x4_min = 0;
            double x4_value1 = 0;
            if (this.dimStartTime.Value.Date > DateTime.Today)
            {
                day_fix = 24;
            }
            h1 = this.dimStartTime.Value.Hour + this.dimDuration1.Value.Hour + this.dimDuration2.Value.Hour + day_fix;
            m1 = this.dimStartTime.Value.Minute + this.dimDuration1.Value.Minute + this.dimDuration2.Value.Minute;
            if (h1 + ((double)m1 / 60) >= 30)
            {
                h1 = 30;
                m1 = 0;
            }

            // calc x2
            h2 = this.dimStartTime.Value.Hour + this.dimDuration1.Value.Hour + this.dimDuration2.Value.Hour + this.dimDuration3.Value.Hour + day_fix;
            m2 = this.dimStartTime.Value.Minute + this.dimDuration1.Value.Minute + this.dimDuration2.Value.Minute + this.dimDuration3.Value.Minute;
            if (h2 + ((double)m2 / 60) >= 30)
            {
                h2 = 30;
                m2 = 0;
            }

            temp3 = 0;
            if (h1 < 13)
                temp3 = 1.0;

            temp4 = 0;
            if (h2 < 13)
                temp4 = 1.0;


            x1_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;

            // calc y1
            x1_min = 0;
            // calc x2
            x2_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;
            // calc y2;
            x2_min = lev1;
            // calc x3;
            x3_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y3;
            x3_min = lev1;
            // calc x4
            x4_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y4
            x4_min = 0;

            this.chart1.Series["Series4"].Points.Clear();
            this.chart1.Series["Series4"].Points.AddXY(x1_value1, x1_min);
            this.chart1.Series["Series4"].Points.AddXY(x2_value1, x2_min);
            this.chart1.Series["Series4"].Points.AddXY(x3_value1, x3_min);
            this.chart1.Series["Series4"].Points.AddXY(x4_value1, x4_min);
        }
        /// <summary>
        /// Draws the final level, of height dimLevel4, from the end of the third step to
        /// powerOffMax. The right-hand points are finally set to powerOffMax, the location's latest
        /// power-off value, which is 0.0 until a location is chosen. The method ends with
        /// calc_savings, so every full redraw refreshes the savings figure.
        /// </summary>
        public void apply_area_5()
        {

            int lev1 = Convert.ToInt32(this.dimLevel4.Text);
            int day_fix = 0;

            // area5 min value, max value
            // calc x1
            int h1 = 0;
            int m1 = 0;
            int h2 = 0;
            int m2 = 0;
            double temp3 = 0;
            double temp4 = 0;
            int x1_min = 0;
            double x1_value1 = 0;
            int x2_min = 0;
            double x2_value1 = 0;
            int x3_min = 0;
            double x3_value1 = 0;
            int x4_min = 0;
            double x4_value1 = 0;
            if (this.dimStartTime.Value.Date > DateTime.Today)
            {
                day_fix = 24;
            }
            h1 = this.dimStartTime.Value.Hour + this.dimDuration1.Value.Hour + this.dimDuration2.Value.Hour + this.dimDuration3.Value.Hour + day_fix;
            m1 = this.dimStartTime.Value.Minute + this.dimDuration1.Value.Minute + this.dimDuration2.Value.Minute + this.dimDuration3.Value.Minute;
            
            if (h1 + ((double)m1 / 60) >= 30)
            {
                h1 = 30;
                m1 = 0;
            }

   
            h2 = 6;
            m2 = 0;
            if (h1 + ((double)m1 / 60) >= 30)
            {
                h2 = 30;
                m2 = 0;
            }

            temp3 = 0;
            if (h1 < 13)
                temp3 = 1.0;

            temp4 = 0;
            if (h2 < 13)
                temp4 = 1.0;

            
            x1_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;

            // calc y1
            x1_min = 0;
            // calc x2
            x2_value1 = ((double)h1 / 24.0) + ((double)m1 / 24.0 / 60.0) + temp3;
            // calc y2;
            x2_min = lev1;
            // calc x3;
            x3_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y3;
            x3_min = lev1;
            // calc x4
            x4_value1 = ((double)h2 / 24.0) + ((double)m2 / 24.0 / 60.0) + temp4;
            // calc y4
            x4_min = 0;


            x3_value1 = x4_value1 = powerOffMax;

            this.chart1.Series["Series5"].Points.Clear();
            this.chart1.Series["Series5"].Points.AddXY(x1_value1, x1_min);
            this.chart1.Series["Series5"].Points.AddXY(x2_value1, x2_min);
            this.chart1.Series["Series5"].Points.AddXY(x3_value1, x3_min);
            this.chart1.Series["Series5"].Points.AddXY(x4_value1, x4_min);
            calc_savings();
        }
        /// <summary>
        /// True when the text parses as an Int32; the range is not checked.
        /// </summary>
        private bool validate_percent(TextBox textbox)
        {
            int t1 = 0;
            return Int32.TryParse(textbox.Text, out t1);
        }
        /// <summary>
        /// True when both boxes hold times that pass validate_time and the first comes before the
        /// second on an evening-to-morning scale, where hours below 13 move to the next day. 22:00
        /// (0.9167) followed by 02:00 (1.0833) passes; 02:00 followed by 22:00 fails, and so do two
        /// equal times.
        /// </summary>
        private bool validate_time_set(TextBox textbox1, TextBox textbox2)
        {
            if (validate_time(textbox1) == false ||
                validate_time(textbox2) == false)
            {
                return false;
            }
            int hour1 = 0;
            int min1 = 0;
            int hour2 = 0;
            int min2 = 0;
            string str_temp = textbox1.Text;
            string[] str_split = str_temp.Split(':');
            hour1 = Convert.ToInt32(str_split[0]);
            min1 = Convert.ToInt32(str_split[1]);

            str_temp = textbox2.Text;
            str_split = str_temp.Split(':');
            hour2 = Convert.ToInt32(str_split[0]);
            min2 = Convert.ToInt32(str_split[1]);

            double fix1 = 0.0;
            if (hour1 < 13 || hour1 > 23)
                fix1 = 1.0;

            double fix2 = 0.0;
            if (hour2 < 13 || hour2 > 23)
                fix2 = 1.0;

            double hr_val1 = ((double)hour1 / 24.0) + ((double)min1 / 24.0 / 60.0) + fix1;
            double hr_val2 = ((double)hour2 / 24.0) + ((double)min2 / 24.0 / 60.0) + fix2;

            if (hr_val1 >= hr_val2)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Accepts text of the form H:M when both parts parse as Int32, the minute is 0 to 60 and
        /// the hour is 0–9 or 13–23, so hours 10 to 12 are rejected.
        /// </summary>
        private bool validate_time(TextBox textbox)
        {
            bool result = false;
            int hour = 0;
            int min = 0;
            string[] str_split = textbox.Text.Split(':');
            if (str_split.Length != 2)
                return false;

            int test_case = 0;
            result = Int32.TryParse(str_split[0], out test_case);
            if (result == false)
                return false;

            result = Int32.TryParse(str_split[1], out test_case);
            if (result == false)
                return false;

            hour = Convert.ToInt32(str_split[0]);
            min = Convert.ToInt32(str_split[1]);

            if (min < 0 || min > 60)
                return false;

            int[] test_values = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23 };
            if (Array.IndexOf(test_values, hour) == -1)
                return false;

            return true;
        }
        /// <summary>
        /// A parameterless overload with an empty body; the chart is redrawn by the (sender, e)
        /// handler above.
        /// </summary>
        private void rewrite_graph()
        {
        }
        /// <summary>
        /// Adds the start's clock hours and minutes and all three durations to today's midnight,
        /// and shows a message box when the total passes 06:00 tomorrow. For example, 22:00 plus
        /// three 3-hour steps ends at 07:00 tomorrow and shows it.
        /// </summary>
        private void get_n()
        {
            DateTime endOfDay = DateTime.Today.AddHours(dimDuration1.Value.Hour)
                            .AddHours(dimDuration2.Value.Hour)
                            .AddHours(dimDuration3.Value.Hour)
                            .AddHours(dimStartTime.Value.Hour)
                            .AddMinutes(dimDuration1.Value.Minute)
                            .AddMinutes(dimDuration2.Value.Minute)
                            .AddMinutes(dimDuration3.Value.Minute)
                            .AddMinutes(dimStartTime.Value.Minute);

            if (endOfDay > DateTime.Today.AddDays(1).AddHours(6))
            {
                MessageBox.Show("STOP");
            }
        }
        /// <summary>
        /// Rebuilds the list from each location's Name entry. It selects as_Location unless the
        /// list is empty or the profile was read from the driver; in those cases it selects "----"
        /// and shows "---- %" as the savings. A change of selection raises location_change.
        /// </summary>
        public void fill_locations(string as_Location)
        {
            this.comboBoxLocations.Items.Clear();
            foreach (Dictionary<string, string> dt in location_list_obj.locations_dicts)
            {
                this.comboBoxLocations.Items.Add(dt["Name"]);
            }
            if(this.comboBoxLocations.Items.Count> 0 && Profile.read_from_driver == false)
            {
                this.comboBoxLocations.SelectedItem = as_Location;
            }
            else
            {
                this.comboBoxLocations.SelectedItem = "----";
                textBox1.Text = "---- %";
                Console.WriteLine("read_from_driver mode");
            }
        }
        /// <summary>
        /// Applies the selected location: it sets min_allowed_start_time and the dim start from the
        /// earliest power-on value, sets powerOffMax to the latest power-off value, redraws the
        /// last area and moves the four marker bars. Location values are day fractions, used
        /// directly as X and multiplied by 24 to give hours.
        /// </summary>
        private void location_change(object sender, EventArgs e)
        {
            Console.WriteLine("location_change");
            string str_text = comboBoxLocations.SelectedItem.ToString();
            // The "++++" entry uses no location data. It clears the markers, sets the minimum and
            // the start to 16:00 and powerOffMax to 20.0, and redraws only the last area.
            if (str_text == "++++")
            {
                Console.WriteLine("SHOULD NEVER GET HERE");
                this.chart1.Series["StartTimeMin"].Points.Clear();
                this.chart1.Series["StartTimeMax"].Points.Clear();
                this.chart1.Series["EndTimeMin"].Points.Clear();
                this.chart1.Series["EndTimeMax"].Points.Clear();
                if (Profile.as_DIMStart < 0)
                {
                    dimStartTime.Value = DateTime.Today.AddHours(18).AddMinutes(360 + Profile.as_DIMStart);
                    min_allowed_start_time = 16.0;
                }
                else
                {
                    dimStartTime.Value = DateTime.Today.AddDays(1).AddMinutes(Profile.as_DIMStart);
                    min_allowed_start_time = 16.0;
                }
                powerOffMax = 20.0;
                dimStartTime.Value = DateTime.Today.AddHours(min_allowed_start_time).AddMinutes(0);
                Console.WriteLine("dimStartTime.Value: " + dimStartTime.Value.ToString());
                apply_area_5();
                return;
            }
            double start_min = location_list_obj.location_details[str_text].get_power_on_min();
            double start_max = location_list_obj.location_details[str_text].get_power_on_max();
            double end_min = location_list_obj.location_details[str_text].get_power_off_min();
            double end_max = location_list_obj.location_details[str_text].get_power_off_max();
            // For example, a start_min of 0.7 gives 16.8 hours, and AddHours(16.8) below sets the
            // start to 16:48 today.
            min_allowed_start_time = start_min * 24;
            Console.WriteLine("min_allowed_start_time: " + min_allowed_start_time.ToString());
            // The flag is set around the start-time assignment, so the ValueChanged it raises skips
            // snapping and clamping and only records mPrevDateStart; the user's next edit is
            // snapped and clamped as usual.
            location_changed = true;
            dimStartTime.Value = DateTime.Today.AddHours(min_allowed_start_time).AddMinutes(0);
            location_changed = false;
            Console.WriteLine("dimStartTime.Value: (3) " + dimStartTime.Value.ToString());
            powerOffMax = end_max;
            // Redraws the last area again, because its right edge depends on powerOffMax, which
            // was updated only after the start-time assignment (if it changed the value) had
            // redrawn the chart through rewrite_graph.
            apply_area_5();
            // ten minutes as a fraction of a day
            double minute_use = (1.0 / 24.0) / 60.0 * 10.0;

            // Each marker is four points that alternate between t and t + 10 minutes at heights 0
            // and 100, drawing a thin full-height mark at that time.
            this.chart1.Series["StartTimeMin"].Points.Clear();
            this.chart1.Series["StartTimeMin"].Points.AddXY(start_min, 0);
            this.chart1.Series["StartTimeMin"].Points.AddXY(start_min + minute_use, 100);
            this.chart1.Series["StartTimeMin"].Points.AddXY(start_min, 100);
            this.chart1.Series["StartTimeMin"].Points.AddXY(start_min + minute_use, 0);

            this.chart1.Series["StartTimeMax"].Points.Clear();
            this.chart1.Series["StartTimeMax"].Points.AddXY(start_max, 0);
            this.chart1.Series["StartTimeMax"].Points.AddXY(start_max + minute_use, 100);
            this.chart1.Series["StartTimeMax"].Points.AddXY(start_max, 100);
            this.chart1.Series["StartTimeMax"].Points.AddXY(start_max + minute_use, 0);

            this.chart1.Series["EndTimeMin"].Points.Clear();
            this.chart1.Series["EndTimeMin"].Points.AddXY(end_min, 0);
            this.chart1.Series["EndTimeMin"].Points.AddXY(end_min + minute_use, 100);
            this.chart1.Series["EndTimeMin"].Points.AddXY(end_min, 100);
            this.chart1.Series["EndTimeMin"].Points.AddXY(end_min + minute_use, 0);

            this.chart1.Series["EndTimeMax"].Points.Clear();
            this.chart1.Series["EndTimeMax"].Points.AddXY(end_max, 0);
            this.chart1.Series["EndTimeMax"].Points.AddXY(end_max + minute_use, 100);
            this.chart1.Series["EndTimeMax"].Points.AddXY(end_max, 100);
            this.chart1.Series["EndTimeMax"].Points.AddXY(end_max + minute_use, 0);
        }
        /// <summary>
        /// Estimates yearly savings from the location's daily lists, where day i's night runs from
        /// start_list[i] to end_list[i] and a day fraction times 24 gives hours. For each night,
        /// full power-on runs from the power-on time to the dim start, the three steps last their
        /// durations, and the final level lasts until power-off. The level-weighted hours of all
        /// nights, divided by their total hours, give the average power; the saving is 1 minus
        /// that, rounded to 4 decimals, as a percentage.
        /// </summary>
        private void calc_savings()
        {

            // With no selection, or the "----" entry, the previous savings text is left in place.
            if (comboBoxLocations.SelectedIndex == -1 || comboBoxLocations.SelectedItem.ToString() == "----")
                return;


            string str_text = comboBoxLocations.SelectedItem.ToString();

            List<double> start_list = location_list_obj.location_details[str_text].get_power_on_list();
            List <double> end_list = location_list_obj.location_details[str_text].get_power_off_list();

            double sum_hours = 0;
            double sum_total = 0;
            int level_t1 = Convert.ToInt32(this.powerOnLevel.Text);
            int level_t2 = Convert.ToInt32(this.dimLevel1.Text);
            int level_t3 = Convert.ToInt32(this.dimLevel2.Text);
            int level_t4 = Convert.ToInt32(this.dimLevel3.Text);
            int level_t5 = Convert.ToInt32(this.dimLevel4.Text);
            double temp1, temp2;
            int mhour;
            int mmin;

            // end_list is read with the same index i, so it needs at least as many entries as
            // start_list.
            for (int i = 0; i < start_list.Count; i++)
            {
                temp1 = (start_list[i] * 24);
                // at t0
                mhour = this.dimStartTime.Value.Hour;
                mmin = this.dimStartTime.Value.Minute;
                temp2 = ((double)mhour + (((double)mmin) / 60));
                // The start's clock hours minus the night's power-on hours; a power-on later than
                // the start gives a negative value, which counts as 0.
                double t0_hours = temp2 - temp1;
                if (t0_hours < 0)
                    t0_hours = 0.0;
                mhour = this.dimDuration1.Value.Hour;
                mmin = this.dimDuration1.Value.Minute;
                double t1_hours = ((double)mhour + (((double)mmin) / 60));
                mhour = this.dimDuration2.Value.Hour;
                mmin = this.dimDuration2.Value.Minute;
                double t2_hours = ((double)mhour + (((double)mmin) / 60));
                mhour = this.dimDuration3.Value.Hour;
                mmin = this.dimDuration3.Value.Minute;
                double t3_hours = ((double)mhour + (((double)mmin) / 60));
                // at t4
                mhour = this.dimStartTime.Value.Hour;
                mmin = this.dimStartTime.Value.Minute;
                temp2 = ((double)mhour + (((double)mmin) / 60));
                mhour = this.dimDuration1.Value.Hour;
                mmin = this.dimDuration1.Value.Minute;
                temp2 += ((double)mhour + (((double)mmin) / 60));
                mhour = this.dimDuration2.Value.Hour;
                mmin = this.dimDuration2.Value.Minute;
                temp2 += ((double)mhour + (((double)mmin) / 60));
                mhour = this.dimDuration3.Value.Hour;
                mmin = this.dimDuration3.Value.Minute;
                temp2 += ((double)mhour + (((double)mmin) / 60));
                double t4_hour = temp2;
                temp2 = (end_list[i] * 24);

                // Hours at the final level are the power-off hours minus t4_hour, which is the
                // start plus all three durations.
                double t5_hours = temp2 - t4_hour;
                double hours_fix = ((level_t1 / 100.0) * t0_hours) +
                    ((level_t2 / 100.0) * t1_hours) +
                    ((level_t3 / 100.0) * t2_hours) + 
                    ((level_t4 / 100.0) * t3_hours) +
                    ((level_t5 / 100.0) * t5_hours);
                sum_hours = sum_hours + hours_fix;
                sum_total = sum_total + (end_list[i] - start_list[i]);
            }
            // Take one night from 18:00 (0.75) to 06:00 (1.25), a start at 20:00, three 2-hour
            // steps at 50%, and 100% before and after. The weighted hours are 2 + 3 + 4 = 9 of 12,
            // the average is 0.75, and the text shows "25 %".
            double comp_agv = sum_hours / (sum_total * 24);
            double comp_percent = Math.Round((1-comp_agv),4) * 100;


            this.textBox1.Text = (comp_percent).ToString() + " %";
        }
        /// <summary>
        /// Loads the defaults of a new OTConfigProfile, keeping this profile's OT_ID, applies the
        /// constructor's special-model values for the four listed OT_IDs, and then selects "Boston,
        /// MA". Every assignment raises the change handlers, so the start is stepped and clamped
        /// and the chart is redrawn along the way.
        /// </summary>
        private void reset_default_func()
        {
            Console.WriteLine("reset default");
            OTConfigProfile default_profile = new OTConfigProfile();
            default_profile.OT_ID = Profile.OT_ID;

            // A negative default counts minutes before midnight: 18:00 plus 360 minutes is
            // midnight, so -120 gives 22:00 today. A value of zero or more counts minutes after
            // tomorrow's midnight.
            if (default_profile.as_DIMStart < 0)
            {
                dimStartTime.Value = DateTime.Today.AddHours(18).AddMinutes(360 + default_profile.as_DIMStart);
                Console.WriteLine("setting dimStartTime (11):" + dimStartTime.Value.ToString());
            }
            else
            {
                dimStartTime.Value = DateTime.Today.AddDays(1).AddMinutes(default_profile.as_DIMStart);
                Console.WriteLine("setting dimStartTime (12):" + dimStartTime.Value.ToString());
            }
            this.powerOnLevel.Text = default_profile.as_levnom.ToString();
            this.dimLevel1.Text = default_profile.as_lev1.ToString();
            this.dimLevel2.Text = default_profile.as_lev2.ToString();
            this.dimLevel3.Text = default_profile.as_lev3.ToString();
            this.dimLevel4.Text = default_profile.as_lev4.ToString();
            this.dimDuration1.Value = DateTime.Today.AddMinutes(default_profile.as_DIMDur1);
            this.dimDuration2.Value = DateTime.Today.AddMinutes(default_profile.as_DIMDur2);
            this.dimDuration3.Value = DateTime.Today.AddMinutes(default_profile.as_DIMDur3);
            List<int> special_models = new List<int>();
            special_models.Add(2050);
            special_models.Add(2051);
            special_models.Add(2100);
            special_models.Add(2101);
            if (special_models.IndexOf(default_profile.OT_ID) != -1)
            {
                this.dimLevel1.Text = "50";
                this.dimLevel2.Text = "50";
                this.dimLevel3.Text = "50";
                this.dimLevel4.Text = "100";
                this.dimDuration1.Value = DateTime.Today.AddHours(2);
                this.dimDuration2.Value = DateTime.Today.AddHours(2);
                this.dimDuration3.Value = DateTime.Today.AddHours(2);
            }
            // This raises location_change only if the selection actually changes; it then moves
            // the start to that location's earliest power-on time and redraws the markers.
            this.comboBoxLocations.SelectedItem = "Boston, MA";
        }
        private void reset_default_Click(object sender, EventArgs e)
        {
            reset_default_func();
            return;
        }
        /// <summary>
        /// Each button records the choice before Close so that get_apply_status reports it; closing
        /// from the title bar leaves apply_settings false.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.apply_settings = false;
            Close();
        }
        private void OK_Click(object sender, EventArgs e)
        {
            this.apply_settings = true;
            Close();
        }
        public bool get_apply_status()
        {
            return this.apply_settings;
        }
        /// <summary>
        /// The level getters parse the box text with Convert.ToInt32, without the MinDimLimit..100
        /// check, and throw on non-numeric text.
        /// </summary>
        public int get_as_levnom()
        {
            return Convert.ToInt32(this.powerOnLevel.Text);
        }
        public int get_as_lev1()
        {
            return Convert.ToInt32(this.dimLevel1.Text);
        }
        public int get_as_lev2()
        {
            return Convert.ToInt32(this.dimLevel2.Text);
        }
        public int get_as_lev3()
        {
            return Convert.ToInt32(this.dimLevel3.Text);
        }
        public int get_as_lev4()
        {
            return Convert.ToInt32(this.dimLevel4.Text);
        }
        /// <summary>
        /// Reverses the constructor's encoding. A start on today's day number gives minus the
        /// minutes to midnight, so 22:30 gives -((23-22)*60 + 30) = -90; otherwise it gives minutes
        /// after midnight, so 01:00 tomorrow gives 60. Only the day of the month is compared.
        /// </summary>
        public int get_as_DIMStart()
        {
            if(DateTime.Today.Day == this.dimStartTime.Value.Day)
            {
                return ((23 - this.dimStartTime.Value.Hour) * 60 + (60 - this.dimStartTime.Value.Minute)) * -1;
            }
            else
            {
                return this.dimStartTime.Value.Hour * 60 + this.dimStartTime.Value.Minute;
            }
        }
        /// <summary>
        /// Duration in minutes from the picker's clock time; 02:30 gives 150, and the date part is
        /// ignored.
        /// </summary>
        public int get_as_DIMDur1()
        {
            return this.dimDuration1.Value.Hour * 60 + this.dimDuration1.Value.Minute;
        }
        public int get_as_DIMDur2()
        {
            return this.dimDuration2.Value.Hour * 60 + this.dimDuration2.Value.Minute;
        }
        public int get_as_DIMDur3()
        {
            return this.dimDuration3.Value.Hour * 60 + this.dimDuration3.Value.Minute;
        }
        public string get_as_Location()
        {
            // With no location selected (settings read from a driver) this is the no-location text "----".
            return this.comboBoxLocations.SelectedItem == null ? "----" : this.comboBoxLocations.SelectedItem.ToString();
        }

        /// <summary>
        /// Double-clicking the chart copies it to the clipboard through
        /// Utility.ChartCopyToClipboard.
        /// </summary>
        private void chart_dblclick(object sender, EventArgs e)
        {
            Utility.ChartCopyToClipboard(this.chart1);
        }
    }
}
