/*
 * Programs the connected driver from the loaded profile and loads a profile into the form's
 * controls. DoProgramming handles caller-supplied error codes and the firmware check, then calls
 * ProgramOTFromProfile and shows the outcome on formAutoProgram. It logs through Logger, sends an
 * OTdata record through RestCommunicator and, when enabled, prints labels. It clears the shared
 * programming_options and otData before returning, except when formAutoProgram is null.
 * ApplyProfile pushes Profile values and OTSelected capabilities into the controls, writing
 * defaults back into Profile where values are unset, and finally resets Profile.Modified. The
 * smaller helpers compute emergency power and warranty tier, toggle warning indicators and save
 * the profile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BarcodeLib;
using System.Windows.Forms.DataVisualization.Charting;
using OTProgramTool.beans;
using OTProgramTool.utils;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// This is the main method to send the profile info to the OT driver with the programmer.
        /// This method is used mainly for autoprogramming, but also for manual.
        /// </summary>
        /// <param name="pre_determine_error_code">1 = Incorrect Driver; 2 = Incorrect Connection. These determine error messages.</param>
        /// <returns>True if driver successfully programmed.</returns>
        private Boolean DoProgramming(int pre_determine_error_code = 0) {
            // A fresh logger and communicator are made per call. The caller-supplied error paths
            // only log; every other path also sends one OTdata record.
            Logger logger = new Logger();
            RestCommunicator comm = new RestCommunicator();
            // Code 1 and code 2 follow the same steps with different display and log text. The
            // identity fields are filled with "Unknown" so the log entry has them, then the shared
            // dictionary and otData are cleared so the next run starts empty.
            if (pre_determine_error_code == 1) {
                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongID);
                programming_options.Add("Serial Number", "Unknown");
                programming_options.Add("NAED", "Unknown");
                programming_options.Add("Device Name", "Unknown");
                logger.Log("Fail [Incorrect Driver]", programming_options);
                programming_options.Clear();
                otData.clear();
                return false;
            }

            if (pre_determine_error_code == 2) {
                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongConnection);
                programming_options.Add("Serial Number", "Unknown");
                programming_options.Add("NAED", "Unknown");
                programming_options.Add("Device Name", "Unknown");
                logger.Log("Fail [Incorrect Connection]", programming_options);
                programming_options.Clear();
                otData.clear();
                return false;
            }

            // This returns before programming_options and otData are cleared, so any values
            // already gathered stay in place for the next call.
            if (formAutoProgram == null) {
                return false;
            }

            // An incompatible firmware skips programming entirely and goes to the final else
            // branch, which sends an error record without writing a log entry.
            if (DriverFirmwareIsCompatible()) {
                // The wait cursor covers only the blocking ProgramOTFromProfile call and is
                // restored before any display update.
                this.Cursor = Cursors.WaitCursor;
                Boolean programming_success = ProgramOTFromProfile();
                this.Cursor = Cursors.Default;

                if (programming_success) { //programming success
                    // ProgramWarning1 takes precedence over the standard-dimming notice. Each flag
                    // is reset only when its display is shown, so if both are set,
                    // programNotifyStdDim stays set for a later run.
                    if (program_warning_1) {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramWarning1);
                        program_warning_1 = false;
                    } else if (programNotifyStdDim) {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramNotifyStdDim);
                        programNotifyStdDim = false;
                    } else {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramOK);
                    }
                    // The counter rises on every success, warnings included, and the new value is
                    // pushed to the form before state is cleared.
                    AutoProgSuccessCounter++;
                    // The log is written before the label code below overwrites "Output Current"
                    // and "cct_minmax", so the log keeps the real values.
                    logger.Log("Success", programming_options);
                    // The status is set on otData before the outgoing OTdata is built from it.
                    otData.status = "ok";
                    OTdata otDataToSend = new OTdata(otData);
                    comm.send_otdata(otDataToSend);

                    //print label here
                    if (Properties.Settings.Default.enablePrint) {
                        // One label is printed per configured copy. The N/A substitutions below
                        // change programming_options itself, which is cleared right after this
                        // branch, so they affect only the labels.
                        for (int i = 0; i < Properties.Settings.Default.print_copies; i++) {
                            Print_Label_Layout print_layout = new Print_Label_Layout();
                            String printerName = Properties.Settings.Default.defaultPrinter;

                            if (programming_options["TWMode"] == "True") {
                                programming_options["Output Current"] = "N/A";
                            }
                            if (programming_options["CLEMode"] == "False") {
                                programming_options["cct_minmax"] = "N/A";
                            }
                            // The four hex fields are joined with single spaces. For example, HEX1
                            // "A1", HEX2 "B2", HEX3 "C3" and short address "5" give "A1 B2 C3 5".
                            String hex_label = programming_options["HEX1"] + " " + programming_options["HEX2"] + " " + programming_options["HEX3"] + " " + programming_options["Short Address"];

                            RawPrinterHelper.SendStringToPrinter(printerName, print_layout.get_layout(programming_options["Profile Name"],
                                                                                                        programming_options["Output Current"],
                                                                                                      programming_options["Dimming Min Level"], hex_label, programming_options["cct_minmax"], programming_options));
                        }
                    }

                    // The running count is kept in saved settings and grows on each success. When
                    // print_var2 is nonzero and the count exceeds it, the count becomes -1 and
                    // print_var2 becomes 0. For example, with print_var2 = 3 the count goes 1, 2,
                    // 3, then 4 triggers the reset. With print_var2 = 0 the count just keeps
                    // growing.
                    Properties.Settings.Default.print_var2_running += 1;
                    if (Properties.Settings.Default.print_var2_running > Properties.Settings.Default.print_var2 && Properties.Settings.Default.print_var2 != 0) {
                        Properties.Settings.Default.print_var2_running = -1;
                        Properties.Settings.Default.print_var2 = 0;
                    }
                    // Saving on every success makes the running count persist across sessions.
                    Properties.Settings.Default.Save();

                    System.Console.WriteLine(Properties.Settings.Default.print_var2_running);
                    System.Console.WriteLine(Properties.Settings.Default.print_var2);


                    // SetCounterSuccess receives the count only on the success path; failures
                    // leave the displayed count unchanged.
                    formAutoProgram.SetCounterSuccess(AutoProgSuccessCounter);
                    programming_options.Clear();
                    otData.clear();
                    return true;
                } else {
                    //deal with different failure cases here
                    if (((OTSelected.HasDimToOff == -1 && Profile.HasDimToOff == 1) || (OTSelected.HasSoftStart == -1 && Profile.HasSoftStart == 1))
                        && (gen1.Contains(OTSelected.IDValue) || gen15.Contains(OTSelected.IDValue))) {
                        // The first matching cause picks the display. A driver whose ID is in the
                        // gen1 or gen15 lists and that lacks dim-to-off or soft start (-1) while
                        // the profile asks for it comes first. Missing internal NTC derating and
                        // missing LumiDIM follow, and the generic error is last.
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramErrorGen1);
                    } else if ((!OTSelected.HasInternalNTCDerating) && Profile.InternalNTCDerateEnabled == true) {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramErrorIntNTC);
                    }
                    else if((!OTSelected.HasLumiDIM) && Profile.UseLumiDIM == true) {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramErrorLuminaireInfo);
                    }
                    else {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramError);
                    }

                    // Every failure cause is logged and sent with the same "Inadequate Connection"
                    // text, whatever reason was displayed above.
                    logger.Log("Fail [Inadequate Connection]", programming_options);
                    otData.status = "error";
                    otData.error_code = "Inadequate Connection 2";
                    OTdata otDataToSend = new OTdata(otData);
                    comm.send_otdata(otDataToSend);

                    // A fail label needs both printing and print_fail_label to be enabled. Only
                    // one copy is printed, whatever print_copies is set to.
                    if (Properties.Settings.Default.enablePrint && Properties.Settings.Default.print_fail_label) {
                        Print_Label_Layout print_layout = new Print_Label_Layout();
                        String printerName = Properties.Settings.Default.defaultPrinter;

                        RawPrinterHelper.SendStringToPrinter(printerName, print_layout.get_fail_layout());
                    }
                }
            } else {
                // The error record is built from otData plus the NAED label text, the selected
                // model name, the driver ID at memory address 0 and the firmware version at its
                // own address. The model combo must have a selected item for the ToString call.
                Console.WriteLine("DoProgramming but Firmware not compatible");
                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramWrongVersion);
                otData.status = "error";
                otData.error_code = "Firmware not compatible";
                OTdata otDataToSend = new OTdata(otData);
                otDataToSend.programming_options.Add("NAED", labelNAED.Text);
                otDataToSend.programming_options.Add("Device Name", cbboxOTModels.SelectedItem.ToString());
                otDataToSend.memory_map.Add(0, OTSelected.IDValue);
                otDataToSend.memory_map.Add(OTSelected.FirmwareVersionAddress, OTSelected.FirmwareVersion);
                comm.send_otdata(otDataToSend);
            }
            // Both the failure path and the firmware path fall through to here, clearing the
            // shared state and returning false.
            programming_options.Clear();
            otData.clear();
            return false;
        }

        /// <summary>
        /// Calculates Power from current and voltage in the emergency module.
        /// </summary>
        private void calculate_em_power() {
            // Any parse or lookup exception, such as non-numeric text in either box, is swallowed.
            // The power box and warranty label then keep their previous contents.
            try {
                int em_current = int.Parse(em_current_textBox.Text);
                int em_voltage = int.Parse(em_voltage_textBox.Text);
                // The power is rounded to one decimal with midpoints away from zero, so 12.25
                // becomes 12.3. The rounded value is used for every comparison below.
                double em_power = Math.Round(GeneralUtils.get_em_power(em_current, em_voltage), 1, MidpointRounding.AwayFromZero);
                em_power_textBox.Text = em_power.ToString();

                // There are three tiers. With a 5-year maximum of 10 and a 3-year maximum of 15, a
                // power of 8 gives label 3, and 12 gives label 2 only if the driver has a 3-year
                // warranty. A power of 16, or 12 without that warranty, gives label 1.
                if (em_power <= OTSelected.EM_5YearWarrantyMaxPwr) {
                    em_warranty_label.Text = StringRes.Emergency_warranty_label_3;
                } else if ((em_power <= OTSelected.EM_3YearWarrantyMaxPwr) && (em_power > OTSelected.EM_5YearWarrantyMaxPwr) && (OTSelected.EM_Has3YearWarranty)) {
                    em_warranty_label.Text = StringRes.Emergency_warranty_label_2;
                } else {
                    em_warranty_label.Text = StringRes.Emergency_warranty_label_1;
                }

                //Check driver with vaux; if yes and maxpower is hit, then show warning about guaranteed vaux pulse
                Boolean maxPowerIsReached = (em_power == OTSelected.EM_5YearWarrantyMaxPwr || 
                    (em_power == OTSelected.EM_3YearWarrantyMaxPwr && OTSelected.EM_Has3YearWarranty));
                // The maximum counts as reached only on exact equality with a limit. A rounded
                // 10.0 against a limit of 10 triggers the vaux warning, while 9.9 does not.
                if (OTSelected.HasVaux && (maxPowerIsReached == true)) {
                    errorProvider_em_warranty.SetError(em_warranty_label, StringRes.Emergency_warranty_label_4);
                } else {
                    errorProvider_em_warranty.Dispose();
                }

            } catch (Exception) { }
        }

        /// <summary>
        /// Applies OT profile to OT tool, OT tool settings.
        /// </summary>
        private void ApplyProfile() {
            // A CurrentAddress2 above -1 marks a second output channel. Tunable-white controls are
            // shown and constant-lumen controls are hidden.
            if (OTSelected.CurrentAddress2 > -1) {
                panelConstLumen.Visible = false;
                ckboxTunableWhite.Visible = true;
                ckboxConstLumen.Visible = false;

                // A negative profile current means unset. The driver default is written into both
                // the textbox and Profile, so later steps see a real value.
                if (Profile.SetCurrent < 0) {
                    tboxSetCurrentCh1.Text = OTSelected.DefaultSetCurrent.ToString();
                    Profile.SetCurrent = OTSelected.DefaultSetCurrent;
                } else {
                    tboxSetCurrentCh1.Text = Profile.SetCurrent.ToString();
                }
                if (Profile.SetCurrent2 < 0) {
                    tboxSetCurrentCh2.Text = OTSelected.DefaultSetCurrent.ToString();
                    Profile.SetCurrent2 = OTSelected.DefaultSetCurrent;
                } else {
                    tboxSetCurrentCh2.Text = Profile.SetCurrent2.ToString();
                }
                // A voltage below the allowed minimum is raised to the minimum. The value is
                // written back to Profile by parsing the text just set.
                if (Profile.SetVoltageCh1 < numboxSetVoltageCh1.Min) {
                    tboxSetVoltageCh1.Text = numboxSetVoltageCh1.Min.ToString();
                    Profile.SetVoltageCh1 = int.Parse(tboxSetVoltageCh1.Text);
                } else {
                    tboxSetVoltageCh1.Text = Profile.SetVoltageCh1.ToString();
                }
                if (Profile.SetVoltageCh2 < numboxSetVoltageCh1.Min) {
                    tboxSetVoltageCh2.Text = numboxSetVoltageCh2.Min.ToString();
                    Profile.SetVoltageCh2 = int.Parse(tboxSetVoltageCh2.Text);
                } else {
                    tboxSetVoltageCh2.Text = Profile.SetVoltageCh2.ToString();
                }
                if (Profile.TWmode == 1) {
                    ckboxTunableWhite.Checked = true;
                    // IndexOf returns -1 when the board NAED is not listed, which leaves no
                    // selection. The loop below then finds no match and leaves selected_board as
                    // it was.
                    cbbox_TW_SyrovioLE_NAED.SelectedIndex = cbbox_TW_SyrovioLE_NAED.Items.IndexOf(Profile.TWSelectedBoardNaed.ToString());

                    // The loop compares every board key with the selected item text; a matching
                    // entry becomes selected_board.
                    foreach (KeyValuePair<string, LEDboardDetails> item in led_board_list_obj.boards_dict) {
                        if (cbbox_TW_SyrovioLE_NAED.SelectedItem != null && cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString().Equals(item.Key)) {
                            selected_board = item.Value;
                        }
                    }
                    //load board details from profile
                    tbox_TW_NumBoards.Text = Profile.TWnumBoards.ToString();
                    tbox_TW_MaxLumens.Text = Profile.TWmaxLumens.ToString();

                    // Update repaints the two boxes right away so the new values are visible
                    // before the remaining work finishes.
                    tbox_TW_NumBoards.Update();
                    tbox_TW_MaxLumens.Update();

                } else {
                    ckboxTunableWhite.Checked = false;
                    // Outside tunable-white mode, the two-channel power is recomputed from the
                    // currents and voltages just loaded.
                    calculate_2ch_power();
                }
                //for Custom LE generation (CLE)
                if (Profile.CLEmode == 1) {
                    ckboxTW_CustomLE.Checked = true;
                    // Rows are indexed by the length of TW_CurrentWW_CLE, and the three textbox
                    // arrays are indexed the same way. A CCT of 0 marks an empty row, so all three
                    // boxes in that row are cleared.
                    for (int i = 0; i < Profile.TW_CurrentWW_CLE.Length; i++) {

                        if (Profile.TW_CCT_CLE[i] != 0) {
                            CCT_CLE[i].Text = Profile.TW_CCT_CLE[i].ToString();
                            CurrentWW_CLE[i].Text = Profile.TW_CurrentWW_CLE[i].ToString();
                            CurrentCW_CLE[i].Text = Profile.TW_CurrentCW_CLE[i].ToString();
                        } else {
                            CCT_CLE[i].Clear();
                            CurrentWW_CLE[i].Clear();
                            CurrentCW_CLE[i].Clear();
                        }
                    }
                
                    // A voltage of 0 is shown as a blank box rather than "0".
                    if (Profile.TW_VoltWW_CLE != 0) {
                        tbVoltageCLE_WW.Text = Profile.TW_VoltWW_CLE.ToString();
                    } else {
                        tbVoltageCLE_WW.Text = "";
                    }
                    if (Profile.TW_VoltCW_CLE != 0) {
                        tbVoltageCLE_CW.Text = Profile.TW_VoltCW_CLE.ToString();
                    } else {
                        tbVoltageCLE_CW.Text = "";
                    }
                    ckboxEnCLE_Curr5.Checked = Convert.ToBoolean(Profile.EnCLE_Curr5);
                    ckboxEnCLE_Curr6.Checked = Convert.ToBoolean(Profile.EnCLE_Curr6);
                    // CLE_Validated runs only after every CLE field has been filled.
                    CLE_Validated();
                }else if(Profile.CLEmode == 0)
                {
                    // These markers are read by the label code in DoProgramming: "False" makes it
                    // print "N/A" for cct_minmax. A CLEmode other than 0 or 1 leaves the checkbox
                    // and these entries untouched.
                    programming_options["CLEMode"] = "False";
                    programming_options["cct_minmax"] = "";
                    ckboxTW_CustomLE.Checked = false;
                }
            } else {
                panelTW_SyrovioLE.Visible = false;
                ckboxTunableWhite.Visible = false;
                ckboxConstLumen.Visible = true;

                // Drivers with a single channel always have CLE mode switched off in the profile.
                Profile.CLEmode = 0;
            }

            // When the current is unset, custom mode takes the driver default directly. Otherwise
            // the combo selects the default " mA" entry if it is listed and custom part numbers
            // are off, and falls back to the first entry. The change handler is then called
            // explicitly, so it runs even when that index was already selected.
            if (Profile.SetCurrent < 0) {
                if (ckboxCustomSetCurrent.Checked) {
                    cbboxSetCurrent.SelectedIndex = -1;
                    tboxCustomSetCurrent.Text = OTSelected.DefaultSetCurrent.ToString();
                    Profile.SetCurrent = OTSelected.DefaultSetCurrent;
                } else {
                    if (!UsingCustomPartNumbers && cbboxSetCurrent.Items.Contains(OTSelected.DefaultSetCurrent.ToString() + " mA")) {
                        cbboxSetCurrent.SelectedIndex = cbboxSetCurrent.Items.IndexOf(OTSelected.DefaultSetCurrent.ToString() + " mA");
                    } else {
                        cbboxSetCurrent.SelectedIndex = 0;
                    }
                    cbboxSetCurrent_SelectedIndexChanged(cbboxSetCurrent, null);
                }
            } else {
                // j stays -1 when no list entry matches. With custom part numbers, the position in
                // OTSelectedPartList.Currents is used as the combo index. Otherwise each item is
                // parsed after removing "mA", so "700 mA" gives 700.
                int j = -1;
                if (!ckboxCustomSetCurrent.Checked) {
                    if (UsingCustomPartNumbers) {
                        for (int i = 0; i < OTSelectedPartList.Currents.Count; i++) {
                            if (OTSelectedPartList.Currents[i] == Profile.SetCurrent) {
                                j = i;
                                break;
                            }
                        }
                    } else {
                        int num;
                        for (int i = 0; i < cbboxSetCurrent.Items.Count; i++) {
                            if (int.TryParse(cbboxSetCurrent.Items[i].ToString().Replace("mA", "").Trim(), out num) == true) {
                                if (num == Profile.SetCurrent) { j = i; break; }
                            }
                        }
                    }
                }
                // If no entry matches, a single-channel driver switches to a custom current
                // holding the profile value. A two-channel driver leaves the combo alone because
                // its current is already in tboxSetCurrentCh1.
                if (j >= 0) {
                    cbboxSetCurrent.SelectedIndex = j;
                } else {
                    if (OTSelected.CurrentAddress2 == -1) {
                        ckboxCustomSetCurrent.Checked = true;
                        tboxCustomSetCurrent.Text = Profile.SetCurrent.ToString();
                    }
                }
            }

            ckboxEnableDimming.Checked = Profile.DimmingEnabled;
            tboxDimmingMinLevel.Text = Profile.DimmingMinLevel.ToString();

            //is soft start or dim to off available?
            if ((OTSelected.HasSoftStart > -1 || OTSelected.HasDimToOff > -1 || OTSelected.DALIdefaultPower > -1) && (OTSelected.EnableBitTW != 1)) {
                //show archetype features group box if either is true
                if (OTSelected.HasSoftStart > -1 || OTSelected.HasDimToOff > -1) {
                    // The section is entered only when the driver has one of these features (value
                    // above -1) and EnableBitTW is not 1. If only DALIdefaultPower qualifies, the
                    // section is entered but the group box stays hidden.
                    gboxArchFeatures.Visible = true;
                } else { gboxArchFeatures.Visible = false; }
                //show soft start; check current status
                if (OTSelected.HasSoftStart > -1) {
                    checkBox_soft_start.Visible = true;
                    if (Profile.HasSoftStart == 1) {
                        checkBox_soft_start.Checked = true;
                    } else {
                        checkBox_soft_start.Checked = false;
                    }
                } else { checkBox_soft_start.Visible = false; }
                //show dim to off

                if (OTSelected.HasDimToOff > -1) {
                    // The enabled state reads rbtnUse0_10VDimming before the dimming-mode section
                    // below sets that button from this profile, so it reflects the button's
                    // earlier state.
                    checkBox_dim_to_off.Visible = true;
                    //check 0-10V compensated dimming, enable dim to off only when both are checked
                    checkBox_dim_to_off.Enabled = rbtnUse0_10VDimming.Checked && Profile.DimmingEnabled;
                    if (Profile.HasDimToOff == 1)
                        checkBox_dim_to_off.Checked = true;
                    else
                        checkBox_dim_to_off.Checked = false;

                    errorProvider_em_warranty.SetIconAlignment(labelDim2OffWarning, ErrorIconAlignment.MiddleLeft);
                    // The warning follows the enabled state, not the checked state, so it shows
                    // even when dim-to-off is unchecked.
                    if (checkBox_dim_to_off.Enabled == true) {
                        this.ShowDimToOffWarning();
                    } else {
                        this.HideDimToOffWarning();
                    }
                } else {
                    checkBox_dim_to_off.Visible = false;
                    this.HideDimToOffWarning();
                }
            } else {
                gboxArchFeatures.Visible = false;
            }

            // Dimming modes are taken in order: 0-10V, AstroDIM, SensorDIM, then DALI, and the
            // first one the driver supports and the profile requests wins. The DALI branch runs
            // whenever the driver has DALI, even if the profile does not request it.
            if (OTSelected.Has0_10VDimming && Profile.Use0_10VDimming) {
                rbtnUse0_10VDimming.Checked = true;
                if (OTSelected.AbsMinCurrentAddress > -1) {
                    rbtnDimFloorTrue1.Visible = true;
                    rbtnDimFloorStandart.Visible = true;
                    // A mode of 1 selects the true floor and 0 selects standard. Any other value
                    // leaves both buttons unchecked.
                    rbtnDimFloorTrue1.Checked = (Profile.AbsMinCurrentMode == 1) ? true : false;
                    rbtnDimFloorStandart.Checked = (Profile.AbsMinCurrentMode == 0) ? true : false;
                } else {
                        rbtnDimFloorTrue1.Visible = false;
                        rbtnDimFloorStandart.Visible = false;
                }
            } else if (OTSelected.HasAstroDIM && Profile.UseAstroDIM) {
                rbtnUseAstroDim.Checked = true;
            } else if (OTSelected.HasSensorDIM && Profile.UseSensorDIM) {
                rbtnUseSensorDIM.Checked = true;
            } else if (OTSelected.HasDALI) {
                if (Profile.UseAstroDIM == true || Profile.UseSensorDIM == true) {
                    //if another mode got selected from testmode -> activate it
                    rbtnUseDALI.Checked = false; EnableDEXAL.Checked = false;
                    rbtnUseAstroDim.Checked = true;
                } else {
                    rbtnUseDALI.Checked = true;
                    // This value is overwritten later in the method from the same profile field.
                    EnableDEXAL.Checked = (Profile.DALIdefaultPower == 1) ? true : false;
                }

                // A type of 0 selects logarithmic and 1 selects linear. Other values leave both
                // radios as they were.
                if (Profile.DALIdefaultType == 0) {
                    radioDaliLog.Checked = true;
                }
                else if (Profile.DALIdefaultType == 1) {
                    radioDaliLinear.Checked = true;
                }
                textBoxDaliInput.Text = Profile.DALIdefaultValue.ToString();
            }

            if (OTSelected.HasDEXAL) {
                EnableDEXAL.Visible = true;

            }

            if (OTSelected.HasLumiDIM) {
                gboxLumi.Visible = true;
                if (Profile.UseLumiDIM) {
                    // The checkbox is only enabled here; later in the method it is always
                    // unchecked because its state is not kept in profiles.
                    checkBoxLumi.Enabled = true;
                }
            } else {
                gboxLumi.Visible = false;
            }

            if (OTSelected.HasInternalNTCDerating) {
                rbtnUseInternalValues.Visible = true;
            } else {
                rbtnUseInternalValues.Visible = false;
            }

            if (OTSelected.HasDriverThermalProtection) {
                // When the driver has internal NTC derating, the OTP group is hidden and its
                // checkbox is cleared, whatever the profile says.
                if (OTSelected.HasInternalNTCDerating) {
                    driver_thermap_protection_checkBox.Checked = false;
                    gbox_DriverOTP.Visible = false;
                } else {
                    gbox_DriverOTP.Visible = true;
                    driver_thermap_protection_checkBox.Visible = true;

                    if (Profile.UseOTP) {
                        driver_thermap_protection_checkBox.Checked = true;
                    }
                    else {
                        driver_thermap_protection_checkBox.Checked = false;
                    }
                }
            } else {
                gbox_DriverOTP.Visible = false;
                driver_thermap_protection_checkBox.Visible = false;
            }

            //see if there's emergency mode, custom hex fields, etc.
            gboxCol1Row1.Visible = OTSelected.HasEMmode || OTSelected.HasCustomHexFields || OTSelected.CurrentAddress2 > -1;
            // gboxCol1Row1 hosts three panels, and at most one is shown. Emergency mode comes
            // first, then custom hex fields, then the two-channel power-cycle mode.
            if (OTSelected.HasEMmode) {
                panelEmergency.Visible = true;
                panelCustomHEXFields.Visible = false;
                panelPowerCycleMode.Visible = false;
                gboxCol1Row1.Text = StringRes.Emergency_mode;
                em_current_textBox.Text = Profile.EMCurrent.ToString();
                em_voltage_textBox.Text = Profile.EMOutputVoltage.ToString();

                int EM_Min, EM_Max;

                // An EM limit of -1 means the normal current range applies. For example,
                // EMCurrentMin -1 with CurrentMin 100 gives EM_Min 100.
                EM_Min = OTSelected.EMCurrentMin == -1 ? OTSelected.CurrentMin : OTSelected.EMCurrentMin;
                EM_Max = OTSelected.EMCurrentMax == -1 ? OTSelected.CurrentMax : OTSelected.EMCurrentMax;

                // New NumberBox instances are created on every call and linked to the existing
                // textboxes. The EM voltage range is fixed at 10 to 55.
                numboxCustomSetEMCurrent = new NumberBox { Min = EM_Min, Max = EM_Max, Delta = 1, DeltaCtrl = 10, Suffix = "" };
                numboxCustomSetEMCurrent.LinkToTextBox(em_current_textBox);

                numboxCustomSetEMVoltage = new NumberBox { Min = 10, Max = 55, Delta = 1, DeltaCtrl = 10, Suffix = "" };
                numboxCustomSetEMVoltage.LinkToTextBox(em_voltage_textBox);

                // The power is computed only after both texts and their limits are in place.
                calculate_em_power();

            } else if (OTSelected.HasCustomHexFields) {
                gboxCol1Row1.Text = StringRes.CustomHEXFields;
                panelEmergency.Visible = false;
                panelPowerCycleMode.Visible = false;
                panelCustomHEXFields.Visible = true;

            } else if (OTSelected.CurrentAddress2 > -1) {

                gboxCol1Row1.Text = StringRes.PowerCycleMode;
                panelPowerCycleMode.Visible = true;
                panelEmergency.Visible = false;
                panelCustomHEXFields.Visible = false;
                // Mode 0 selects the third radio, 1 the first and 2 the second. Other values leave
                // the radios unchanged.
                if (Profile.PowerCycleMode == 0) {
                    power_cycle_mode3.Checked = true;
                }
                if (Profile.PowerCycleMode == 1) {
                    power_cycle_mode1.Checked = true;
                }
                if (Profile.PowerCycleMode == 2) {
                    power_cycle_mode2.Checked = true;
                }
            }

            UpdateDimmingChart();

            // Both derate flags are saved before setting the checkbox and written back right
            // after. Whatever the checkbox change does to them, Profile keeps the loaded values
            // for the steps below.
            Boolean save_mode_ldt = Profile.LEDDerateEnabled;
            Boolean save_mode_int = Profile.InternalNTCDerateEnabled;

            ckboxEnableLEDTemp.Checked = (Profile.LEDDerateEnabled || (Profile.InternalNTCDerateEnabled && OTSelected.HasInternalNTCDerating));
            Profile.InternalNTCDerateEnabled = save_mode_int;
            Profile.LEDDerateEnabled = save_mode_ldt;

            if (ckboxEnableLEDTemp.Checked) {
                rbtnUseLEDNTCValues.Checked = Profile.LEDDerateEnabled;
                rbtnUseInternalValues.Checked = Profile.InternalNTCDerateEnabled;
            }


            // Internal NTC derating takes precedence over LED derating. PerformClick runs the
            // radio's click handler, then the limits and texts are set and the validation handler
            // is called directly with null arguments.
            if (Profile.InternalNTCDerateEnabled)
            {
                rbtnUseInternalValues.PerformClick();
                numboxNTCMinLevel.Min = OTSelected.InternalNTCTopMinOutputLevel;
                numboxNTCMinLevel.Max = OTSelected.InternalNTCTopMaxOutputLevel;
                tboxNTCResistanceStart.Text = Profile.InternalNTCDerateStartT.ToString();
                tboxNTCResistanceEnd.Text = Profile.InternalNTCDerateEndT.ToString();
                tboxNTCDerateMinLevel.Text = Profile.InternalNTCDerateMinLevel.ToString();
                InternalNTCDerateTextBox_Validated(null, null);
            }else if (Profile.LEDDerateEnabled)
            {
                rbtnUseLEDNTCValues.PerformClick();
                // The LED branch adjusts only the maximum of numboxNTCMinLevel and leaves its
                // minimum as it was.
                numboxNTCMinLevel.Max = OTSelected.NTCTopMinOutputLevel;
                tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();
                tboxLEDDerateMinLevel.Text = Profile.LEDDerateMinLevel.ToString();
                NTCDerateTextBox_Validated(null, null);

            }

            CheckFixtureProtectionWarning();

            //these settings are not saved in profiles
            checkBoxLumi.Checked = false;

            // This runs after the DALI branch and sets the checkbox again from the profile, which
            // also replaces the uncheck made there when AstroDIM or SensorDIM was chosen.
            EnableDEXAL.Checked = (Profile.DALIdefaultPower == 1) ? true : false;

            if (OTSelected.HasConstLumen && OTSelected.EnableBitTW < 0) {
                // The label shows the current that 100% refers to, for example "100% = 700mA".
                labelConstLumen100Per.Text = "100% = " + Profile.SetCurrent.ToString() + "mA";
                ckboxConstLumen.Checked = Profile.ConstLumenEnabled;

                CLMList.UpdateFromProfile(Profile);
                CLMList.FillDataGrid(dataGridViewConstLumen);
            } else {
                labelConstLumen100Per.Text = "";
            }
            if (OTSelected.HasVaux) {
                // A selection beyond the driver's vaux voltage list falls back to the first
                // button. With three voltages and a selection of 5, button 0 is checked.
                if (Profile.VauxSelection < OTSelected.VauxVoltages.Length) {
                    VauxButtons[Profile.VauxSelection].Checked = true;
                } else {
                    VauxButtons[0].Checked = true;
                }

                // A VauxEnable of -1 means vaux cannot be switched, so the box is locked checked.
                // For 0 or 1, a profile value of 0 unchecks it and any other value checks it.
                if (OTSelected.VauxEnable == -1) {
                    checkBox_enable_vaux.Enabled = false;
                    checkBox_enable_vaux.Checked = true;
                } else if (OTSelected.VauxEnable == 0 || OTSelected.VauxEnable == 1) {
                    checkBox_enable_vaux.Enabled = true;
                    checkBox_enable_vaux.Checked = (Profile.VauxEnable == 0) ? false : true;
                }
            }

            if (OTSelected.HasEndOfLifeIndicator) {
                ckboxEndOfLife.Checked = Profile.EndOfLifeEnabled;
                tboxEndOfLifekHours.Text = Profile.EndOfLifekHours.ToString();
            }

            if (OTSelected.HasLEDSET)
            {
                ckboxLEDSET.Checked = Profile.UseLEDSET;
            }



            if (OTSelected.HasRunTime) {
                // Runtime is shown only when the thousands field is non-negative and minutes or
                // hours is non-negative. Without an hours address, minutes are divided down with
                // integer division: 2 kHours and 150 minutes give 2002 hours. Otherwise the hours
                // field is added directly.
                if ((Profile.RunTimekHours >= 0) && ((Profile.RunTimeMinutes >= 0) || (Profile.RunTimeHours >= 0)))
                {
                    int hours = 0;

                        if (OTSelected.RunTimeAddressHr == -1) {
                            hours = Profile.RunTimekHours * 1000 + (Profile.RunTimeMinutes / 60);
                        }else {
                            hours = Profile.RunTimekHours * 1000 + Profile.RunTimeHours;
                        }
                        labelRunTime.Text = String.Format(StringRes.Label_RunTime, hours);
                    } else {
                    labelRunTime.Text = String.Format(StringRes.Label_RunTime, "---");
                }
            } else {
                labelRunTime.Text = String.Format(StringRes.Label_RunTime, "---");
            }

            if (OTSelected.HasCustomHexFields) {
                // Values are shown as uppercase hex without a prefix, so 255 becomes "FF".
                textBoxCustomHex1.Text = Profile.CustomHexValue1.ToString("X");
                textBoxCustomHex2.Text = Profile.CustomHexValue2.ToString("X");
                textBoxCustomHex3.Text = Profile.CustomHexValue3.ToString("X");
                textBoxCustomHexShortAddress.Text = Profile.CustomHexValueShortAddress.ToString("X");
            }

            // SetCurrentChanged runs after everything is loaded. Modified is cleared after it, so
            // changes made while loading do not count as user edits.
            this.SetCurrentChanged();
            Profile.Modified = false;
            driverSettingsAreValid = true;
        }

        /// <summary>
        /// The icon is aligned before the error is set, so the warning icon sits left of the label.
        /// </summary>
        private void ShowDimToOffWarning() {
            // Show warning regarding dim-to-off threshold
            errorProvider_Dim2OffWarn.SetIconAlignment(labelDim2OffWarning, ErrorIconAlignment.MiddleLeft);
            labelDim2OffWarning.Visible = true;
            errorProvider_Dim2OffWarn.SetError(labelDim2OffWarning, StringRes.Dim2OffWarning);
        }

        private void HideDimToOffWarning() {
            labelDim2OffWarning.Visible = false;
            errorProvider_Dim2OffWarn.Dispose();
        }
        /// <summary>
        /// The thermal-protection warning is shown only when the driver flags NTCDerate_ShowWarning
        /// and the LED NTC radio is selected. The error is attached to labelDummy.
        /// </summary>
        private void CheckFixtureProtectionWarning() {
            Boolean flashBox = OTSelected.NTCDerate_ShowWarning && rbtnUseLEDNTCValues.Checked;
            labelFlash.Visible = flashBox;
            if (flashBox) {
                errorProviderThermalProtect.SetError(labelDummy, StringRes.ThermalProtect_warning);
            } else {
                errorProviderThermalProtect.Dispose();
            }
        }

        private Boolean isLumiDimConfigured() {
            // LumiDIM counts as configured when the distribution type and week are positive and
            // the year is zero or more.
            return Profile.Lumi_Light_Dist_Type > 0 && Profile.Lumi_Week > 0 && Profile.Lumi_Year > -1;
        }

        //save profile
        private void SaveProfile() {
            // A profile with a stored path is overwritten in place; one with a blank path goes
            // through SaveProfileAs.
            if (!string.IsNullOrWhiteSpace(Profile.FileFullName)) {
                Profile.SaveToXMLFile(Profile.FileFullName);
            } else {
                SaveProfileAs();
            }
        }
    }
}
