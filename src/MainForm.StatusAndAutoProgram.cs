/*
 * Keeps the main window in step with the chosen language, the selected driver profile and the
 * programming hardware. Polled status tuples reach UpdateMainFormStatus: a non-negative first item
 * is a driver ID and a negative one is a ComPort.OTStatus code. A status equal to lastOTStatus
 * takes a short path, and ApplyStringLanguage sets lastOTStatus to -3 to force the full one.
 * CompatibleItemRotator and SwitchItems flip OTList entries for IDs in UpgradeDict, and
 * LastModelSwitch remembers the flip so it can be undone. DoAutoProgramming drives autoProgState
 * through the AutoProgCheck helpers and DoProgramming, and it logs and sends each failure as
 * OTdata.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static System.Math;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;
using OTProgramTool.Properties;

using BarcodeLib;
using System.Threading;
using MathNet.Numerics.LinearAlgebra.Factorization;
using static OTProgramTool.MainForm;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Load StringRes to GUI texts for currently selected language
        /// </summary>
        private void ApplyStringLanguage()
        {
            // Form title
            Text = StringRes.MainForm_Title;

            // Menu item texts
            fileToolStripMenuItem.Text          = StringRes.Menu_File;
            newProfileToolStripMenuItem.Text    = StringRes.Menu_File_NewProfile;
            openProfileToolStripMenuItem.Text   = StringRes.Menu_File_OpenProfile;
            saveProfileToolStripMenuItem.Text   = StringRes.Menu_File_SaveProfile;
            saveAsToolStripMenuItem.Text        = StringRes.Menu_File_SaveAs;
            exitToolStripMenuItem.Text          = StringRes.Menu_File_Exit;

            toolsToolStripMenuItem.Text         = StringRes.Menu_Tools;
            settingsToolStripMenuItem.Text      = StringRes.Menu_Settings;

            helpToolStripMenuItem.Text          = StringRes.Menu_Help;
            aboutToolStripMenuItem.Text         = StringRes.Menu_HelpAbout;
            manualToolStripMenuItem.Text        = StringRes.Menu_HelpManual;

            diagnosticsToolStripMenuItem.Text   = StringRes.Menu_Diagnostics;
            temperatureToolStripMenuItem.Text   = StringRes.Menu_Temperature;
            printSettingsToolStripMenuItem.Text = StringRes.Menu_PrintSettings;
            dashboardSettingsToolStripMenuItem.Text = StringRes.Menu_CloudSettings;

            // Driver Model Section
            labelSelectModel.Text = StringRes.Label_SelectDriverModel;
            // Right-align Driver Model Label before ComboBox
            labelSelectModel.Left = cbboxOTModels.Left - (labelSelectModel.Right - labelSelectModel.Left) - 10;

            // Output current section
            gboxOutputCurrent.Text = StringRes.Groupbox_OutputCurrent;
            labelShowMaxCurrent.Text = StringRes.Label_Max_Current;
            labelShowMinCurrent.Text = StringRes.Label_Min_Current;
            labelSetOutputCurrent.Text = StringRes.Label_Set_Output_Current;
            ckboxCustomSetCurrent.Text = StringRes.CheckBox_CustomSetCurrent;

            labelOutputPWMMode.Text = StringRes.Label_OutputPWMMode;

            //Dim to Warm
            this.gboxDimming.Text = "";
            this.ckboxEnableDimming.Text = StringRes.Checkbox_EnableDimming;

            this.labelDimmingMinLevel.Text = StringRes.Label_DimmingMinLevel;
            this.label9.Text = StringRes.Label_DimmingMinLevel;

            this.rbtnUse0_10VDimming.Text = StringRes.RadioButton_10VDimming;
            this.rbtnUseAstroDim.Text = StringRes.RadioButton_AstroDIM;
            this.rbtnUseSensorDIM.Text = StringRes.RadioButton_SensorDIM;
            // The null check lets this run before any model is selected; in that case the button
            // shows the astro-dim text. A model with sensor dimming reuses the same button for its
            // sensor configuration.
            if (OTSelected != null && OTSelected.HasSensorDIM)
                this.btnConfigAstroDIM.Text = StringRes.Config_Sensor_Dim;
            else
                this.btnConfigAstroDIM.Text = StringRes.Config_Astro_Dim;

            this.EnableDEXAL.Text = StringRes.Enable_DEXAL;
            this.radioDaliLinear.Text = StringRes.FormSettings_Linear;
            this.radioDaliLog.Text = StringRes.Logarithmic;

            this.gboxLEDTemp.Text = "";
            this.ckboxEnableLEDTemp.Text = StringRes.Checkbox_EnableLEDTempProtect;

            this.rbtnUseLEDNTCValues.Text = StringRes.Fixture_thermal_protection;
            this.rbtnUseInternalValues.Text = StringRes.Driver_Thermal_Protection;

            this.labelTempStart.Text = StringRes.Label_TempProtectStartR;
            this.labelTempEnd.Text = StringRes.Label_TempProtectEndR;
            this.labelNTCDerateMinLevel.Text = StringRes.Label_TempProtectMinDim;

            //CLM Tab
            btnBarcode.Text = StringRes.Button_Barcode;
            btnAutoProgram.Text = StringRes.Button_AutoProgram;
            btnRead.Text = StringRes.Button_Read;

            //Dim to Warm
            this.btnView0_10VDimChart.Text = StringRes.Button_ViewDimCurve;
            this.btnViewDALIDimChart.Text = StringRes.Button_ViewDimCurve;

            //LED Temp
            this.btnViewNTCDeratingCurve.Text = StringRes.Button_ViewNTCCurve;

            btnViewGraphCLM.Text = StringRes.Button_ViewGraph;
            // groupbox
            this.gboxVaux.Text = StringRes.Groupbox_AuxOutput;
            // checkbox
            this.checkBox_enable_vaux.Text = StringRes.EnableAuxiliaryOutput;

            ckboxConstLumen.Text = StringRes.Groupbox_ConstLumen;
            labelkHours1.Text = labelkHours2.Text = StringRes.Label_kHours;
            // Label_RunTime is a format string, and "---" fills its placeholder here.
            labelRunTime.Text = String.Format(StringRes.Label_RunTime, "---");
            ckboxEndOfLife.Text = StringRes.Groupbox_EndOfLife;
            labelSetEndOfLife.Text = StringRes.Label_SetEndOfLifeTime;
            gboxArchFeatures.Text = StringRes.Architectural_Features;
            this.checkBox_soft_start.Text = StringRes.Soft_start;
            this.checkBox_dim_to_off.Text = StringRes.Dim_to_off;
            this.driver_thermap_protection_checkBox.Text = StringRes.Enable;
            this.gbox_DriverOTP.Text = StringRes.Driver_Thermal_Protection;
            this.labelDim2OffWarning.Text = StringRes.Dim2OffWarning;
            this.label15.Text = StringRes.Scene11;
            this.label16.Text = StringRes.Scene12;
            this.label17.Text = StringRes.Scene13;
            this.label18.Text = StringRes.ShortAddress;
            this.checkBoxLumi.Text = StringRes.Enable_LUMI;
            this.btnConfigLumiDIM.Text = StringRes.Config_Lumi_Dim;
            // Both blocks write the same group box title. When a model has both custom hex fields
            // and an emergency mode, the emergency-mode text wins because it is set second. Any
            // exception in either block, such as one from a null OTSelected, is swallowed and
            // leaves the title as it was.
            try
            {
                if (OTSelected.HasCustomHexFields)
                {
                    gboxCol1Row1.Text = StringRes.CustomHEXFields;
                }
            }
            catch (Exception ex) { }
            try
            {
                if (OTSelected.HasEMmode)
                {
                        gboxCol1Row1.Text = StringRes.Emergency_mode;            
                }
            }
            catch (Exception ex) { }

            this.em_current_label.Text = StringRes.Current;
            this.em_voltage_label.Text = StringRes.Output_voltage;
            this.em_power_label.Text = StringRes.Power;
            calculate_em_power();

            statusLabelCloudStatus.Text = StringRes.CloudServices;

            //ToolTips
            SetToolTips();

            //Force Status update
            lastOTStatus = -3;
            this.labelFlash.Text = StringRes.ThermalProtect_warning;

        }

        /// <summary>
        /// Initialize chart controls
        /// </summary>
        private void InitializeCharts()
        {
        }

        private void UpdateNTCDerateChart()
        {
        }

        #region Dimming
        private void UpdateDimmingChart()
        {
        }
        #endregion

        #region UI Events
        /// <summary>
        /// Handles the three derating text boxes. The start resistance must lie above the end
        /// resistance and at most NTCDerateMaxR, and the end resistance must lie below the start. A
        /// rejected value restores the box from Profile and shows the range. Example: with end 5 kΩ
        /// and max 100 kΩ, typing 120 in the start box reverts it and names 5 and 100.
        /// </summary>
        private void NTCDerateTextBox_Validated(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (sender != null)
            {
                // Text that is not a number changes nothing.
                double valueTemp;
                if (!double.TryParse(tbox.Text, out valueTemp))
                    return;
                // The inequality test skips validation when the text equals the stored value, so
                // focus passing over an unchanged box does nothing.
                if (tbox == tboxResistanceStart && Profile.LEDDerateStartR != valueTemp)
                {
                    if (valueTemp > Profile.LEDDerateEndR && valueTemp <= OTSelected.NTCDerateMaxR)
                    {
                        // Valid
                        Profile.LEDDerateStartR = valueTemp;
                        // The accepted start becomes the upper bound of the end numbox, keeping
                        // the end below the start there too.
                        numboxNTCEndR.Min = OTSelected.NTCDerateMinR;
                        numboxNTCEndR.Max = Profile.LEDDerateStartR;
                    }
                    else
                    {
                        //Invalid - revert
                        tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                        MessageBox.Show("Expected > " + Profile.LEDDerateEndR.ToString() + "kΩ (Temperature Derating End) and < "
                            + OTSelected.NTCDerateMaxR.ToString() + "kΩ", "Temperature Derating Start");
                        return;
                    }
                }
                else if (tbox == tboxResistanceEnd && Profile.LEDDerateEndR != valueTemp)
                {
                    if (valueTemp < Profile.LEDDerateStartR)
                    {
                        // Valid
                        Profile.LEDDerateEndR = valueTemp;
                        // The accepted end becomes the lower bound of the start numbox, mirroring
                        // the start branch above.
                        numboxNTCStartR.Min = Profile.LEDDerateEndR;
                        numboxNTCStartR.Max = OTSelected.NTCDerateMaxR;
                    }
                    else
                    {
                        //Invalid - revert
                        tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();
                        MessageBox.Show("Expected < " + Profile.LEDDerateStartR.ToString() + "kΩ (Temperature Derating Start)",
                            "Temperature Derating End");
                        return;
                    }
                }    
                else if (tbox == tboxLEDDerateMinLevel && Profile.LEDDerateMinLevel != (int)valueTemp)
                {
                    // The cast truncates, so 12.9 is stored as 12.
                    Profile.LEDDerateMinLevel = (int)valueTemp;
                }
                else
                {
                    // No change
                    return;
                }
                // This is reached only after a real change, because every rejected or unchanged
                // value returned above.
                Profile.Modified = true;
            }
            // Update Mim/Max of bothers for use with numboxes
            numboxNTCStartR.Max = OTSelected.NTCDerateMaxR;
            // Both ranges are rebuilt from the current pair whichever box changed: the start lies
            // in [end, NTCDerateMaxR] and the end in [minimum, start].
            numboxNTCStartR.Min = Profile.LEDDerateEndR;
            numboxNTCEndR.Max = Profile.LEDDerateStartR;
            // The end minimum never drops below 1. Example: NTCDerateMinR 0.5 gives 1, and
            // NTCDerateMinR 3 gives 3.
            numboxNTCEndR.Min = OTSelected.NTCDerateMinR < 1 ? 1 : OTSelected.NTCDerateMinR;

            UpdateNTCDerateChart();
        }

        /// <summary>
        /// Refreshes the custom set current combo
        /// </summary>
        private void UpdateSetCurrentList()
        {
            // Both fields are reset first, so a model without matching custom parts falls through
            // to the built-in current list below.
            UsingCustomPartNumbers = false;
            OTSelectedPartList = null;

            // The search stops at the first custom part whose ID equals the selected model's ID.
            // If that part has no part numbers, UsingCustomPartNumbers stays false and the
            // fallback below refills the combo.
            if (Settings.UseCustomPartNumbers)
            {
                foreach (OTCustomPart prod in OTPartList.Items)
                {
                    if (prod.ID == OTSelected.IDValue)
                    {
                        // Product exists in list
                        OTSelectedPartList = prod;
                        cbboxSetCurrent.Items.Clear();
                        for (int i = 0; i < prod.PartNumbers.Count; i++)
                        {
                            cbboxSetCurrent.Items.Add(prod.PartNumbers[i]);
                        }

                        // With the custom-current box checked, index -1 leaves no entry selected;
                        // otherwise the first part number is selected.
                        if (cbboxSetCurrent.Items.Count > 0)
                        {
                            UsingCustomPartNumbers = true;
                            // Select first part
                            if (ckboxCustomSetCurrent.Checked)
                                this.cbboxSetCurrent.SelectedIndex = -1;
                            else
                                this.cbboxSetCurrent.SelectedIndex = 0;
                        }

                        break;
                    }
                }
            }
            if (!UsingCustomPartNumbers)
            {
                // The fallback fills the combo from OTList for the model index currently chosen in
                // cbboxOTModels.
                OTList.FillCurrentComboList(this.cbboxSetCurrent, this.cbboxOTModels.SelectedIndex);
                if (ckboxCustomSetCurrent.Checked)
                    this.cbboxSetCurrent.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Check if driver Item rotator or ProductionMode will allow switching profile
        /// </summary>
        /// <param name="id">The ID selected by the OT</param>
        private bool CompatibleItemRotator(int id)
        {
            // reload holds the result of the last SwitchItems call made here, either the undo of
            // the previous flip or a new flip. The caller reloads the profile when it is true. A
            // new flip happens only when UpgradeDict has an entry for id.
            bool reload = false;
            // Only applies to IDs that need it or defined by xml
            if (!OTSelected.ProfileUpgrade.CompatibleIDList.Contains(id) && IsAutoProgramming)
            {
                // During auto programming, an ID outside the compatible list returns before any
                // undo or flip, so the current swap stays in place.
                Console.WriteLine("Item_Rotator AutoProgram: {0}, ID: {1}, OTSelected ID: {2}. Compatible IDs:", IsAutoProgramming, id, OTSelected.IDValue, OTSelected.ProfileUpgrade.CompatibleIDList.ToString());
                return false;       // Notintended target ID.  Exit early to prevent partial setup
            }

            // LastModelSwitch.Item1 is the ID of the active flip, or -1 when none is active;
            // seeing the same ID again needs no work.
            if (id == LastModelSwitch.Item1)
            {
                Console.WriteLine("Item_Rotator no need to switch - ID is same");
                return false;
            }
            
            // Does this id exist?
            var index = OTList.GetIndexFromID(id);
            // A result of -1 from GetIndexFromID marks an ID that is not in OTList.
            if ( index == -1)
            {
                Console.WriteLine("ItemRotator invalid ID passed ({0}) - no switch", id);
                return false;
            }

            //Tidy up if needed; in production mode a non-compatible ID leaves the swap in place
            if (LastModelSwitch.Item2 != -1 && !(ProductionMode && !OTSelected.ProfileUpgrade.CompatibleIDList.Contains(id)))
            {
                // Item2 of -1 means no flip is active. Undoing first lets a new flip start from
                // the restored order. In production mode with an incompatible ID, the old flip is
                // kept.
                Console.WriteLine("Item_Rotator Undo Switch {1} before ID: {0}", id, LastModelSwitch);
                reload = SwitchItems( LastModelSwitch.Item1, LastModelSwitch.Item2);
                LastModelSwitch = new Tuple<int, int>(-1, -1);
            }

            // In production mode a non-compatible ID is only logged, and reload stays false.
            if (ProductionMode && !OTSelected.ProfileUpgrade.CompatibleIDList.Contains(id))
            {
                Console.WriteLine("ItemRotator ProductionMode cannot switch to new ID: {0}, OTSelected ID: {1}. Compatible IDs: {2}", id, OTSelected.IDValue, OTSelected.ProfileUpgrade.CompatibleIDList.ToString());
            }
            else if (OTList.UpgradeDict.ContainsKey(id))
            {
                // The flip is recorded as (id, mapped ID) so a later call can swap the same pair
                // back.
                Console.WriteLine("Item_Rotator Switch ID: {0} to position of ID: {1}", id, OTList.UpgradeDict[id]);
                reload = SwitchItems(id, OTList.UpgradeDict[id]);
                LastModelSwitch = new Tuple<int, int>(id, OTList.UpgradeDict[id]);
            }

            return reload;
        }

        private bool SwitchItems(int ID1, int ID2)
        {
            // The method returns true only when it flips the two entries. That requires the IDs to
            // differ and at least one of their indices to be on the model list; equal IDs return
            // false before any lookup.
            if (ID1 == ID2)
                return false;
            int index1 = OTList.GetIndexFromID(ID1);
            int index2 = OTList.GetIndexFromID(ID2);

            if (OTList.IsItemOnModelList(index1) || OTList.IsItemOnModelList(index2))
            {
                OTList.FlipItems(index1, index2);
                return true;
            }
            return false;
        }
        #endregion

        #region Driver ID, Connected status
        private void UpdateMainFormStatus(Tuple<int,int> tu, bool UpdateMessageOnly = false)
        {
            // Item1 is a driver ID (0 or more) or a negative OTStatus code. Item2 is the driver's
            // minor firmware version, compared with FirmMinorVersion and used to pick the model
            // entry for ID 4098.
            int status = tu.Item1;
            int minorFirmwareVersion = tu.Item2;
            bool reload = false;


            // A repeated status skips the full update. Only the waiting texts, a possible
            // item-rotation swap and the NAED label are refreshed, and the buttons keep their
            // state.
            if (status == lastOTStatus)
            {
                // The first Waiting status returns in the switch below before any UI change, so
                // the waiting texts appear from the second consecutive Waiting status onward.
                if (status == (int)ComPort.OTStatus.Waiting)
                {
                    statusLabelComboxStatus.Text = StringRes.Status_Waiting;
                    statusLabelDriverStatus.Text = StringRes.Status_Waiting;
                    formTemp.setConnected(false);
                }

                //Check for item rotation profile swap 
                if (OTList.UpgradeDict.ContainsKey(OTSelected.IDValue) && status == (int)ComPort.OTStatus.OTNotFound)
                {
                    // When no driver is found while the selected model has an UpgradeDict entry,
                    // the mapped ID is tried. After a flip, OTSelected becomes the entry at that
                    // ID's new position and its profile is applied.
                    reload = CompatibleItemRotator(OTList.UpgradeDict[OTSelected.IDValue]);

                    if (reload)
                    {
                        OTSelected = OTList.Items[OTList.GetIndexFromID(OTList.UpgradeDict[OTSelected.IDValue])];
                        ApplyProfile();
                        reload = false;
                    }
                }


                if (!IsAutoProgramming)
                {
                    // A status below 0 means no driver ID was read. When the selected model is an
                    // upgrade target, the label then shows the compatible NAEDs instead of its
                    // own.
                    if (OTList.UpgradeDict.ContainsValue(OTSelected.IDValue) && status<0)
                    {
                        labelNAED.Text = OTSelected.ProfileUpgrade.CompatibleNAEDs;
                    }
                    else
                    {
                        labelNAED.Text = OTSelected.NAED;
                    }
                }
                return;
            }

            // The status is stored before any early return, so the first Waiting status is already
            // remembered when the switch returns.
            lastOTStatus = status;

            bool comboxDetected = false;
            bool OTDetected = false;           
            // This is set when production mode meets a known but wrong driver: the wrong-driver
            // message is shown, yet Read stays enabled.
            bool suppress_driver_warning = false;
            
            string message = "";

            if (status >= 0) // Driver ID detected
            {
                //Check for item rotation profile swap               
                reload = CompatibleItemRotator(status);
                // Any non-negative status means the tool itself answered, so the tool LED turns
                // green even for unknown IDs.
                comboxDetected = true;
                                                
                // && binds tighter than ||. The driver counts as detected when both ID and minor
                // firmware match, or when a production-mode flip just happened. Example: with
                // selected ID 4098 and minor version 3, status (4098, 3) matches, while (4098, 5)
                // falls to the else branch.
                if (status == OTSelected.IDValue && minorFirmwareVersion == OTSelected.FirmMinorVersion || reload && ProductionMode)  // Detected equals selected
                {
                    OTDetected = true;
                }
                else
                {
                    int index = OTList.GetIndexFromID(status);
                    if (index >= 0)
                    {                        
                        // Outside auto programming and production mode, a known driver selects its
                        // own model in the combo. AllowCancelSaveProfile is false while the
                        // selection changes and true afterwards.
                        if (!IsAutoProgramming && !ProductionMode)  // if it is not Autoprogram and not Production mode
                        {
                            OTDetected = true;
                            AllowCancelSaveProfile = false;                            
                            // For ID 4098 the model index depends on the minor firmware: 4 or
                            // higher selects the entry after the one found for the ID. A minor
                            // version of 0 leaves the selection unchanged and the driver not yet
                            // detected, so the next poll handles the ID again.
                            if(status == 4098)
                            {                                
                                if(minorFirmwareVersion != 0)
                                {
                                    if((tu.Item1 == 4098) && tu.Item2>=4)
                                    {
                                        cbboxOTModels.SelectedIndex = index + 1;
                                    }
                                    else
                                    {
                                        cbboxOTModels.SelectedIndex = index;
                                    }
                                }
                                else
                                {
                                    OTDetected = false;
                                    lastOTStatus = -3;
                                }
                            }
                            else
                            {
                                cbboxOTModels.SelectedIndex = index;
                            }
                            AllowCancelSaveProfile = true;
                        }
                        else if(ProductionMode)
                        {
                            // In production mode the combo selection is left unchanged for a known
                            // wrong driver.
                            suppress_driver_warning = true;
                            message = StringRes.Msg_Auto_WrongDriver;
                        }
                    }
                    else if (status > 60000)
                    {
                        // IDs above 60000 that are not in OTList are reported as a wrong
                        // connection rather than a wrong driver.
                        message = StringRes.Msg_Auto_WrongConnection;
                    }
                    else
                    {
                        // Not in list - Not supported             
                        message = StringRes.Msg_Auto_WrongDriver;
                    }
                }
       
            }
            else
            {
                // For negative codes, ComboxNotFound leaves both LEDs red and OTNotFound turns
                // only the tool LED green. Waiting returns before any UI change, and any other
                // code shows its number as the driver message.
                switch (status)
                {
                    case (int)ComPort.OTStatus.ComboxNotFound:
                        break;

                    case (int)ComPort.OTStatus.Waiting:
                        return;

                    case (int)ComPort.OTStatus.OTNotFound:
                        comboxDetected = true;
                        break;

                    default:
                        message = String.Format("Error Code = {0}.", status);
                        break;
                }
            }


            // Apply to UI
            if (!comboxDetected)
            {
                statusLabelComboxStatus.Text = StringRes.Status_ToolNotDetected;
                statusLabelComboxStatus.Image = imageListLED.Images[(int)LEDColors.Red];
            }
            else
            {
                statusLabelComboxStatus.Text = StringRes.Status_ToolReady;
                statusLabelComboxStatus.Image = imageListLED.Images[(int)LEDColors.Green];
            }
            if (!OTDetected)
            {
                // A blank message falls back to the generic not-detected text.
                statusLabelDriverStatus.Text = String.IsNullOrWhiteSpace(message) ? StringRes.Status_DriverNotDetected : message;
                statusLabelDriverStatus.Image = imageListLED.Images[(int)LEDColors.Red];
                formTemp.setConnected(false);
            }
            else
            {
                statusLabelDriverStatus.Text = StringRes.Status_DriverReady;
                statusLabelDriverStatus.Image = imageListLED.Images[(int)LEDColors.Green];

                // The temperature window is marked connected only when all three log addresses are
                // set. A -1 in any of them leaves its state unchanged.
                if (OTSelected.TempAddressLog1 != -1 && OTSelected.TempAddressLog2 != -1 && OTSelected.TempAddressLog3 != -1)
                {
                    formTemp.setConnected(true);
                }
            }
            statusStripMain.Refresh();

            // Update properties            
            ComboxConnected = comboxDetected;
            OTConnected = OTDetected;

            // Enable/Disable buttons and other controls
            comboxDetected = comboxDetected & driverSettingsAreValid;
            // driverSettingsAreValid is combined in after ComboxConnected is stored, so that
            // property reflects the tool alone while Auto Program also needs valid settings.
            // UpdateMessageOnly leaves all three controls untouched.
            if (!UpdateMessageOnly)
            {
                btnAutoProgram.Enabled = comboxDetected && OTSelected.IDValue != 0;
                btnRead.Enabled = ((OTDetected && OTSelected.IDValue != 0) || suppress_driver_warning);
                // The model combo is locked while a driver is detected and unlocked otherwise.
                cbboxOTModels.Enabled = !OTDetected;
            }

            // After a flip, GetIndexFromID(status) returns the detected ID's new position, and the
            // profile of that entry is applied.
            if (reload)
            {
                // Load suggested driver!
                OTSelected = OTList.Items[OTList.GetIndexFromID(status)];

                ApplyProfile();
                if (!IsAutoProgramming)
                {
                    labelNAED.Text = OTSelected.NAED;
                }
                reload = false;
            }
        }
        #endregion

        #region Auto Program/Program Button functions
        /// <summary>
        /// Checks for a change in OT Status if that is the case, then executes the correct function
        /// </summary>
        /// <param name="status">Current Status of OT</param>
        private bool AutoProgCheckDisconnect(int status)
        {
            // Any negative status counts as a disconnect. The window shows Disconnected, the state
            // returns to NotConnected, and true tells the caller the reading was handled. The NAED
            // label shows compatible NAEDs when the selected ID is a key or a value in
            // UpgradeDict.
            if (status < 0)
            {
                if (OTList.UpgradeDict.ContainsValue(OTSelected.IDValue) || OTList.UpgradeDict.ContainsKey(OTSelected.IDValue))
                {
                    labelNAED.Text = OTSelected.ProfileUpgrade.CompatibleNAEDs;
                }
                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.Disconnected);
                autoProgState = AutoProgState.NotConnected;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks for a change in OT Status if that is the case, then executes the correct function
        /// </summary>
        /// <param name="status">Current Status of OT</param>
        private bool AutoProgCheckWrongID(int status)
        {
            // Status 0 and the selected ID pass. Any other positive ID sets the WrongID state.
            // Example: with selected ID 4100, status 60010 shows WrongConnection, but the state is
            // still WrongID.
            if (status > 0 && status != OTSelected.IDValue)
            {
                if (status > 60000)
                {
                    formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongConnection);
                }
                else
                {
                    formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongID);
                }
                autoProgState = AutoProgState.WrongID;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks for a change in OT Status if that is the case, then executes the correct function
        /// </summary>
        /// <param name="status">Current Status of OT</param>
        private bool AutoProgCheckConnect(int status)
        {
            RestCommunicator rest_communicator = new RestCommunicator();
            
            // With barcode interruption on, programming waits while the profile window is open.
            // Returning false lets the caller go on to AutoProgCheckWrongID.
            if (profile_window_is_open && Settings.barcodeInteruption)
            {
                Console.WriteLine("Warning... Profile Window still open, returning False on AutoProgCheckConnect");
                return false;
            }

            // With no driver yet, false is returned, and the caller's wrong-ID check then ignores
            // the negative status.
            if (status == (int)ComPort.OTStatus.OTNotFound)
            {
                return false;
            }
            else if (status == OTSelected.IDValue)
            {
                // Update repaints the label at once, before DoProgramming runs.
                if (labelNAED.Text != OTSelected.NAED)
                {
                    labelNAED.Text = OTSelected.NAED;
                    labelNAED.Update();
                }

                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.Connected);
                autoProgState = AutoProgState.InProgress;
                // The argument is 0 for a matching driver here, 1 for a wrong ID and 2 for a
                // reverse-polarity connection below. The bool result picks OTProgOK or
                // OTProgError.
                if (DoProgramming(0))
                {
                    autoProgState = AutoProgState.OTProgOK;
                    // After success, barcode interruption, or a dynamically created profile with
                    // print_var2_running at -1, resets the combo to its first entry and loads a
                    // profile through the auto-program window. Both can run in one pass.
                    if (Settings.barcodeInteruption)
                    {
                        cbboxOTModels.SelectedIndex = 0;
                        formAutoProgram.external_button_click_load_profile();
                    }                    
                    if (Properties.Settings.Default.print_var2_running == -1 && Profile.FileName != null && Profile.FileName.Contains("Dynamically Created"))
                    {
                        cbboxOTModels.SelectedIndex = 0;
                        formAutoProgram.external_button_click_load_profile();
                    }
                }
                else
                {
                    // A failure sets the count to 1 and clears AutoProgErrorDisconnected, so
                    // DoAutoProgramming waits for a disconnect before counting further failures.
                    autoProgState = AutoProgState.OTProgError;
                    AutoProgErrorCounter = 1;
                    formAutoProgram.SetCounterFailure(AutoProgErrorCounter);
                    AutoProgErrorDisconnected = false;
                    formAutoProgram.ButtonText = StringRes.OK;
                }
                return true;
            }
            else
            {
                // Other statuses above 60000 are handled as reverse polarity and the rest as an
                // incorrect driver. Both paths enter an error state with a count of 1, log a
                // failure with unknown serial, NAED and name, and send otData with an error code.
                if (status > 60000)
                {
                    DoProgramming(2);
                    autoProgState = AutoProgState.WrongConnection;
                    AutoProgErrorCounter = 1;
                    formAutoProgram.SetCounterFailure(AutoProgErrorCounter);
                    AutoProgErrorDisconnected = false;
                    formAutoProgram.ButtonText = StringRes.OK;

                    Logger logger = new Logger();
                    programming_options.Add("Serial Number", "Unknown");
                    programming_options.Add("NAED", "Unknown");
                    programming_options.Add("Device Name", "Unknown");
                    logger.Log("Fail [Reverse Polarity]", programming_options);

                    otData.status = "error";
                    otData.error_code = "Reverse Polarity";
                    var otData_temp = new OTProgramTool.beans.OTdata(otData);

                    rest_communicator.send_otdata(otData_temp);

                    // Both are cleared after the send, so the next failure starts from empty and
                    // adds the same three entries again.
                    programming_options.Clear();
                    otData.clear();
                }
                else
                {
                    Console.WriteLine("AutoProgram - Wrong ID: {0} should be {1}", status, OTSelected.IDValue);
                    DoProgramming(1);
                    autoProgState = AutoProgState.WrongID;
                    AutoProgErrorCounter = 1;
                    formAutoProgram.SetCounterFailure(AutoProgErrorCounter);
                    AutoProgErrorDisconnected = false;
                    formAutoProgram.ButtonText = StringRes.OK;
                    Logger logger = new Logger();
                    programming_options.Add("Serial Number", "Unknown");
                    programming_options.Add("NAED", "Unknown");
                    programming_options.Add("Device Name", "Unknown");
                    logger.Log("Fail [Incorrect Driver]", programming_options);

                    otData.status = "error";
                    otData.error_code = "Incorrect Driver";
                    var otData_temp = new OTProgramTool.beans.OTdata(otData);

                    rest_communicator.send_otdata(otData_temp);

                    programming_options.Clear();
                    otData.clear();
                }
                return true;

            }
        }

        /// <summary>
        /// Checks the OT Status once more, then executes the correct function for the current auto program state.
        /// </summary>
        /// <param name="status">Current Status of OT</param>
        private void DoAutoProgramming(int status)
        {
            // Runs one step of the auto-program state machine. Each call reads the status once
            // more, then acts on autoProgState. InProgress has no case here; AutoProgCheckConnect
            // sets it and replaces it within the same call.
            RestCommunicator rest_communicator = new RestCommunicator();


            // Without the auto-program window there is nothing to update, so the call does
            // nothing.
            if (formAutoProgram == null)
            {
                return;
            }
            // times_detected is 1, so the loop makes one fresh read. If that read differs from
            // status, the reading is dropped and nothing changes.
            for(int times_detected = 1, i = 0; i < times_detected; i++)
            {
                if(comPort.CheckOTStatusThenStop().Item1 != status)
                {
                    return;
                }                 
            }

            switch (autoProgState)
            {
                // Connect is tried first. If it did not handle the status, for example while the
                // profile window is open, a wrong ID is still reported.
                case AutoProgState.NotConnected:   
                    if (AutoProgCheckConnect(status))
                    {
                        return;
                    }
                    if (AutoProgCheckWrongID(status))
                    {
                        return;
                    }
                    break;

                case AutoProgState.WrongID:
                    // Failures are counted per reconnect. A status of 0 or less sets
                    // AutoProgErrorDisconnected, and the next qualifying reading counts one more
                    // failure and clears the flag.
                    if (AutoProgErrorDisconnected)
                    {
                        // For a selected ID other than -1, this holds only for status -1, so a -1
                        // reading keeps waiting. Any other reading, the selected ID included,
                        // counts another incorrect-driver failure.
                        if (status != OTSelected.IDValue && (status == OTSelected.IDValue || status == -1))
                        {
                            break;
                        }
                        // Incorrect connection
                        AutoProgErrorCounter++;
                        formAutoProgram.SetCounterFailure(AutoProgErrorCounter);
                        AutoProgErrorDisconnected = false;

                        Logger logger = new Logger();
                        programming_options.Add("Serial Number", "Unknown");
                        programming_options.Add("NAED", "Unknown");
                        programming_options.Add("Device Name", "Unknown");
                        logger.Log("Fail [Incorrect Driver]", programming_options);

                        otData.status = "error";
                        otData.error_code = "Incorrect Driver";

                        var otData_temp = new OTProgramTool.beans.OTdata(otData);

                        rest_communicator.send_otdata(otData_temp);

                        programming_options.Clear();
                        otData.clear();
                    }
                    else
                    {
                        if (status <= 0)
                        {
                            // Disconnect
                            AutoProgErrorDisconnected = true;
                        }
                    }
                    break;

                case AutoProgState.WrongConnection:
                    if (AutoProgErrorDisconnected)
                    {
                        // This is the same test as in WrongID: only a -1 reading keeps waiting.
                        // The failure is logged as a wrong connection and sent with its own error
                        // code.
                        if (status != OTSelected.IDValue && (status == OTSelected.IDValue || status == -1))
                        {
                            break;
                        }

                        // Incorrect Orientation - Wrong Connection
                        AutoProgErrorCounter++;
                        formAutoProgram.SetCounterFailure(AutoProgErrorCounter);
                        AutoProgErrorDisconnected = false;

                        Logger logger = new Logger();
                        programming_options.Add("Serial Number", "Unknown");
                        programming_options.Add("NAED", "Unknown");
                        programming_options.Add("Device Name", "Unknown");
                        logger.Log("Fail [Wrong Connection]", programming_options);

                        otData.status = "error";
                        otData.error_code = "Inadequate Connection 3";

                        var otData_temp = new OTProgramTool.beans.OTdata(otData);

                        rest_communicator.send_otdata(otData_temp);

                        programming_options.Clear();
                        otData.clear();
                    }
                    else
                    {
                        if (status <= 0)
                        {
                            // Disconnect
                            AutoProgErrorDisconnected = true;
                        }
                    }
                    break;

                // After a good program, a disconnect returns to NotConnected and a different
                // positive ID moves to WrongID. With status 0 or the selected ID, a web API
                // session closes the window and reports ok.
                case AutoProgState.OTProgOK:
                    if (AutoProgCheckDisconnect(status))
                    {
                        break;
                    }
                    if (AutoProgCheckWrongID(status))
                    {
                        break;
                    }
                    if (Properties.Settings.Default.webApi && webapi_initiate_call)
                    {
                        formAutoProgram.Close();
                        webapi_programming_status = "ok";
                    }
                    break;

                case AutoProgState.OTProgError:
                    if (AutoProgErrorDisconnected)
                    {
                        // For a selected ID other than -1, this reduces to status not being -1.
                        // After a disconnect, any other reading, the selected ID included, counts
                        // one more inadequate-connection failure.
                        if (status == OTSelected.IDValue || (status != OTSelected.IDValue && status != -1))
                        {
                            // Incorrect connection
                            AutoProgErrorCounter++;
                            formAutoProgram.SetCounterFailure(AutoProgErrorCounter);
                            AutoProgErrorDisconnected = false;

                            Logger logger = new Logger();
                            programming_options.Add("Serial Number", "Unknown");
                            programming_options.Add("NAED", "Unknown");
                            programming_options.Add("Device Name", "Unknown");
                            logger.Log("Fail [Inadequate Connection]", programming_options);

                            otData.status = "error";
                            otData.error_code = "Inadequate Connection 1";

                            var otData_temp = new OTProgramTool.beans.OTdata(otData);

                            rest_communicator.send_otdata(otData_temp);

                            programming_options.Clear();
                            otData.clear();
                        }
                    }
                    else
                    {
                        if (status <= 0)
                        {
                            // Disconnect
                            AutoProgErrorDisconnected = true;
                        }
                    }
                    // Unlike OTProgOK, this runs on every reading in OTProgError and closes the
                    // window with status error in a web API session.
                    if (Properties.Settings.Default.webApi && webapi_initiate_call)
                    {
                        formAutoProgram.Close();
                        webapi_programming_status = "error";
                    }
                    break;
            }
        }
        #endregion
    }
}
