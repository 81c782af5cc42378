using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Edits the profile's SensorDIM settings: the active (on) and inactive (off) levels, the fade,
    /// hold and switch-off times and the two option bits. OK writes them back to MainForm.Profile
    /// and marks it modified; Cancel leaves the profile untouched.
    /// </summary>
    public partial class FormSensorDIMConfig : Form
    {
        private MainForm formMain;
        private OTConfigProfile Profile;
        private NumberBox numBoxOnLevel;
        private NumberBox numBoxOffLevel;
        private NumberBox numBoxFadeTime;
        private NumberBox numBoxHoldTime;
        private NumberBox numBoxSwitchOffTime;

        public FormSensorDIMConfig(MainForm owner, bool driverChanged)
        {
            InitializeComponent();
            this.formMain = owner;
            this.Profile = owner.Profile;
            OTModel ot = owner.OTSelected;

            // Limits from OTConfigProfile's node comments; the on level may not go below the
            // model's dimming limit.
            this.numBoxOnLevel = new NumberBox { Min = Math.Max(1, ot.MinDimmingLimit), Max = 100, Delta = 1, DeltaCtrl = 10, MaxLength = 3 };
            this.numBoxOffLevel = new NumberBox { Min = 0, Max = 99, Delta = 1, DeltaCtrl = 10, MaxLength = 2 };
            this.numBoxFadeTime = new NumberBox { Min = 1, Max = 255, Delta = 1, DeltaCtrl = 10, MaxLength = 3 };
            // The hold time is shown in seconds; the profile keeps tens of seconds (1-255).
            this.numBoxHoldTime = new NumberBox { Min = 10, Max = 2550, Delta = 10, DeltaCtrl = 100, MaxLength = 4 };
            this.numBoxSwitchOffTime = new NumberBox { Min = 0, Max = 255, Delta = 1, DeltaCtrl = 10, MaxLength = 3 };
            numBoxOnLevel.LinkToTextBox(this.tboxOnLevel);
            numBoxOffLevel.LinkToTextBox(this.tboxOffLevel);
            numBoxFadeTime.LinkToTextBox(this.tboxActiveFadeTime);
            numBoxFadeTime.LinkToTextBox(this.tboxInactiveFadeTime);
            numBoxHoldTime.LinkToTextBox(this.tboxInactiveHoldTime);
            numBoxSwitchOffTime.LinkToTextBox(this.tboxSwitchOffTime);

            // An option the model gives no bit for cannot be programmed (ProgramOTFromProfile
            // shifts by that bit), so it stays off.
            this.ckboxReversePolarity.Enabled = ot.SensorDIMOptionBit_ReversePolarity >= 0;
            this.ckboxOutputOff.Enabled = ot.SensorDIMOptionBit_OutputOff >= 0;

            this.tboxOnLevel.Text = Profile.SensorOnDimLevel.ToString();
            this.tboxOffLevel.Text = Profile.SensorOffDimLevel.ToString();
            this.tboxActiveFadeTime.Text = Profile.SensorActiveFadeTime.ToString();
            this.tboxInactiveFadeTime.Text = Profile.SensorInactiveFadeTime.ToString();
            this.tboxInactiveHoldTime.Text = (Profile.SensorInactiveHoldTime * 10).ToString();
            this.tboxSwitchOffTime.Text = Profile.SensorSwitchOffTime.ToString();
            this.ckboxReversePolarity.Checked = Profile.UseSensorReversePolarity && ckboxReversePolarity.Enabled;
            this.ckboxOutputOff.Checked = Profile.UseSensorOutputOff && ckboxOutputOff.Enabled;
            this.tboxSwitchOffTime.Enabled = ckboxOutputOff.Checked;

            ApplyStringLanguage();
            // As in FormAstroDimConfig: a new model on a profile not loaded from a file starts
            // from that model's defaults.
            if (driverChanged && Profile.FileName == null)
            {
                reset_default_func();
            }
        }

        private void ApplyStringLanguage()
        {
            this.Text = StringRes.SensorDIM_configuration;
            this.grpOutputLevel.Text = StringRes.Output_Level_grp;
            this.lblLevel.Text = StringRes.Level;
            this.lblActive.Text = StringRes.Active;
            this.lblInactive.Text = StringRes.Inactive;
            this.grpOptions.Text = StringRes.Options_grp;
            this.ckboxReversePolarity.Text = StringRes.Reverse_plolarity;
            this.ckboxOutputOff.Text = StringRes.Output_OFF;
            this.grpTime.Text = StringRes.Time_grp;
            this.lblActiveFadeTime.Text = StringRes.Active_fade_time;
            this.lblInactiveFadeTime.Text = StringRes.Inactive_fade_time;
            this.lblInactiveHoldTime.Text = StringRes.Inactive_hold_time;
            this.lblSwitchOffTime.Text = StringRes.Switch_off_time_sec;
            this.reset_default.Text = StringRes.Reset_to_Default;
            this.Cancel.Text = StringRes.Cancel;
            this.OK.Text = StringRes.OK;
        }

        /// <summary>
        /// Fills the boxes with what InitProfile gives a new profile of the selected model; the
        /// options come from the model's UseSensorDIM* defaults.
        /// </summary>
        private void reset_default_func()
        {
            OTConfigProfile default_profile = new OTConfigProfile();
            default_profile.InitProfile(formMain.OTSelected);
            this.tboxOnLevel.Text = default_profile.SensorOnDimLevel.ToString();
            this.tboxOffLevel.Text = default_profile.SensorOffDimLevel.ToString();
            this.tboxActiveFadeTime.Text = default_profile.SensorActiveFadeTime.ToString();
            this.tboxInactiveFadeTime.Text = default_profile.SensorInactiveFadeTime.ToString();
            this.tboxInactiveHoldTime.Text = (default_profile.SensorInactiveHoldTime * 10).ToString();
            this.tboxSwitchOffTime.Text = default_profile.SensorSwitchOffTime.ToString();
            this.ckboxReversePolarity.Checked = formMain.OTSelected.UseSensorDIMReversePolarity && ckboxReversePolarity.Enabled;
            this.ckboxOutputOff.Checked = formMain.OTSelected.UseSensorDIMOutputOff && ckboxOutputOff.Enabled;
        }

        private void reset_default_Click(object sender, EventArgs e)
        {
            reset_default_func();
        }

        /// <summary>
        /// The switch-off time is programmed only with the output-off option.
        /// </summary>
        private void ckboxOutputOff_CheckedChanged(object sender, EventArgs e)
        {
            this.tboxSwitchOffTime.Enabled = ckboxOutputOff.Checked;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Every box, the disabled switch-off time too, must hold a value within its NumberBox
            // limits.
            if (!ValidateChildren(ValidationConstraints.None))
                return;

            Profile.SensorOnDimLevel = Convert.ToInt32(this.tboxOnLevel.Text);
            Profile.SensorOffDimLevel = Convert.ToInt32(this.tboxOffLevel.Text);
            Profile.SensorActiveFadeTime = Convert.ToInt32(this.tboxActiveFadeTime.Text);
            Profile.SensorInactiveFadeTime = Convert.ToInt32(this.tboxInactiveFadeTime.Text);
            Profile.SensorInactiveHoldTime = Convert.ToInt32(this.tboxInactiveHoldTime.Text) / 10;
            Profile.SensorSwitchOffTime = Convert.ToInt32(this.tboxSwitchOffTime.Text);
            Profile.UseSensorReversePolarity = this.ckboxReversePolarity.Checked;
            Profile.UseSensorOutputOff = this.ckboxOutputOff.Checked;
            Profile.Modified = true;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
