using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Edits the profile's luminaire information (LumiDIM), which ProgramOTFromProfile writes to
    /// the driver's Lumi registers. Each box is limited to what its register holds. OK writes the
    /// values back to MainForm.Profile and marks it modified; Cancel leaves the profile untouched.
    /// MainForm counts the information as configured once a distribution type, a week and a year
    /// are selected (isLumiDimConfigured).
    /// </summary>
    public partial class FormLumiDIMConfig : Form
    {
        /// <summary>
        /// Years of manufacture offered; the driver keeps the year as 0-99 after 2000.
        /// </summary>
        private const int FirstYear = 2000;
        private OTConfigProfile Profile;
        private NumberBox numBoxGTIN;
        private NumberBox numBoxID;
        private NumberBox numBoxWord;
        private NumberBox numBoxLightOutput;
        private NumberBox numBoxColorIndex;

        public FormLumiDIMConfig(MainForm owner, bool driverChanged)
        {
            InitializeComponent();
            this.Profile = owner.Profile;

            // With Max 0 a NumberBox checks the text as a whole number up to LongMax: the GTIN is
            // written as 6 bytes, the luminaire ID as 8.
            this.numBoxGTIN = new NumberBox { Min = 0, Max = 0, LongMax = 0xFFFFFFFFFFFFUL, MaxLength = 15 };
            this.numBoxID = new NumberBox { Min = 0, Max = 0, LongMax = ulong.MaxValue, MaxLength = 20 };
            // Power, voltages and colour temperature are 2-byte registers, the light output 3 bytes
            // and the colour index 1 byte.
            this.numBoxWord = new NumberBox { Min = 0, Max = 65535, Delta = 1, DeltaCtrl = 100, MaxLength = 5 };
            this.numBoxLightOutput = new NumberBox { Min = 0, Max = 16777215, Delta = 1, DeltaCtrl = 100, MaxLength = 8 };
            this.numBoxColorIndex = new NumberBox { Min = 0, Max = 255, Delta = 1, DeltaCtrl = 10, MaxLength = 3 };
            numBoxGTIN.LinkToTextBox(this.tboxGTIN);
            numBoxID.LinkToTextBox(this.tboxID);
            numBoxWord.LinkToTextBox(this.tboxInputPower);
            numBoxWord.LinkToTextBox(this.tboxMinDimPower);
            numBoxWord.LinkToTextBox(this.tboxMinVoltage);
            numBoxWord.LinkToTextBox(this.tboxMaxVoltage);
            numBoxWord.LinkToTextBox(this.tboxColorTemp);
            numBoxLightOutput.LinkToTextBox(this.tboxLightOutput);
            numBoxColorIndex.LinkToTextBox(this.tboxColorIndex);

            // Index 0 of each list is the "select" prompt, which stands for 0 (type, week) or -1
            // (year): not configured.
            this.cbboxDistType.Items.Add(StringRes.Select_Dist_Type);
            this.cbboxDistType.Items.AddRange(new object[] { "I", "II", "III", "IV", "V" });
            this.cbboxWeek.Items.Add(StringRes.Select_a_Week);
            for (int week = 1; week <= 53; week++)
                this.cbboxWeek.Items.Add(week.ToString());
            this.cbboxYear.Items.Add(StringRes.Select_a_Year);
            for (int year = 0; year <= 99; year++)
                this.cbboxYear.Items.Add((FirstYear + year).ToString());

            ShowValues(Profile);
            ApplyStringLanguage();
            // As in FormAstroDimConfig: a new model on a profile not loaded from a file starts
            // from the defaults.
            if (driverChanged && Profile.FileName == null)
            {
                ShowValues(new OTConfigProfile());
            }
        }

        private void ApplyStringLanguage()
        {
            this.Text = StringRes.Config_Lumi_Dim;
            this.grpLuminaire.Text = StringRes.Luminaire;
            this.lblGTIN.Text = StringRes.Lumi_GTIN;
            this.lblID.Text = StringRes.Lumi_ID;
            this.lblAdditional.Text = StringRes.Lumi_Additional;
            this.lblColor.Text = StringRes.Lumi_Color;
            this.lblDistType.Text = StringRes.Lumi_light_dist_type;
            this.lblDateManufacture.Text = StringRes.Lumi_date_manufacture;
            this.lblWeek.Text = StringRes.Week;
            this.lblYear.Text = StringRes.Year;
            this.lblInputPower.Text = StringRes.Lumi_nominal_input;
            this.lblMinDimPower.Text = StringRes.Lumi_power_at;
            this.lblMinVoltage.Text = StringRes.Lumi_min_AC_Vol;
            this.lblMaxVoltage.Text = StringRes.Lumi_max_AC_Vol;
            this.lblLightOutput.Text = StringRes.Lumi_nom_light_output;
            this.lblColorTemp.Text = StringRes.Lumi_color_temp;
            this.lblColorIndex.Text = StringRes.Lumi_Color_index;
            this.reset_default.Text = StringRes.Reset_to_Default;
            this.Cancel.Text = StringRes.Cancel;
            this.OK.Text = StringRes.OK;
        }

        /// <summary>
        /// Fills the controls from a profile. A type, week or year outside the lists (e.g. 255 from
        /// an unset driver) shows the prompt.
        /// </summary>
        private void ShowValues(OTConfigProfile p)
        {
            this.tboxGTIN.Text = p.Lumi_GTIN.ToString();
            this.tboxID.Text = p.Lumi_ID.ToString();
            this.tboxAdditional.Text = p.Lumi_Add_Info;
            this.tboxColor.Text = p.Lumi_Color;
            this.cbboxDistType.SelectedIndex = p.Lumi_Light_Dist_Type < cbboxDistType.Items.Count ? p.Lumi_Light_Dist_Type : 0;
            this.cbboxWeek.SelectedIndex = (p.Lumi_Week >= 0 && p.Lumi_Week < cbboxWeek.Items.Count) ? p.Lumi_Week : 0;
            this.cbboxYear.SelectedIndex = (p.Lumi_Year >= 0 && p.Lumi_Year + 1 < cbboxYear.Items.Count) ? p.Lumi_Year + 1 : 0;
            this.tboxInputPower.Text = p.Lumi_Input_Power.ToString();
            this.tboxMinDimPower.Text = p.Lumi_Min_Dim_Level.ToString();
            this.tboxMinVoltage.Text = p.Lumi_Min_Voltage.ToString();
            this.tboxMaxVoltage.Text = p.Lumi_Max_Voltage.ToString();
            this.tboxLightOutput.Text = p.Lumi_Nom_Light_Output.ToString();
            this.tboxColorTemp.Text = p.Lumi_Color_Temprature.ToString();
            this.tboxColorIndex.Text = p.Lumi_Color_Index.ToString();
        }

        private void reset_default_Click(object sender, EventArgs e)
        {
            ShowValues(new OTConfigProfile());
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (!ValidateChildren(ValidationConstraints.None))
                return;

            Profile.Lumi_GTIN = Convert.ToUInt64(this.tboxGTIN.Text);
            Profile.Lumi_ID = Convert.ToUInt64(this.tboxID.Text);
            Profile.Lumi_Add_Info = this.tboxAdditional.Text;
            Profile.Lumi_Color = this.tboxColor.Text;
            Profile.Lumi_Light_Dist_Type = (byte)this.cbboxDistType.SelectedIndex;
            Profile.Lumi_Week = this.cbboxWeek.SelectedIndex;
            Profile.Lumi_Year = this.cbboxYear.SelectedIndex - 1;
            Profile.Lumi_Input_Power = Convert.ToInt32(this.tboxInputPower.Text);
            Profile.Lumi_Min_Dim_Level = Convert.ToInt32(this.tboxMinDimPower.Text);
            Profile.Lumi_Min_Voltage = Convert.ToInt32(this.tboxMinVoltage.Text);
            Profile.Lumi_Max_Voltage = Convert.ToInt32(this.tboxMaxVoltage.Text);
            Profile.Lumi_Nom_Light_Output = Convert.ToInt32(this.tboxLightOutput.Text);
            Profile.Lumi_Color_Temprature = Convert.ToInt32(this.tboxColorTemp.Text);
            Profile.Lumi_Color_Index = Convert.ToInt32(this.tboxColorIndex.Text);
            Profile.Modified = true;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
