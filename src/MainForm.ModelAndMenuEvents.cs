/*
 * Reacts to choosing a driver model and to the set-current, dimming, thermal-derating and
 * custom-current controls, and also handles the Read, Auto Program, profile-file, settings and
 * language menu actions. Model selection is the hub. It stores the chosen entry in OTSelected and
 * reshapes visible panels and spin-box limits from that entry's capability flags. It then
 * re-initialises Profile from the entry and calls ApplyProfile so the controls show the fresh
 * defaults. The control handlers write user choices into the shared Profile object and set
 * Profile.Modified, which the save, read and auto-program paths check later. The profile-file
 * handlers first move focus to labelNAED, so the box being edited is validated before the profile
 * is read or written.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using OTProgramTool.Properties;
using System.Linq;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// A negative index means nothing is selected. OTSelected is cleared and both save items
        /// are disabled before returning, so none of the model-driven reshaping below runs.
        /// </summary>
        private void cbboxOTModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbboxOTModels.SelectedIndex < 0)
            {
                OTSelected = null;
                saveAsToolStripMenuItem.Enabled = false;
                saveProfileToolStripMenuItem.Enabled = false;
                return;
            }
            driver_changed = true;
            try
            {
                // Layout on the features table is suspended during the many visibility and limit
                // changes below. It is resumed in the finally block, so an exception part-way
                // still leaves the panel laying out again.
                utils.SuspendUpdate.Suspend(tableLayoutPanelFeatures);

                OTSelected = OTList.Items[cbboxOTModels.SelectedIndex];
                // A model whose ID is 0 hides the output-current group and keeps both save items
                // disabled, as with no selection. Any non-zero ID enables both.
                gboxOutputCurrent.Visible = (OTSelected.IDValue != 0);
                saveAsToolStripMenuItem.Enabled = (OTSelected.IDValue != 0);
                saveProfileToolStripMenuItem.Enabled = (OTSelected.IDValue != 0);
                Profile.OT_ID = OTSelected.IDValue;
                labelNAED.Text = OTSelected.NAED;
                tboxMinCurrent.Text = OTSelected.CurrentMin.ToString();
                tboxMaxCurrent.Text = OTSelected.CurrentMax.ToString();
                // Models whose family list contains "TW/2CH" get the two-channel panel. Both
                // channels' current and voltage boxes, the CCT box, and the warm and cool custom
                // current and voltage boxes take their limits from the model. The text fields
                // start at the minimums, and calculate_2ch_power then recomputes from those
                // starting values.
                if (OTSelected.Families.Contains("TW/2CH"))
                {
                    panelOutputCurrent.Visible = false;
                    panelOutputCurrentTW.Visible = true;
                    ckboxLEDSET.Visible = false;
                    numboxSetCurrentCh1.Max = OTSelected.CurrentMax;
                    numboxSetCurrentCh1.Min = OTSelected.CurrentMin;
                    numboxSetCurrentCh2.Max = OTSelected.CurrentMax;
                    numboxSetCurrentCh2.Min = OTSelected.CurrentMin;
                    numboxSetVoltageCh1.Max = OTSelected.VoltageMax;
                    numboxSetVoltageCh1.Min = OTSelected.VoltageMin;
                    numboxSetVoltageCh2.Max = OTSelected.VoltageMax;
                    numboxSetVoltageCh2.Min = OTSelected.VoltageMin;
                    numboxCCT.Min = OTSelected.CctMin;
                    numboxCCT.Max = OTSelected.CctMax;
                    numboxCurrentWW.Min = OTSelected.CustomLECurrentMin;
                    numboxCurrentWW.Max = OTSelected.CustomLECurrentMax;
                    numboxCurrentCW.Min = OTSelected.CustomLECurrentMin;
                    numboxCurrentCW.Max = OTSelected.CustomLECurrentMax;
                    numboxVoltageCLE_WW.Max = OTSelected.VoltageMax;
                    numboxVoltageCLE_WW.Min = OTSelected.VoltageMin;
                    numboxVoltageCLE_CW.Max = OTSelected.VoltageMax;
                    numboxVoltageCLE_CW.Min = OTSelected.VoltageMin;

                    tboxSetCurrentCh1.Text = OTSelected.CurrentMin.ToString();
                    tboxSetCurrentCh2.Text = OTSelected.CurrentMin.ToString();
                    tboxSetVoltageCh1.Text = OTSelected.VoltageMin.ToString();
                    tboxSetVoltageCh2.Text = OTSelected.VoltageMin.ToString();

                    calculate_2ch_power();
                }
                else
                {
                    // Single-channel models show the normal output panel. The custom set-current
                    // box takes the model's current range, and tunable white is unchecked.
                    panelOutputCurrent.Visible = true;
                    panelOutputCurrentTW.Visible = false;

                    numboxCustomSetCurrent.Max = OTSelected.CurrentMax;
                    numboxCustomSetCurrent.Min = OTSelected.CurrentMin;

                    ckboxTunableWhite.Checked = false;

                    // The LEDSET checkbox is shown unchecked only for models that support it.
                    // Otherwise it is hidden and the normal output panel stays visible.
                    if (OTSelected.HasLEDSET)
                    {
                        ckboxLEDSET.Visible = true;
                        ckboxLEDSET.Checked = false;
                    }
                    else
                    {
                        ckboxLEDSET.Visible = false;
                        panelOutputCurrent.Visible = true;
                    }
                }

                UpdateSetCurrentList();

                // The dimming group is shown when any of 0-10V, astro, sensor or DALI is present.
                // The enable checkbox below tests the same four flags and is also gated by
                // CanDisableAllDimming.
                gboxDimming.Visible = ((OTSelected.Has0_10VDimming)
                    || (OTSelected.HasAstroDIM)
                    || (OTSelected.HasSensorDIM)
                    || (OTSelected.HasDALI));

                rbtnUse0_10VDimming.Visible = OTSelected.Has0_10VDimming;
                // Sensor dimming is tested first. When a model has both sensor and astro flags,
                // only the sensor button shows and the shared config button is labelled for sensor
                // dimming. With neither flag, both buttons are hidden and the button text is left
                // unchanged.
                if (OTSelected.HasSensorDIM)
                {
                    rbtnUseAstroDim.Visible = false;
                    rbtnUseSensorDIM.Visible = true;
                    btnConfigAstroDIM.Text = StringRes.Config_Sensor_Dim;
                }
                else if (OTSelected.HasAstroDIM)
                {
                    rbtnUseAstroDim.Visible = true;
                    rbtnUseSensorDIM.Visible = false;
                    btnConfigAstroDIM.Text = StringRes.Config_Astro_Dim;
                }
                else
                {
                    rbtnUseAstroDim.Visible = false;
                    rbtnUseSensorDIM.Visible = false;
                }


                // This visibility is overwritten below by HasDEXAL, so only the later
                // assignment has effect.
                EnableDEXAL.Visible = (OTSelected.DALIdefaultPower > -1);
                rbtnUseDALI.Visible = OTSelected.HasDALI;

                ckboxEnableDimming.Enabled = ((OTSelected.Has0_10VDimming) || (OTSelected.HasAstroDIM) ||
                    (OTSelected.HasSensorDIM|| (OTSelected.HasDALI))) && OTSelected.CanDisableAllDimming;

                // The dimming-level and DALI-value boxes share the model's minimum dimming limit
                // as their lower bound.
                numboxDimMinLevel.Min = OTSelected.MinDimmingLimit;
                numBoxDALIValue.Min = OTSelected.MinDimmingLimit;

                // Default radio choices: astro is tested before sensor here, and 0-10V is then
                // checked as well whenever the model supports it.
                if (OTSelected.HasAstroDIM)
                    rbtnUseAstroDim.Checked = true;
                else if (OTSelected.HasSensorDIM)
                {
                    rbtnUseSensorDIM.Checked = true;
                }

                if (OTSelected.Has0_10VDimming)
                    rbtnUse0_10VDimming.Checked = true;

                EnableDEXAL.Visible = OTSelected.HasDEXAL;
                // DALI models get dimming switched on and the DALI radio selected. DEXAL is
                // checked only when DALIdefaultPower is 1. The curve radio follows
                // DALIdefaultType: 0 picks logarithmic, 1 picks linear, and any other value leaves
                // both radios as they were.
                if (OTSelected.HasDALI)
                {
                    
                    ckboxEnableDimming.Checked = true;
                    rbtnUseDALI.Checked = true;
                    EnableDEXAL.Checked = (OTSelected.DALIdefaultPower == 1);
                    if (OTSelected.DALIdefaultType == 0)
                    {
                        radioDaliLog.Checked = true;
                    }
                    else if (OTSelected.DALIdefaultType == 1)
                    {
                        radioDaliLinear.Checked = true;
                    }

                }

                gboxLEDTemp.Visible = OTSelected.HasNTCDerating;
                ckboxEnableLEDTemp.Enabled = OTSelected.HasNTCDerating;

                // These NTC limits are fixed rather than per model: LED resistance start 0-100,
                // end 1-100, minimum level 0-99; internal start 55-95, end 60-100, minimum level
                // 10-75.
                numboxNTCStartR.Min = 0;
                numboxNTCStartR.Max = 100;
                numboxNTCEndR.Min = 1;
                numboxNTCEndR.Max = 100;
                numboxNTCMinLevel.Min = 0;
                numboxNTCMinLevel.Max = 99;

                numboxInternalNTCStartT.Min = 55;
                numboxInternalNTCStartT.Max = 95;
                numboxInternalNTCEndT.Min = 60;
                numboxInternalNTCEndT.Max = 100;
                numboxInternalNTCMinLevel.Min = 10;
                numboxInternalNTCMinLevel.Max = 75;
                

                gboxVaux.Visible = (OTSelected.HasVaux);
                // Constant-lumen is shown either by its own flag or when CurrentAddress2 is any
                // value above -1.
                gboxConstLumen.Visible = (OTSelected.HasConstLumen
                                          || OTSelected.CurrentAddress2 > -1);
                gboxEndOfLife.Visible = OTSelected.HasEndOfLifeIndicator;

                // The first VauxVoltages.Length buttons get voltage labels. For example, a
                // three-voltage model labels buttons 0-2 and hides buttons 3 through
                // VauxMaxSelection. Models without Vaux leave the buttons alone, because the whole
                // group is hidden.
                if (OTSelected.HasVaux)
                {
                    for (int i = 0; i < OTSelected.VauxVoltages.Length; i++)
                    {
                        VauxButtons[i].Text = OTSelected.VauxVoltages[i].ToString() + "V";
                        VauxButtons[i].Visible = true;
                    }
                    for (int i = OTSelected.VauxVoltages.Length; i <= OTConfigProfile.VauxMaxSelection; i++)
                    {
                        VauxButtons[i].Visible = false;
                    }
                }

                // With a port open, the connected driver's status is read again so the main form's
                // status display is refreshed for the new model.
                if (comPort != null)
                {
                    UpdateMainFormStatus(comPort.CheckOTStatusThenStop(), false);
                }

                // FirmMinorVersion is set on both the model entry and the profile before
                // InitProfile runs. Only ID 0x1002 with "v2.0" in the combo text gets 4; every
                // other choice resets it to 0.
                if ((OTSelected.IDValue == 0x1002) && cbboxOTModels.Text.Contains("v2.0"))
                {
                    OTSelected.FirmMinorVersion = 4;
                    Profile.FirmMinorVersion = 4;
                }
                else
                {
                    OTSelected.FirmMinorVersion = 0;
                    Profile.FirmMinorVersion = 0;
                }

                // InitProfile rebuilds the profile defaults from the model and ApplyProfile pushes
                // them into the controls. astro_config_change is cleared only after that, so
                // whatever the apply step set is discarded.
                Profile.InitProfile(OTSelected);
                ApplyProfile();
                astro_config_change = false;
            }
            finally
            {
                utils.SuspendUpdate.Resume(tableLayoutPanelFeatures);
            }
        }

        /// <summary>
        /// With custom part numbers, the combo index maps straight into
        /// OTSelectedPartList.Currents, so the items must stay in that array's order. Otherwise the
        /// number is parsed from the item text, e.g. "700 mA" becomes "700" and then 700. Text that
        /// fails to parse leaves setCurrent at 0.
        /// </summary>
        private void cbboxSetCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbboxSetCurrent.SelectedIndex < 0)
                return;
            int setCurrent = 0;
            if (UsingCustomPartNumbers)
            {
                setCurrent = OTSelectedPartList.Currents[cbboxSetCurrent.SelectedIndex];
            }
            else
            {
                string set_current_str = cbboxSetCurrent.Text.Replace("mA", "").Trim();
                int setCurrentValue;
                if (int.TryParse(set_current_str, out setCurrentValue))
                    setCurrent = setCurrentValue;
            }

            // The custom box mirrors the chosen value only while custom entry is off, so a value
            // the user typed there is not overwritten.
            if (!ckboxCustomSetCurrent.Checked)
                tboxCustomSetCurrent.Text = setCurrent.ToString();

            // This runs on every selection, including re-selecting the same value. It always ends
            // with the profile marked modified, unlike the custom box, which compares against the
            // previous value.
            Profile.SetCurrent = setCurrent;
            SetCurrentChanged();

            Profile.Modified = true;
        }

        /// <summary>
        /// The dimming panel's visibility and Profile.DimmingEnabled both follow the checkbox. When
        /// enabling, a mode remembered in last_dimming_option wins. Otherwise the mode comes from
        /// the profile flags, in order 0-10V, astro, sensor, then DALI if the model has it.
        /// </summary>
        private void ckboxEnableDimming_CheckedChanged(object sender, EventArgs e)
        {
            Profile.DimmingEnabled = panelDimming.Visible = ckboxEnableDimming.Checked;
            if (Profile.DimmingEnabled)
            {

                if(last_dimming_option != DimOptions.None)
                {
                    switch (last_dimming_option)
                    {
                        case DimOptions.Zero2Ten:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = true;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                            // A HasDimToOff of -1 leaves the dim-to-off controls untouched. For
                            // any other value, only 0-10V enables the checkbox and shows the
                            // warning. Every other mode unchecks it, sets HasDimToOff to 0 and
                            // hides the warning.
                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = true;
                                ShowDimToOffWarning();
                            }
                            break;
                        case DimOptions.AstroDIM:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = true;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = false;
                                checkBox_dim_to_off.Checked = false;
                                Profile.HasDimToOff = 0;
                                HideDimToOffWarning();
                            }
                            break;
                        // The remembered DALI case clears the three mode flags and leaves
                        // rbtnUseDALI and DEXAL as they are.
                        case DimOptions.DALI:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = false;
                                checkBox_dim_to_off.Checked = false;
                                Profile.HasDimToOff = 0;
                                HideDimToOffWarning();
                            }
                            break;
                        case DimOptions.SensorDIM:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = true;
                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = false;
                                checkBox_dim_to_off.Checked = false;
                                Profile.HasDimToOff = 0;
                                HideDimToOffWarning();
                            }
                            break;
                    }
                }
                else
                {
                
                    // When none of these profile flags is set and the model lacks DALI, no mode is
                    // selected and the dim-to-off state stays as it was.
                    if (Profile.Use0_10VDimming)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = true;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = true;
                            ShowDimToOffWarning();
                        }
                    } 
                    else if (Profile.UseAstroDIM)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = true;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = false;
                            checkBox_dim_to_off.Checked = false;
                            HideDimToOffWarning();
                            Profile.HasDimToOff = 0;
                        }
                    }else if (Profile.UseSensorDIM) {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = true;
                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = false;
                            checkBox_dim_to_off.Checked = false;
                            HideDimToOffWarning();
                            Profile.HasDimToOff = 0;
                        }
                    }else if (OTSelected.HasDALI)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                        // Unlike the remembered-DALI case above, this path also checks DEXAL.
                        EnableDEXAL.Checked = true;
                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = false;
                            checkBox_dim_to_off.Checked = false;
                            HideDimToOffWarning();
                            Profile.HasDimToOff = 0;
                        }
                    }
                }
            }
            else
            {
                // Turning dimming off clears all three mode flags and, where dim-to-off exists,
                // disables it and resets it to 0. last_dimming_option is not changed here, so
                // re-enabling goes back to a remembered mode when one was set.
                rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                if (Profile.HasDimToOff != -1)
                {
                    checkBox_dim_to_off.Enabled = false;
                    checkBox_dim_to_off.Checked = false;
                    HideDimToOffWarning();
                    Profile.HasDimToOff = 0;
                }
            }

            Profile.Modified = true;
        }

        /// <summary>
        /// Turning LED temperature protection on selects the LED NTC source and runs the
        /// fixture-protection check. Turning it off hides the flash label. In both cases
        /// LEDDerateEnabled and the two panels end up true only when the box is checked and the LED
        /// NTC radio is selected.
        /// </summary>
        private void ckboxEnableLEDTemp_CheckedChanged(object sender, EventArgs e)
        {
            Console.WriteLine("Entering list_changed");
            if (ckboxEnableLEDTemp.Checked)
            {
                rbtnUseLEDNTCValues.Checked = true;
                CheckFixtureProtectionWarning();
                // Setting these flags early is not final; the line after this if recomputes them from both the
                // checkbox and the LED NTC radio button.
                Profile.LEDDerateEnabled = panelConfigThermalProtections.Visible = panelLEDDerate.Visible = true;
            }
            else
            {
                labelFlash.Visible = false;
            }
            Profile.LEDDerateEnabled = panelConfigThermalProtections.Visible = panelLEDDerate.Visible = ckboxEnableLEDTemp.Checked && rbtnUseLEDNTCValues.Checked;
            if (ckboxEnableLEDTemp.Checked)
            {
                // When enabled, LEDSET is cleared and the internal-derate panel is hidden. The
                // three LED derate boxes are then refilled from the stored profile values.
                ckboxLEDSET.Checked = false;
                panelInternalDerate.Visible = false;
                tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                tboxResistanceEnd.Text =   Profile.LEDDerateEndR.ToString();
                tboxLEDDerateMinLevel.Text = Profile.LEDDerateMinLevel.ToString();
                // Re-running validation on the refreshed boxes pushes the stored values back
                // through the same checks that the user's edits go through; the last call
                // rebuilds the spin-box ranges, which the others skip when nothing changed.
                NTCDerateTextBox_Validated(tboxResistanceStart, null);
                NTCDerateTextBox_Validated(tboxResistanceEnd, null);
                NTCDerateTextBox_Validated(tboxLEDDerateMinLevel, null);
                NTCDerateTextBox_Validated(null, null);
            }
            else if (rbtnUseInternalValues.Checked)
            {
                // This branch is reached only when the box is unchecked, so the && yields false.
                // InternalNTCDerateEnabled and the internal panel are turned off, and the internal
                // text boxes are still refilled from the profile.
                Profile.InternalNTCDerateEnabled = panelInternalDerate.Visible = ckboxEnableLEDTemp.Checked && rbtnUseInternalValues.Checked;
                tboxNTCResistanceStart.Text = Profile.InternalNTCDerateStartT.ToString();
                tboxNTCResistanceEnd.Text   = Profile.InternalNTCDerateEndT.ToString();
                tboxNTCDerateMinLevel.Text  = Profile.InternalNTCDerateMinLevel.ToString();
            }
            Profile.Modified = true;
        }

        private void ckboxCustomSetCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/Disable the user config..
            Settings.UseCustomSetCurrent = tboxCustomSetCurrent.Enabled = ckboxCustomSetCurrent.Checked;
            // Settings.UseCustomSetCurrent and the custom box follow the checkbox, and the combo
            // takes the opposite state. Moving to index 0 raises
            // cbboxSetCurrent_SelectedIndexChanged, which stores that current, when the index
            // actually changes. Index -1 is ignored by that handler, so Profile.SetCurrent keeps
            // its last value until the custom box is validated.
            cbboxSetCurrent.Enabled = !tboxCustomSetCurrent.Enabled;
            if (cbboxSetCurrent.Enabled)
            {
                cbboxSetCurrent.SelectedIndex = 0;
            }
            else
            {
                cbboxSetCurrent.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Runs after the custom box passes validation and loses focus, and expects its text to be
        /// an integer. SetCurrentChanged always runs, but Modified is set only when the value
        /// differs: 700 retyped as 700 leaves the profile unmodified.
        /// </summary>
        private void tboxCustomSetCurrent_Validated(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (tbox == null) return;
            int prevSetCurrent = Profile.SetCurrent;
            Profile.SetCurrent = int.Parse(tbox.Text);
            SetCurrentChanged();
            if (Profile.SetCurrent != prevSetCurrent)
                Profile.Modified = true;
        }

        private void btnBarcode_Click(object sender, EventArgs e)
        {
            //Read barcode
            formScanBarcode = new FormScanBarcode(this);
            formScanBarcode.ShowDialog();


        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Check the OT is connected and is the one selected.
            if (!ProductionMode)
            {
                if ((OTSelected.IDValue == 0) || (comPort.CheckOTStatusThenStop().Item1 != OTSelected.IDValue))
                    return;
            }
            else
            {
                // In production mode a loaded profile is required, and the connected ID must be in
                // the current model's compatible-ID list. That ID is written to Profile.OT_ID. The
                // combo then moves to the matching model when OTList has it, which re-runs the
                // model-selection handler.
                Tuple<int, int> otStatus = comPort.CheckOTStatusThenStop();
                int index = OTList.GetIndexFromID(otStatus.Item1);
                if (Profile.FileName == null)
                {
                    MessageBox.Show(StringRes.Msg_Auto_NoProfile, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (OTSelected.ProfileUpgrade.CompatibleIDList.Contains(otStatus.Item1))
                {
                    Profile.OT_ID = otStatus.Item1;
                }
                else
                {
                    MessageBox.Show(StringRes.Msg_Auto_ProfileMismatch, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (index >= 0 && Profile.OT_ID == otStatus.Item1)
                    cbboxOTModels.SelectedIndex = index;
            }
            // The firmware check applies in both modes. A mismatch stops before the cursor changes
            // or anything is read.
            if (!DriverFirmwareIsCompatible())
            {
                MessageBox.Show(StringRes.Msg_Auto_ProgramWrongVersion, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The wait cursor covers only the read itself. A failed read shows
            // read_ot_error_reason appended to the error message.
            this.Cursor = Cursors.WaitCursor;
            bool success = ReadProfileFromOT();
            this.Cursor = Cursors.Default;
            if (success)
            {
                MessageBox.Show(StringRes.Msg_DriverReadOkay, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A successful read marks the profile modified only when it is tied to a file; an
                // unnamed profile stays as it was.
                if (Profile.FileName != null)
                    Profile.Modified = true;
            }
            else
            {
                MessageBox.Show(StringRes.Msg_DriverReadError + " " + read_ot_error_reason, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAutoProgram_Click(object sender, EventArgs e)
        {
            // Check the OT is connected and is the one selected.
            if ((OTSelected.IDValue == 0) & !Settings.startBarcode)
                return;
            if (ProductionMode && Profile.Modified)
            {
                MessageBox.Show(StringRes.Msg_Auto_ProfileChanged, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (OTSelected.HasLumiDIM && Profile.UseLumiDIM && !isLumiDimConfigured())
            {
                MessageBox.Show(StringRes.MsgConfigLuminaireInfo, StringRes.String_ProgramName, MessageBoxButtons.OK);
                return;
            }

            // With PO interruption on, the PO dialog runs first and its stored values are echoed
            // to the console. If POInfo is empty afterwards, the handler returns before
            // IsAutoProgramming is set.
            if (OTProgramTool.Properties.Settings.Default.POInterruptionMode){
                var PO_Window = new Form_PO();
                PO_Window.ShowDialog();
                Console.WriteLine(Properties.Settings.Default.POInfo);
                Console.WriteLine(Properties.Settings.Default.FixtureInfo);
            }

            if (OTProgramTool.Properties.Settings.Default.POInfo == "" && OTProgramTool.Properties.Settings.Default.POInterruptionMode) return;
            IsAutoProgramming = true;
            DialogResult dr;
            using (formAutoProgram = new FormAutoProgram(this))
            {
                AutoProgSuccessCounter = 0;
                formAutoProgram.ShowCounters(true);
                formAutoProgram.SetCounterSuccess(0);
                // The dialog reopens while it closes with OK and the state is OTProgError. Each
                // round resets the failure counter and sets the state to NotConnected. The success
                // counter is zeroed once and carries across rounds.
                do
                {
                    formAutoProgram.ButtonText = StringRes.Cancel;
                    AutoProgErrorCounter = 0;
                    formAutoProgram.SetCounterFailure(0);
                    autoProgState = AutoProgState.NotConnected;
                    formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.Disconnected);
                    dr = formAutoProgram.ShowDialog();
                } while (((dr == DialogResult.OK) && (autoProgState == AutoProgState.OTProgError)));
            }
            // IsAutoProgramming is cleared once the loop ends, and the driver status is read once
            // more to refresh the main form.
            IsAutoProgramming = false;
            UpdateMainFormStatus(comPort.CheckOTStatusThenStop(), false);
        }

        private void newProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unless the save prompt is cancelled, the profile is reset from the current model,
            // detached from its file name and pushed into the controls.
            if (AskToSaveProfile() != DialogResult.Cancel)
            {
                Profile.InitProfile(OTSelected);
                Profile.FileFullName = null;
                ApplyProfile();
            }
        }

        private void openProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Focusing labelNAED makes the control being edited run its validation first. If
            // validation keeps focus there, nothing opens, except in production mode, which opens
            // the dialog regardless.
            var activeControl = this.ActiveControl;
            labelNAED.Focus();
            if (labelNAED.Focused || ProductionMode)
            {
                if (AskToSaveProfile() == DialogResult.Cancel)
                    return;
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = StringRes.Dialog_OpenProfile;
                    openFileDialog.Filter = "OT Profile files (*.otprofile)|*.otprofile|All files(*.*)|*.*";
                    openFileDialog.DefaultExt = "otprofile";
                    openFileDialog.CheckFileExists = true;
                    // The dialog starts in the last-used folder, or in DefaultUserFolderName when
                    // that setting is blank or whitespace. Cancelling returns focus to the control
                    // that had it.
                    openFileDialog.InitialDirectory = String.IsNullOrWhiteSpace(Settings.LastUsedFolderName) ?
                                                           DefaultUserFolderName : Settings.LastUsedFolderName;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        LoadProfile(openFileDialog.FileName);
                    }
                    else
                    {
                        activeControl.Select();
                    }
                }
            }
        }

        private void saveProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var activeControl = this.ActiveControl;
            labelNAED.Focus();
            if (labelNAED.Focused)
            {
                // Saving happens only when there are changes or no file yet. Focus goes back to
                // the previous control either way.
                if (Profile.Modified || (Profile.FileName == null))
                    SaveProfile();
                activeControl.Select();
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var activeControl = this.ActiveControl;
            labelNAED.Focus();
            if (labelNAED.Focused)
            {
                // Save As runs whether or not the profile has changes.
                SaveProfileAs();
                activeControl.Select();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            // The current settings are copied into the dialog. On OK they are copied back and
            // saved, and the model list is reloaded from Str_OTConfigFileName and refilled into
            // the combo. UpdateSetCurrentList runs right after UseCustomPartNumbers is stored,
            // before the remaining settings.
            using (FormSettings formSettings = new FormSettings(this))
            {
                formSettings.UseCustomPartNumbers = Settings.UseCustomPartNumbers;
                formSettings.DefaultProfileFolder = Settings.DefaultProfileFolderName;
                formSettings.LoggingEnabled = Settings.enableLogging;
                formSettings.LoggingFolder = Settings.loggingFolder;
                formSettings.StartBarcodeEnabled = Settings.startBarcode;
                formSettings.BarcodeInteruptionEnabled = Settings.barcodeInteruption;
                formSettings.POInterruptionEnabled = Settings.poInterruption;
                formSettings.check_dr_filter1_Enabled = Settings.dr_filter1;
                formSettings.check_dr_filter2_Enabled = Settings.dr_filter2;
                formSettings.check_dr_filter3_Enabled = Settings.dr_filter3;
                formSettings.check_dr_filter4_Enabled = Settings.dr_filter4;
                formSettings.check_profile_barcode_Enabled = Settings.save_barcode;
                if (formSettings.ShowDialog() == DialogResult.OK)
                {
                    Settings.UseCustomPartNumbers = formSettings.UseCustomPartNumbers;
                    UpdateSetCurrentList();
                    Settings.DefaultProfileFolderName = formSettings.DefaultProfileFolder;
                    Settings.enableLogging = formSettings.LoggingEnabled;
                    Settings.loggingFolder = formSettings.LoggingFolder;
                    Settings.startBarcode = formSettings.StartBarcodeEnabled;
                    Settings.barcodeInteruption = formSettings.BarcodeInteruptionEnabled;
                    Settings.poInterruption = formSettings.POInterruptionEnabled;
                    Settings.dr_filter1 = formSettings.check_dr_filter1_Enabled;
                    Settings.dr_filter2 = formSettings.check_dr_filter2_Enabled;
                    Settings.dr_filter3 = formSettings.check_dr_filter3_Enabled;
                    Settings.dr_filter4 = formSettings.check_dr_filter4_Enabled;
                    Settings.save_barcode = formSettings.check_profile_barcode_Enabled;
                    Settings.Save();
                    // If the model file fails to reload, an error naming the working directory is
                    // shown and the process exits with code 1.
                    if (!OTList.LoadFromXMLFile(Str_OTConfigFileName))
                    {
                        MessageBox.Show(StringRes.Msg_LoadOTConfigError + " OTConfig.otconfig " + Environment.CurrentDirectory,
                            StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(1);
                    }
                    OTList.FillModelComboList(cbboxOTModels);
                }
                else if (formSettings.PartListSaved)
                {
                    UpdateSetCurrentList();   // Because changes saved to parts list file
                }
            }
        }

        private void ToolStripMenuItemFlags_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (menu == null) return;
            // Each menu choice stores the culture name in both settings stores, shows its flag and
            // saves the application settings; the thread's culture and UI culture are then
            // switched. Any other menu returns with nothing changed. Exceptions in this block are
            // swallowed, and the strings are still reapplied and Profile_ModifiedStateChanged is
            // still invoked afterwards.
            try
            {
                CultureInfo cultureInfo;
                if (menu == toolStripMenuItemUS)
                {
                    Settings.Language = "en-US";
                    cultureInfo = new CultureInfo(Settings.Language);
                    toolStripMenuItemFlag.Image = imageListFlags.Images[(int)Flags.US];
                    OTProgramTool.Properties.Settings.Default.Language = "en-US";
                    OTProgramTool.Properties.Settings.Default.Save();
                }
                else if (menu == toolStripMenuItemMexico)
                {
                    Settings.Language = "es-MX";
                    cultureInfo = new CultureInfo(Settings.Language);
                    toolStripMenuItemFlag.Image = imageListFlags.Images[(int)Flags.Mexico];
                    OTProgramTool.Properties.Settings.Default.Language = "es-MX";
                    OTProgramTool.Properties.Settings.Default.Save();
                }
                else return;
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
            }
            catch(Exception)
            {
            }
            ApplyStringLanguage();
            Profile_ModifiedStateChanged(Profile, null);
        }
    }
}
