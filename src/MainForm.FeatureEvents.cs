/*
 * Event handlers for the main form that copy what the user enters in its controls into the shared
 * Profile, and set Profile.Modified only when a stored value actually changes (a few handlers set
 * it on every call). They check the input against limits from the selected device in OTSelected.
 * Dimming buttons open modal configuration dialogs and pass them the driver_changed flag, which is
 * then cleared, so the next dialog sees a driver change only once. The temperature-derating
 * handlers keep a start/end pair at least 5 degrees apart, then rebuild the spin-box ranges and
 * redraw the chart.
 */
using System;
using System.Linq;
using System.IO.Compression;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Serialization;
using MathNet.Numerics;
using System.Security.Cryptography;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Devices with sensor dimming open the sensor dialog, and only when the profile uses
        /// sensor dimming. Other devices open the astro dialog instead, and its values are copied
        /// back into the profile only after the dialog closes.
        /// </summary>
        private void btnAstroDimConfig_click(object sender, EventArgs e)
        {
            if (OTSelected.HasSensorDIM)
            {
                if (Profile.UseSensorDIM)
                {
                    FormSensorDIMConfig fsdc = new FormSensorDIMConfig(this, this. driver_changed);
                    // The flag's value has already been passed to the constructor, so clearing it
                    // here does not affect this dialog; later dialogs get false until a driver
                    // change sets it again.
                    driver_changed = false;
                    fsdc.ShowDialog();
                }
            }
            else
            {
                // The astro dialog is given the current profile, both change flags and the
                // device's minimum dimming limit, which it can use to bound the levels it offers.
                FormAstroDimConfig faoc = new FormAstroDimConfig(Profile, driver_changed, this.astro_config_change,OTSelected.MinDimmingLimit);

                faoc.ShowDialog();
                driver_changed = false;
                // Closing the dialog without applying leaves the profile and Modified untouched,
                // so cancelling discards every edit made in the dialog.
                if (faoc.get_apply_status())   
                {
                    Profile.as_levnom = faoc.get_as_levnom();
                    Profile.as_lev1 = faoc.get_as_lev1();
                    Profile.as_lev2 = faoc.get_as_lev2();
                    Profile.as_lev3 = faoc.get_as_lev3();
                    Profile.as_lev4 = faoc.get_as_lev4();
               
                    Profile.as_DIMStart = faoc.get_as_DIMStart();
                    Profile.as_DIMDur1 = faoc.get_as_DIMDur1();
                    Profile.as_DIMDur2 = faoc.get_as_DIMDur2();
                    Profile.as_DIMDur3 = faoc.get_as_DIMDur3();
                    Profile.as_Location = faoc.get_as_Location();
                    Profile.Modified = true;
                    // Once set, this flag is passed to every later astro dialog, telling it that
                    // an astro configuration has already been applied.
                    this.astro_config_change = true;
                }
            }
        }

        /// <summary>
        /// Keystrokes are rejected unless they are hex digits in either case or backspace, so
        /// typing can only build hex text. Text that arrives other than by typing is still checked
        /// by the Validating handler.
        /// </summary>
        private void textBoxCustomHex_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            char check = e.KeyChar;
            // Marking the key handled first means any character not matched below is dropped.
            e.Handled = true;
            if ((check >= '0' && check <= '9') ||
                (check >= 'A' && check <= 'F') ||
                (check >= 'a' && check <= 'f') ||
                (check == '\b'))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Accepts an empty box, which is stored as 0, or a hex value from 0 to 255; the
        /// short-address box is limited to 63. For example, "3F" is accepted there as 63, but "40"
        /// (64) is refused. A refused value shows an error tooltip for 3 seconds, and e.Cancel
        /// keeps focus in the box.
        /// </summary>
        private void textBoxCustomHex_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            // The text is selected up front so that, if validation fails, the user can type over
            // the bad value at once.
            textBox.SelectAll();
            int maxValue = 255;
            if (textBox.Name == textBoxCustomHexShortAddress.Name)
            {
                maxValue = 63;
            }
            // Check is a valid number between 0 and maxValue; an empty box is valid
            if (!(OTProgramTool.utils.GeneralUtils.HexCheck(textBox.Text) || textBox.Text == ""))
            {
                // The upper bound is shown in hex, giving "FF" for 255 or "3F" for 63.
                string strMessage = string.Format(StringRes.Tip_HexValueBetweenMinMax, 0, maxValue.ToString("X"));
                Point p = new Point(0, textBox.Height);

                //Set the ToolTip text.
                //In this application resources are used because the application is localized.
                tpError.ToolTipTitle = StringRes.Tip_InvalidValue;
                tpError.ToolTipIcon = ToolTipIcon.Error;
                tpError.Show(strMessage, textBox, p, 3000);
                // Cancelling the event keeps focus in the box until a valid value is entered.
                e.Cancel = true;
                return;
            }
            else if (textBox.Text != "" && Convert.ToInt32(textBox.Text, 16) > maxValue)
            {
                // This branch is reached only for well-formed hex that is too large for the box,
                // and it shows the same range message as the format error.
                string strMessage = string.Format(StringRes.Tip_HexValueBetweenMinMax, 0, maxValue.ToString("X"));
                Point p = new Point(0, textBox.Height);
                //Set the ToolTip text.
                tpError.ToolTipTitle = StringRes.Tip_InvalidValue;
                tpError.ToolTipIcon = ToolTipIcon.Error;
                tpError.Show(strMessage, textBox, p, 3000);
                e.Cancel = true;
                return;
            }

            int currentValue;
            // An empty box passes validation and is stored as 0, so clearing a field resets its
            // profile value.
            if (textBox.Text == "")
            {
                currentValue = 0;
            }
            else
            {
                currentValue = Int32.Parse(textBox.Text, NumberStyles.HexNumber);
            }
            // The sender is matched by control name, and the profile is written and marked
            // modified only if the value differs, so leaving an unchanged box does not mark the
            // profile as edited.
            if (textBox.Name == textBoxCustomHex1.Name && Profile.CustomHexValue1 != currentValue)
            {
                Profile.CustomHexValue1 = currentValue;
                Profile.Modified = true;
            }
            else if (textBox.Name == textBoxCustomHex2.Name && Profile.CustomHexValue2 != currentValue)
            {
                Profile.CustomHexValue2 = currentValue;
                Profile.Modified = true;
            }
            else if (textBox.Name == textBoxCustomHex3.Name && Profile.CustomHexValue3 != currentValue)
            {
                Profile.CustomHexValue3 = currentValue;
                Profile.Modified = true;
            }
            else if (textBox.Name == textBoxCustomHexShortAddress.Name && Profile.CustomHexValueShortAddress != currentValue)
            {
                Profile.CustomHexValueShortAddress = currentValue;
                Profile.Modified = true;
            }

            // On success the error tooltip is removed and focus may leave the box.
            tpError.Hide(textBox);
            e.Cancel = false;
        }

        /// <summary>
        /// The Vaux panel is shown only while the box is checked. If the selected device's
        /// VauxEnable is -1, that value is copied to the profile whatever the checkbox says, and
        /// Modified is not set; otherwise the profile stores 1 or 0.
        /// </summary>
        private void checkBox_enable_vaux_CheckedChanged(object sender, EventArgs e)
        {
            panelVaux.Visible = checkBox_enable_vaux.Checked;
            if (OTSelected.VauxEnable == -1)
            {
                Profile.VauxEnable = -1;
            }
            else
            {
                int value = checkBox_enable_vaux.Checked ? 1 : 0;
                if (Profile.VauxEnable != value)
                {
                    Profile.VauxEnable = value;
                    Profile.Modified = true;
                }
            }
        }

        /// <summary>
        /// The profile is updated on every edit, not only on leaving the box, so the emergency
        /// power shown follows each keystroke. An empty box returns early, keeping the previous
        /// EMCurrent.
        /// </summary>
        private void em_current_textBox_TextChanged(object sender, EventArgs e)
        {
            if (em_current_textBox.Text == "")
            {
                return;
            }
            Profile.EMCurrent = int.Parse(em_current_textBox.Text);
            calculate_em_power();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The total is recomputed from all four boxes before the profile is written, so the power
        /// display is refreshed even when this box is unchanged.
        /// </summary>
        private void tboxSetVoltageCh1_Validated(object sender, EventArgs e)
        {
            calculate_2ch_power();
            if (Int32.Parse(tboxSetVoltageCh1.Text) != Profile.SetVoltageCh1)
            {
                Profile.SetVoltageCh1 = Int32.Parse(tboxSetVoltageCh1.Text);
                Profile.Modified = true;
            }
        }

        private void tboxSetVoltageCh2_Validated(object sender, EventArgs e)
        {
            calculate_2ch_power();
            if (Int32.Parse(tboxSetVoltageCh2.Text) != Profile.SetVoltageCh2)
            {
                Profile.SetVoltageCh2 = Int32.Parse(tboxSetVoltageCh2.Text);
                Profile.Modified = true;
            }
        }

        /// <summary>
        /// The channel 1 current box is stored in Profile.SetCurrent, while channel 2 uses
        /// SetCurrent2.
        /// </summary>
        private void tboxSetCurrentCh1_Validated(object sender, EventArgs e)
        {
            calculate_2ch_power();
            if (Int32.Parse(tboxSetCurrentCh1.Text) != Profile.SetCurrent)
            {
                Profile.SetCurrent = Int32.Parse(tboxSetCurrentCh1.Text);
                Profile.Modified = true;
            }
        }

        private void tboxSetCurrentCh2_Validated(object sender, EventArgs e)
        {
            calculate_2ch_power();
            if (Int32.Parse(tboxSetCurrentCh2.Text) != Profile.SetCurrent2)
            {
                Profile.SetCurrent2 = Int32.Parse(tboxSetCurrentCh2.Text);
                Profile.Modified = true;
            }
        }

        /// <summary>
        /// Each channel's power is its current box value divided by 1000 times its voltage box
        /// value. For example, 700 and 36 give 25.2, and 350 and 24 give 8.4, for 33.6 W in total.
        /// A total above the device's TotalPow adds a warning line and turns the text red.
        /// </summary>
        private void calculate_2ch_power()
        {
            double power1 = (Int32.Parse(tboxSetCurrentCh1.Text) / 1000.0) * (Int32.Parse(tboxSetVoltageCh1.Text));
            double power2 = (Int32.Parse(tboxSetCurrentCh2.Text) / 1000.0) * (Int32.Parse(tboxSetVoltageCh2.Text));
            double power_total = power1 + power2;
            tboxTotalP.Clear();
            tboxTotalP.Text = StringRes.TotalOutputPower + ": " + power_total.ToString() + " W";
            if (power_total > OTSelected.TotalPow)
            {
                tboxTotalP.Text += Environment.NewLine + StringRes.Msg_TotalPowerExceeded;
                tboxTotalP.ForeColor = Color.Red;
            }
            else
            {
                // The colour is reset on every call so that the red warning clears once the total
                // falls back within the limit.
                tboxTotalP.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Forwards to the parameterless CLE_Validated overload, so several controls can share one
        /// handler.
        /// </summary>
        private void CLE_Validated(object sender, EventArgs e)
        {
            CLE_Validated();
        }

        /// <summary>
        /// Fills three six-slot arrays with the CCT, warm-white current and cool-white current
        /// boxes, so that index i refers to row i+1 of each column.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            CCT_CLE[0] = tboxCCT1;
            CCT_CLE[1] = tboxCCT2;
            CCT_CLE[2] = tboxCCT3;
            CCT_CLE[3] = tboxCCT4;
            CCT_CLE[4] = tboxCCT5;
            CCT_CLE[5] = tboxCCT6;

            CurrentWW_CLE[0] = tboxCurrentWW1;
            CurrentWW_CLE[1] = tboxCurrentWW2;
            CurrentWW_CLE[2] = tboxCurrentWW3;
            CurrentWW_CLE[3] = tboxCurrentWW4;
            CurrentWW_CLE[4] = tboxCurrentWW5;
            CurrentWW_CLE[5] = tboxCurrentWW6;

            CurrentCW_CLE[0] = tboxCurrentCW1;
            CurrentCW_CLE[1] = tboxCurrentCW2;
            CurrentCW_CLE[2] = tboxCurrentCW3;
            CurrentCW_CLE[3] = tboxCurrentCW4;
            CurrentCW_CLE[4] = tboxCurrentCW5;
            CurrentCW_CLE[5] = tboxCurrentCW6;

        }

        //060-4042
        private void checkBoxLumi_CheckedChanged(object sender, EventArgs e)
        {
            // One assignment sets both the profile flag and the configure button's Enabled state,
            // so the button is usable only while lumen dimming is on. Modified is set even if the
            // value did not change.
            Profile.UseLumiDIM = btnConfigLumiDIM.Enabled = checkBoxLumi.Checked;
            Profile.Modified = true;
        }

        /// <summary>
        /// The lumen-dimming dialog opens only on devices that support it, and it consumes the
        /// driver_changed flag the same way the sensor dialog does.
        /// </summary>
        private void btnConfigLumiDIM_Click(object sender, EventArgs e)
        {
            if (OTSelected.HasLumiDIM)
            {
                FormLumiDIMConfig fsdc = new FormLumiDIMConfig(this, this.driver_changed);
                driver_changed = false;
                fsdc.ShowDialog();
            }
        }

        private void EnableDEXAL_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is stored as 1 or 0 and the profile is marked modified on every change.
            Profile.DALIdefaultPower = (EnableDEXAL.Checked ? 1 : 0);
            Profile.Modified = true;
        }
        /// <summary>
        /// Updates one derating value from its box, then rebuilds the spin-box ranges and the
        /// chart. Start must be at least the device minimum and at most end minus 5. End must be at
        /// least start plus 5 and at most the device maximum. For example, with end at 90, start 86
        /// is refused and 85 is accepted. A refused value restores the previous text and returns
        /// before anything is rebuilt.
        /// </summary>
        private void InternalNTCDerateTextBox_Validated(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (sender != null)
            {
                double value = double.Parse(textBox.Text);
                if (textBox == tboxNTCResistanceStart && Profile.InternalNTCDerateStartT != value)
                {
                    if ((value <= Profile.InternalNTCDerateEndT - 5) && (value >= OTSelected.InternalNTCDerateMinT))
                    {
                        Profile.InternalNTCDerateStartT = value;
                        // The end spin box's minimum follows the new start plus 5, capped at its
                        // current maximum so that the range cannot invert.
                        numboxInternalNTCEndT.Min = Math.Min(Profile.InternalNTCDerateStartT + 5, numboxInternalNTCEndT.Max);
                        numboxInternalNTCEndT.Max = OTSelected.InternalNTCDerateMaxT;
                    }
                    else
                    {
                        tboxNTCResistanceStart.Text = Profile.InternalNTCDerateStartT.ToString();
                        MessageBox.Show("Expected < " + (Profile.InternalNTCDerateEndT - 5).ToString() + "°C (Temperature Derating End - 5°C)", "Temperature Derating Start");
                        return;
                    }
                }
                else if (textBox == tboxNTCResistanceEnd && Profile.InternalNTCDerateEndT != value)
                {
                    if (OTSelected.HasShortDeratingRange == true)
                    {
                        // For devices with a short derating range, the device maximum is lowered
                        // to 97 before the check. The change stays on OTSelected and so also
                        // bounds the later range rebuild.
                        OTSelected.InternalNTCDerateMaxT = 97;
                    }
                    if ((value >= Profile.InternalNTCDerateStartT + 5) && (value <= OTSelected.InternalNTCDerateMaxT))
                    {
                        Profile.InternalNTCDerateEndT = value;
                        numboxInternalNTCStartT.Min = OTSelected.InternalNTCDerateMinT;
                        numboxInternalNTCStartT.Max = Math.Max(Profile.InternalNTCDerateEndT - 5, numboxInternalNTCStartT.Min);
                    }
                    else
                    {
                        tboxNTCResistanceEnd.Text = Profile.InternalNTCDerateEndT.ToString();
                        MessageBox.Show("Expected > " + (Profile.InternalNTCDerateStartT + 5).ToString() + "°C (Temperature Derating Start + 5°C)" + " and < " +
                            OTSelected.InternalNTCDerateMaxT.ToString() + "°C", "Temperature Derating End");
                        return;
                    }
                }
                else if (textBox == tboxNTCDerateMinLevel && Profile.InternalNTCDerateMinLevel != value)
                {
                    // The minimum level is stored as an integer, so a fractional entry is
                    // truncated, for example 12.7 becomes 12.
                    Profile.InternalNTCDerateMinLevel = (int)value;
                }
                else
                {
                    // An unchanged value, or a box not handled here, returns without marking the
                    // profile or rebuilding the ranges and chart.
                    return;
                }
                Profile.Modified = true;
            }
            // With a null sender, execution comes straight here. Example: with a device range of
            // 40 to 100, start 70 and end 90, start is allowed 40 to 85 and end 75 to 100.
            numboxInternalNTCStartT.Min = OTSelected.InternalNTCDerateMinT;
            numboxInternalNTCStartT.Max = Math.Min(OTSelected.InternalNTCDerateMaxT - 5, Profile.InternalNTCDerateEndT - 5);
            numboxInternalNTCEndT.Min = Math.Max(OTSelected.InternalNTCDerateMinT + 5, Profile.InternalNTCDerateStartT + 5);
            numboxInternalNTCEndT.Max = OTSelected.InternalNTCDerateMaxT;
            UpdateNTCDerateChart();
        }

        private void rbtnUseInternalValues_CheckedChanged(object sender, EventArgs e)
        {
            // The internal panel follows this radio button, while the LED panel follows the LED
            // temperature checkbox instead.
            panelInternalDerate.Visible = rbtnUseInternalValues.Checked;
            panelLEDDerate.Visible = ckboxEnableLEDTemp.Checked;
            // Selecting LED NTC derating turns off internal derating and clears the LED set box,
            // and the LED boxes are refilled from the profile.
            if (rbtnUseLEDNTCValues.Checked)    // "Use LED NTC Values" Checked
            {
                ckboxLEDSET.Checked = false;
                Profile.LEDDerateEnabled = true;
                Profile.InternalNTCDerateEnabled = false;
                tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();
                tboxLEDDerateMinLevel.Text = Profile.LEDDerateMinLevel.ToString();
            }
            else
            {
                Profile.LEDDerateEnabled = false;
                Profile.InternalNTCDerateEnabled = true;
                tboxNTCResistanceStart.Text = Profile.InternalNTCDerateStartT.ToString();
                tboxNTCResistanceEnd.Text = Profile.InternalNTCDerateEndT.ToString();
                tboxNTCDerateMinLevel.Text = Profile.InternalNTCDerateMinLevel.ToString();
                // Each derating box is run through the validation handler so that the profile
                // follows the values just written; the last call rebuilds the spin-box ranges and
                // the chart, which the others skip when the values are unchanged.
                InternalNTCDerateTextBox_Validated(tboxNTCResistanceStart, null);
                InternalNTCDerateTextBox_Validated(tboxNTCResistanceEnd, null);
                InternalNTCDerateTextBox_Validated(tboxNTCDerateMinLevel, null);
                InternalNTCDerateTextBox_Validated(null, null);
            }
            // Switching the derating source always marks the profile as modified, even when the
            // same option is chosen again.
            Profile.Modified = true;
        }
    }
}
