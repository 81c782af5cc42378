/*
 * Handles the tunable-white and custom light-engine controls of the main form and keeps Profile in
 * step with them. Turning tunable white on shows its panel and fills the board, lumen and
 * board-count fields from Profile or from fixed defaults. Turning the custom light engine on fills
 * the table of CCT, warm-white and cool-white current boxes from the saved Profile arrays or from
 * a default table, then runs CLE_Validated. CLE_Validated parses the enabled rows, rejects
 * duplicate or misordered columns and an exceeded power budget, and on success writes the table,
 * derived coefficients and CCT endpoints into Profile. The flags driverSettingsAreValid and
 * btnAutoProgram.Enabled are shared: CLE_Validated clears both first and sets them again only when
 * every check passes, while the checkbox handlers set them directly when leaving a mode.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Newtonsoft.Json;
using BarcodeLib;

using System.Net.Sockets;
using System.Linq;

using System.Windows.Forms.DataVisualization.Charting;
using MathNet.Numerics;


using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Validates the custom light-engine table and stores it in Profile when it is accepted.
        /// Rows 1 to 4 are always read. Rows 5 and 6 join only when their enable checkboxes are
        /// ticked, so each column array has 4, 5 or 6 entries with the same row-to-slot mapping.
        /// Checks run in a fixed order: CCT, then WW current, then CW current, then total power.
        /// The first failure shows its message and stops the chain.
        /// </summary>
        private void CLE_Validated()
        {
            // Nothing is parsed or stored unless both custom light engine and tunable white are
            // on. The trailing box-state update after the try block still runs in that case.
            if (ckboxTW_CustomLE.Checked == true && ckboxTunableWhite.Checked == true)
            {
                int[] tboxValues = new int[4];
                int[] iWW = new int[6];
                int[] iCW = new int[6];
                // Programming is blocked up front. Only the fully successful path near the end
                // turns these back on, so any error message or exception leaves both off.
                btnAutoProgram.Enabled = false;
                driverSettingsAreValid = false;
                // int.Parse throws on an empty or non-numeric box. The catch then ends validation
                // with programming disabled and the error shown.
                try
                {
                    //Check for valid input CCT, WW, CW
                    if(ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == true)
                    {
                        // Allow inputs for all 6 channel
                        this.tboxCCT5.Enabled = true;
                        this.tboxCurrentWW5.Enabled = true;
                        this.tboxCurrentCW5.Enabled = true;
                        this.tboxCCT6.Enabled = true;
                        this.tboxCurrentWW6.Enabled = true;
                        this.tboxCurrentCW6.Enabled = true;
                        // With rows 5 and 6 both on, the CCT values go into six slots in row
                        // order. For example, the defaults give [2700, 3500, 4000, 4500, 5500,
                        // 6500].
                        tboxValues = new int[6];
                        tboxValues[0] = int.Parse(this.tboxCCT1.Text);
                        tboxValues[1] = int.Parse(this.tboxCCT2.Text);
                        tboxValues[2] = int.Parse(this.tboxCCT3.Text);
                        tboxValues[3] = int.Parse(this.tboxCCT4.Text);
                        tboxValues[4] = int.Parse(this.tboxCCT5.Text);
                        tboxValues[5] = int.Parse(this.tboxCCT6.Text);
                    }
                    else if(ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == false)
                    {
                        // Allow inputs for 5 channels
                        this.tboxCCT5.Enabled = true;
                        this.tboxCurrentWW5.Enabled = true;
                        this.tboxCurrentCW5.Enabled = true;
                        this.tboxCCT6.Enabled = false;
                        this.tboxCurrentWW6.Enabled = false;
                        this.tboxCurrentCW6.Enabled = false;
                        tboxValues = new int[5];
                        tboxValues[0] = int.Parse(this.tboxCCT1.Text);
                        tboxValues[1] = int.Parse(this.tboxCCT2.Text);
                        tboxValues[2] = int.Parse(this.tboxCCT3.Text);
                        tboxValues[3] = int.Parse(this.tboxCCT4.Text);
                        tboxValues[4] = int.Parse(this.tboxCCT5.Text);
                    }
                    else if(ckboxEnCLE_Curr5.Checked == false && ckboxEnCLE_Curr6.Checked == true)
                    {
                        // Allow inputs for 5 channels
                        this.tboxCCT5.Enabled = false;
                        this.tboxCurrentWW5.Enabled = false;
                        this.tboxCurrentCW5.Enabled = false;
                        this.tboxCCT6.Enabled = true;
                        this.tboxCurrentWW6.Enabled = true;
                        this.tboxCurrentCW6.Enabled = true;
                        // Row 5 is skipped here, so slot 4 holds CCT6. With the default boxes the
                        // array is [2700, 3500, 4000, 4500, 6500].
                        tboxValues = new int[5];
                        tboxValues[0] = int.Parse(this.tboxCCT1.Text);
                        tboxValues[1] = int.Parse(this.tboxCCT2.Text);
                        tboxValues[2] = int.Parse(this.tboxCCT3.Text);
                        tboxValues[3] = int.Parse(this.tboxCCT4.Text);
                        tboxValues[4] = int.Parse(this.tboxCCT6.Text);
                    }
                    else
                    {
                        // Allow inputs for 4 channels
                        this.tboxCCT5.Enabled = false;
                        this.tboxCurrentWW5.Enabled = false;
                        this.tboxCurrentCW5.Enabled = false;
                        this.tboxCCT6.Enabled = false;
                        this.tboxCurrentWW6.Enabled = false;
                        this.tboxCurrentCW6.Enabled = false;
                        // With neither row 5 nor row 6 on, only the first four rows are read. For
                        // example, [2700, 3500, 4000, 4500].
                        tboxValues = new int[4];
                        tboxValues[0] = int.Parse(this.tboxCCT1.Text);
                        tboxValues[1] = int.Parse(this.tboxCCT2.Text);
                        tboxValues[2] = int.Parse(this.tboxCCT3.Text);
                        tboxValues[3] = int.Parse(this.tboxCCT4.Text);
                    }


                    // Duplicates are tested first, so a list with a repeated value gets the
                    // duplicate message whatever its order.
                    if (ContainsDuplicates(tboxValues))
                    {
                        MessageBox.Show("CCT values cannot be duplicated", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (inWrongOrder(tboxValues, 'i'))
                    {
                        MessageBox.Show("CCT values must be in increasing order", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else {
                        //Check for valid input WW_Current
                        if (ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == true)
                        {
                            // Allow inputs for all 6 channel
                            this.tboxCCT5.Enabled = true;
                            this.tboxCurrentWW5.Enabled = true;
                            this.tboxCurrentCW5.Enabled = true;
                            this.tboxCCT6.Enabled = true;
                            this.tboxCurrentWW6.Enabled = true;
                            this.tboxCurrentCW6.Enabled = true;
                            // The WW column uses the same four layouts as the CCT column. So iWW
                            // has the same length as tboxValues, and slot k refers to the same
                            // row.
                            iWW = new int[6];
                            iWW[0] = int.Parse(this.tboxCurrentWW1.Text);
                            iWW[1] = int.Parse(this.tboxCurrentWW2.Text);
                            iWW[2] = int.Parse(this.tboxCurrentWW3.Text);
                            iWW[3] = int.Parse(this.tboxCurrentWW4.Text);
                            iWW[4] = int.Parse(this.tboxCurrentWW5.Text);
                            iWW[5] = int.Parse(this.tboxCurrentWW6.Text);
                        }
                        else if (ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == false)
                        {
                            // Allow inputs for 5 channels
                            this.tboxCCT5.Enabled = true;
                            this.tboxCurrentWW5.Enabled = true;
                            this.tboxCurrentCW5.Enabled = true;
                            this.tboxCCT6.Enabled = false;
                            this.tboxCurrentWW6.Enabled = false;
                            this.tboxCurrentCW6.Enabled = false;
                            iWW = new int[5];
                            iWW[0] = int.Parse(this.tboxCurrentWW1.Text);
                            iWW[1] = int.Parse(this.tboxCurrentWW2.Text);
                            iWW[2] = int.Parse(this.tboxCurrentWW3.Text);
                            iWW[3] = int.Parse(this.tboxCurrentWW4.Text);
                            iWW[4] = int.Parse(this.tboxCurrentWW5.Text);
                        }
                        else if (ckboxEnCLE_Curr5.Checked == false && ckboxEnCLE_Curr6.Checked == true)
                        {
                            // Allow inputs for 5 channels
                            this.tboxCCT5.Enabled = false;
                            this.tboxCurrentWW5.Enabled = false;
                            this.tboxCurrentCW5.Enabled = false;
                            this.tboxCCT6.Enabled = true;
                            this.tboxCurrentWW6.Enabled = true;
                            this.tboxCurrentCW6.Enabled = true;
                            iWW = new int[5];
                            iWW[0] = int.Parse(this.tboxCurrentWW1.Text);
                            iWW[1] = int.Parse(this.tboxCurrentWW2.Text);
                            iWW[2] = int.Parse(this.tboxCurrentWW3.Text);
                            iWW[3] = int.Parse(this.tboxCurrentWW4.Text);
                            iWW[4] = int.Parse(this.tboxCurrentWW6.Text);
                        }
                        else
                        {
                            // Allow inputs for 4 channels
                            this.tboxCCT5.Enabled = false;
                            this.tboxCurrentWW5.Enabled = false;
                            this.tboxCurrentCW5.Enabled = false;
                            this.tboxCCT6.Enabled = false;
                            this.tboxCurrentWW6.Enabled = false;
                            this.tboxCurrentCW6.Enabled = false;
                            iWW = new int[4];
                            iWW[0] = int.Parse(this.tboxCurrentWW1.Text);
                            iWW[1] = int.Parse(this.tboxCurrentWW2.Text);
                            iWW[2] = int.Parse(this.tboxCurrentWW3.Text);
                            iWW[3] = int.Parse(this.tboxCurrentWW4.Text);
                        }
                        if (ContainsDuplicates(iWW))
                        {
                            MessageBox.Show("WW current values cannot be duplicated", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (inWrongOrder(iWW, 'd'))
                        {
                            MessageBox.Show("WW current values must be in decreasing order", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else 
                        {
                            //Check for valid input CW_Current
                            if (ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == true)
                            {
                                // Allow inputs for all 6 channel
                                this.tboxCCT5.Enabled = true;
                                this.tboxCurrentWW5.Enabled = true;
                                this.tboxCurrentCW5.Enabled = true;
                                this.tboxCCT6.Enabled = true;
                                this.tboxCurrentWW6.Enabled = true;
                                this.tboxCurrentCW6.Enabled = true;
                                iCW = new int[6];
                                iCW[0] = int.Parse(this.tboxCurrentCW1.Text);
                                iCW[1] = int.Parse(this.tboxCurrentCW2.Text);
                                iCW[2] = int.Parse(this.tboxCurrentCW3.Text);
                                iCW[3] = int.Parse(this.tboxCurrentCW4.Text);
                                iCW[4] = int.Parse(this.tboxCurrentCW5.Text);
                                iCW[5] = int.Parse(this.tboxCurrentCW6.Text);
                            }
                            else if (ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == false)
                            {
                                // Allow inputs for 5 channels
                                this.tboxCCT5.Enabled = true;
                                this.tboxCurrentWW5.Enabled = true;
                                this.tboxCurrentCW5.Enabled = true;
                                this.tboxCCT6.Enabled = false;
                                this.tboxCurrentWW6.Enabled = false;
                                this.tboxCurrentCW6.Enabled = false;
                                iCW = new int[5];
                                iCW[0] = int.Parse(this.tboxCurrentCW1.Text);
                                iCW[1] = int.Parse(this.tboxCurrentCW2.Text);
                                iCW[2] = int.Parse(this.tboxCurrentCW3.Text);
                                iCW[3] = int.Parse(this.tboxCurrentCW4.Text);
                                iCW[4] = int.Parse(this.tboxCurrentCW5.Text);
                            }
                            else if (ckboxEnCLE_Curr5.Checked == false && ckboxEnCLE_Curr6.Checked == true)
                            {
                                // Allow inputs for 5 channels
                                this.tboxCCT5.Enabled = false;
                                this.tboxCurrentWW5.Enabled = false;
                                this.tboxCurrentCW5.Enabled = false;
                                this.tboxCCT6.Enabled = true;
                                this.tboxCurrentWW6.Enabled = true;
                                this.tboxCurrentCW6.Enabled = true;
                                iCW = new int[5];
                                iCW[0] = int.Parse(this.tboxCurrentCW1.Text);
                                iCW[1] = int.Parse(this.tboxCurrentCW2.Text);
                                iCW[2] = int.Parse(this.tboxCurrentCW3.Text);
                                iCW[3] = int.Parse(this.tboxCurrentCW4.Text);
                                iCW[4] = int.Parse(this.tboxCurrentCW6.Text);
                            }
                            else
                            {
                                // Allow inputs for 4 channels
                                this.tboxCCT5.Enabled = false;
                                this.tboxCurrentWW5.Enabled = false;
                                this.tboxCurrentCW5.Enabled = false;
                                this.tboxCCT6.Enabled = false;
                                this.tboxCurrentWW6.Enabled = false;
                                this.tboxCurrentCW6.Enabled = false;
                                iCW = new int[4];
                                iCW[0] = int.Parse(this.tboxCurrentCW1.Text);
                                iCW[1] = int.Parse(this.tboxCurrentCW2.Text);
                                iCW[2] = int.Parse(this.tboxCurrentCW3.Text);
                                iCW[3] = int.Parse(this.tboxCurrentCW4.Text);
                            }
                            if (ContainsDuplicates(iCW))
                            {
                                MessageBox.Show("CW current values cannot be duplicated", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (inWrongOrder(iCW, 'i'))
                            {
                                MessageBox.Show("CW current values must be in increasing order", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                //  Enable UI by the setting
                                if(ckboxEnCLE_Curr5.Checked == true )
                                {
                                    this.tboxCCT5.Enabled = true;
                                    this.tboxCurrentWW5.Enabled = true;
                                    this.tboxCurrentCW5.Enabled = true;
                                }
                                else
                                {
                                    this.tboxCCT5.Enabled = false;
                                    this.tboxCurrentWW5.Enabled = false;
                                    this.tboxCurrentCW5.Enabled = false;
                                }
                                if (ckboxEnCLE_Curr6.Checked == true)
                                {
                                    this.tboxCCT6.Enabled = true;
                                    this.tboxCurrentWW6.Enabled = true;
                                    this.tboxCurrentCW6.Enabled = true;
                                }
                                else
                                {
                                    this.tboxCCT6.Enabled = false;
                                    this.tboxCurrentWW6.Enabled = false;
                                    this.tboxCurrentCW6.Enabled = false;
                                }
                                // Check if the total power will be exceeded.
                                if (PowerCLE(iWW, iCW, int.Parse(this.tbVoltageCLE_WW.Text), int.Parse(this.tbVoltageCLE_CW.Text), OTSelected.TotalPow) == false)
                                {
                                    btnAutoProgram.Enabled = false;
                                    driverSettingsAreValid = false;
                                    tBoxLumenError.Clear();
                                    this.tBoxLumenError.ForeColor = Color.Red;
                                    // This path leaves programming disabled and writes none of the
                                    // table into Profile. Profile.Modified is still set after the
                                    // chain.
                                    this.tBoxLumenError.Text = StringRes.Msg_TotalPowerExceeded;
                                }
                                else
                                {

                                    //Clear the lumen errors
                                    tBoxLumenError.Clear();

                                    /// Adding KWW values from OT
                                    UInt16[] kw = process_CLE_table(tboxValues, iWW, 3);

                                    /// Adding KCW values from OT
                                    UInt16[] kc = process_CLE_table(tboxValues, iCW, 3);

                                    // The CCT list is passed through CLE.K2M, and its mean and
                                    // standard deviation are taken. Each result is passed through
                                    // CLE.ud2q6 before being stored as TW_Mean_CLE and TW_Std_CLE.
                                    int mean = CLE.ud2q6(CLE.mean(CLE.K2M(tboxValues)));
                                    UInt16 std = CLE.ud2q6(CLE.std(CLE.K2M(tboxValues)));
                                    // Clone gives Profile arrays separate from the local ones, so
                                    // later edits to either do not reach the other. The stored
                                    // arrays keep the 4, 5 or 6 length chosen above, which
                                    // checkBoxCustomLE_CheckedChanged later tests with Length.
                                    Profile.TW_CCT_CLE = (int[])tboxValues.Clone();
                                    Profile.TW_CurrentWW_CLE = (int[])(iWW.Clone());
                                    Profile.TW_CurrentCW_CLE = (int[])(iCW.Clone());
                                    Profile.TW_VoltWW_CLE = int.Parse(this.tbVoltageCLE_WW.Text);
                                    Profile.TW_VoltCW_CLE = int.Parse(this.tbVoltageCLE_CW.Text);
                                    Profile.TW_Mean_CLE = mean;
                                    Profile.TW_Std_CLE = std;
                                    Profile.TW_K0_WW_CLE = kw[0];
                                    Profile.TW_K1_WW_CLE = kw[1];
                                    Profile.TW_K2_WW_CLE = kw[2];
                                    Profile.TW_K3_WW_CLE = kw[3];
                                    Profile.TW_K0_CW_CLE = kc[0];
                                    Profile.TW_K1_CW_CLE = kc[1];
                                    Profile.TW_K2_CW_CLE = kc[2];
                                    Profile.TW_K3_CW_CLE = kc[3];
                                    // Convert.ToInt32 maps the checkbox state to 1 when ticked and
                                    // 0 when clear.
                                    Profile.EnCLE_Curr5 = Convert.ToInt32(ckboxEnCLE_Curr5.Checked);
                                    Profile.EnCLE_Curr6 = Convert.ToInt32(ckboxEnCLE_Curr5.Checked); //Set to be the same as Curr5 status.
                                    // Divides 1,000,000 by the first CCT in integer arithmetic.
                                    // For example, 2700 gives 370 (370.37 truncated). A CCT of 0
                                    // raises DivideByZeroException, which the catch turns into the
                                    // invalid-value message after the profile fields above have
                                    // already been written.
                                    Profile.TW_TcPhW = 1000000 / tboxValues[0];
                                    // TcPhC uses the last enabled row. With row 6 on, it is the
                                    // final slot whatever the length: index 5 with six rows, or
                                    // index 4 when row 5 is off. With only row 5 on it is index 4;
                                    // otherwise it is index 3. For example, a last CCT of 6500
                                    // gives 1000000 / 6500 = 153.
                                    if(ckboxEnCLE_Curr6.Checked == true)
                                    {
                                        Profile.TW_TcPhC = 1000000 / tboxValues[tboxValues.Length - 1];
                                    }
                                    else if (ckboxEnCLE_Curr5.Checked == true && ckboxEnCLE_Curr6.Checked == false)
                                    {
                                        Profile.TW_TcPhC = 1000000 / tboxValues[4];
                                    }
                                    else
                                    {
                                        Profile.TW_TcPhC = 1000000 / tboxValues[3];
                                    }
                                    driverSettingsAreValid = true;
                                    // The settings are now marked valid, but programming is
                                    // enabled only if comPort.isComboxReady is true.
                                    btnAutoProgram.Enabled = comPort.isComboxReady;
                                }
                            }
                        }
                    }
                    // These flags are set after every branch of the check chain, including those
                    // that only showed an error message. They are not set when parsing or the
                    // division throws.
                    Profile.Modified = true;
                    Profile.CLE_Modified = true;
                }
                catch
                {
                    // Any exception in the try block lands here: a failed int.Parse, a zero CCT,
                    // or anything thrown by the helper calls. Programming stays disabled from the
                    // start of the method.
                    this.tBoxLumenError.ForeColor = Color.Red;
                    this.tBoxLumenError.Text = StringRes.Tip_InvalidValue;
                }
            }
            // ---- Update textbox status---//
            if (ckboxEnCLE_Curr5.Checked == false)
            {
                this.tboxCCT5.Enabled = false;
                this.tboxCurrentWW5.Enabled = false;
                this.tboxCurrentCW5.Enabled = false;
            }
            if (ckboxEnCLE_Curr6.Checked == false)
            {
                this.tboxCCT6.Enabled = false;
                this.tboxCurrentWW6.Enabled = false;
                this.tboxCurrentCW6.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces whatever is typed into the board combo box with the NAED of selected_board, so
        /// its text keeps showing the current board.
        /// </summary>
        private void comboBox_tw_TextUpdate(object sender, EventArgs e)
        {
            this.cbbox_TW_SyrovioLE_NAED.Text = selected_board.naed.ToString();
        }

        private void em_voltage_textBox_TextChanged(object sender, EventArgs e)
        {
            // An empty or non-numeric box is skipped, so clearing or mistyping the field does not
            // throw.
            int voltage;
            if (!int.TryParse(this.em_voltage_textBox.Text, out voltage))
            {
                return;
            }
            // TryParse with default settings accepts a sign and surrounding whitespace, so a value
            // such as -5 reaches Profile.EMOutputVoltage. calculate_em_power runs only after the
            // profile value is updated.
            Profile.EMOutputVoltage = voltage;
            calculate_em_power();
        }

        /// <summary>
        /// Keeps the two dim-floor radio buttons opposite to each other and records the choice in
        /// AbsMinCurrentMode: 0 for standard and 1 otherwise.
        /// </summary>
        private void rbtnDimFloorCheckedChanged(object sender, EventArgs e)
        {
            // rbtnDimFloorTrue1 decides the result. Standart is set to its opposite, and the next
            // line then leaves True1 as it was. For example, with True1 checked, Standart becomes
            // unchecked and the mode is 1.
            rbtnDimFloorStandart.Checked = !rbtnDimFloorTrue1.Checked;
            rbtnDimFloorTrue1.Checked = !rbtnDimFloorStandart.Checked;
            Profile.AbsMinCurrentMode = (rbtnDimFloorStandart.Checked) ? 0 : 1;
        }

        /// <summary>
        /// Switches the form between tunable-white and single-channel output. Each call first hides
        /// and unticks the custom light engine and marks the settings valid. The branch below then
        /// configures one mode or the other.
        /// </summary>
        private void checkBox_tw_CheckedChanged(object sender, EventArgs e)
        {
            ckboxTW_CustomLE.Visible = false;
            panelTW_CustomLE.Visible = false;
            // Changing Checked here can raise ckboxTW_CustomLE's CheckedChanged event before the
            // rest of this method runs.
            ckboxTW_CustomLE.Checked = false;
            this.btnAutoProgram.Enabled = true;
            driverSettingsAreValid = true;
            panelLumenError.Visible = false;

            if (ckboxTunableWhite.Checked == true)
            {
                Profile.TWmode = 1;
                this.panelTW_SyrovioLE.Visible = true;
                ckboxTW_CustomLE.Visible = true;
                panelLumenError.Visible = true;
                // Tunable white forces logarithmic DALI dimming: the linear option is disabled and
                // DALIdefaultType is set to 0.
                radioDaliLinear.Enabled = false;
                radioDaliLog.Checked = true;
                Profile.DALIdefaultType = 0;
                gboxOutputCurrent.Visible = false;

                // A stored NAED of 0 means no board was chosen yet, so the first list entry is
                // selected and its text parsed into the profile. This needs at least one item
                // whose text parses as an integer.
                if (Profile.TWSelectedBoardNaed == 0)
                {
                    this.cbbox_TW_SyrovioLE_NAED.SelectedIndex = 0; // Default to first board in list
                    Profile.TWSelectedBoardNaed = int.Parse(this.cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString());
                }
                else
                {
                    int index = this.cbbox_TW_SyrovioLE_NAED.Items.IndexOf(Profile.TWSelectedBoardNaed.ToString());
                }


                // A stored value of 0 is treated as unset and replaced by a default in the box:
                // 4000 lumens here and 2 boards below. Nonzero values are shown as stored.
                if (Profile.TWmaxLumens == 0)
                {
                      this.tbox_TW_MaxLumens.Text = "4000";
                }
                else
                {
                    this.tbox_TW_MaxLumens.Text = Profile.TWmaxLumens.ToString();
                    this.tbox_TW_MaxLumens.Update();
                }

                if (Profile.TWnumBoards == 0)
                {
                      this.tbox_TW_NumBoards.Text = "2";
                }
                else
                {
                    this.tbox_TW_NumBoards.Text = Profile.TWnumBoards.ToString();
                    this.tbox_TW_NumBoards.Update();
                }


                // The CCT endpoints come from selected_board here, replacing any values
                // CLE_Validated stored from a custom table. The custom light engine was turned off
                // at the top of this method.
                Profile.TW_TcPhW = selected_board.TcPhW;
                Profile.TW_TcPhC = selected_board.TcPhC;

                // evalTWform runs last, after the board, lumen and board-count boxes hold their
                // values.
                evalTWform();
            }
            else
            {
                Profile.TWmode = 0;
                // Leaving tunable white runs calculate_2ch_power. It also restores the
                // output-current group and the linear DALI option that tunable-white mode hides or
                // disables.
                this.calculate_2ch_power();
                this.panelTW_SyrovioLE.Visible = false;
                panelLumenError.Visible = false;
                gboxOutputCurrent.Visible = true;
                radioDaliLinear.Enabled = true;
                driverSettingsAreValid = true;
                btnAutoProgram.Enabled = true;
            }

        }

        /// <summary>
        /// Shows the custom light-engine panel in place of the board panel and fills its table, or
        /// restores the board panel when either checkbox is off. CLEmode records which panel is in
        /// use.
        /// </summary>
        private void checkBoxCustomLE_CheckedChanged(object sender, EventArgs e)
        {
            if (ckboxTW_CustomLE.Checked == true && ckboxTunableWhite.Checked == true)
            {
                // These values are provisional. CLE_Validated below starts by disabling
                // programming and clearing validity, and sets both again only if the table passes.
                btnAutoProgram.Enabled = true;
                driverSettingsAreValid = false;

                this.panelTW_CustomLE.Visible = true;
                this.panelTW_SyrovioLE.Visible = false;

                // CLEmode 1 means a custom table was entered before, so the boxes are refilled
                // from the Profile arrays. Each array must hold at least four entries.
                if (Profile.CLEmode == 1)
                {
                    tboxCCT1.Text = Profile.TW_CCT_CLE[0].ToString();
                    tboxCCT2.Text = Profile.TW_CCT_CLE[1].ToString();
                    tboxCCT3.Text = Profile.TW_CCT_CLE[2].ToString();
                    tboxCCT4.Text = Profile.TW_CCT_CLE[3].ToString();
                    // Slots 5 and 6 exist only when the stored table had that many rows. A stored
                    // CCT of 0 in a slot marks the row unused, so its box is cleared and its
                    // checkbox unticked.
                    if(Profile.TW_CCT_CLE.Length > 4)
                    {
                        if (Profile.TW_CCT_CLE[4] != 0) {
                            tboxCCT5.Text = Profile.TW_CCT_CLE[4].ToString();
                            ckboxEnCLE_Curr5.Checked = true;
                        }
                        else
                        {
                            tboxCCT5.Clear();
                            Profile.EnCLE_Curr5 = 0;
                            ckboxEnCLE_Curr5.Checked = false;
                        }
                    }
                    if (Profile.TW_CCT_CLE.Length > 5)
                    {
                        if (Profile.TW_CCT_CLE[5] != 0)
                        {
                            tboxCCT6.Text = Profile.TW_CCT_CLE[5].ToString();
                            ckboxEnCLE_Curr6.Checked = true;
                        }
                        else
                        {
                            tboxCCT6.Clear();
                            Profile.EnCLE_Curr6 = 0;
                            ckboxEnCLE_Curr6.Checked = false;
                        }
                            
                    }
                        

                    tboxCurrentWW1.Text = Profile.TW_CurrentWW_CLE[0].ToString();
                    tboxCurrentWW2.Text = Profile.TW_CurrentWW_CLE[1].ToString();
                    tboxCurrentWW3.Text = Profile.TW_CurrentWW_CLE[2].ToString();
                    tboxCurrentWW4.Text = Profile.TW_CurrentWW_CLE[3].ToString();
                    // The WW and CW boxes for rows 5 and 6 follow the CCT array's length and
                    // values, not their own. So the current arrays need at least as many entries
                    // as the CCT array.
                    if (Profile.TW_CCT_CLE.Length > 4)
                    {
                        if (Profile.TW_CCT_CLE[4] != 0)
                            tboxCurrentWW5.Text = Profile.TW_CurrentWW_CLE[4].ToString();
                        else
                            tboxCurrentWW5.Clear();
                    }

                    if (Profile.TW_CCT_CLE.Length > 5)
                    {
                        if (Profile.TW_CCT_CLE[5] != 0)
                            tboxCurrentWW6.Text = Profile.TW_CurrentWW_CLE[5].ToString();
                        else
                            tboxCurrentWW6.Clear();
                    }


                    tboxCurrentCW1.Text = Profile.TW_CurrentCW_CLE[0].ToString();
                    tboxCurrentCW2.Text = Profile.TW_CurrentCW_CLE[1].ToString();
                    tboxCurrentCW3.Text = Profile.TW_CurrentCW_CLE[2].ToString();
                    tboxCurrentCW4.Text = Profile.TW_CurrentCW_CLE[3].ToString();
                    if (Profile.TW_CCT_CLE.Length > 4)
                    {
                        if (Profile.TW_CCT_CLE[4] != 0)
                            tboxCurrentCW5.Text = Profile.TW_CurrentCW_CLE[4].ToString();
                        else
                            tboxCurrentCW5.Clear();
                    }

                    if (Profile.TW_CCT_CLE.Length > 5)
                    {
                        if (Profile.TW_CCT_CLE[5] != 0)
                            tboxCurrentCW6.Text = Profile.TW_CurrentCW_CLE[5].ToString();
                        else
                            tboxCurrentCW6.Clear();
                    }

                    tbVoltageCLE_WW.Text = Profile.TW_VoltWW_CLE.ToString();
                    tbVoltageCLE_CW.Text = Profile.TW_VoltCW_CLE.ToString();
                }
                else
                {
                    // Default table with all six rows filled: CCT rises, WW current falls and CW
                    // current rises, so it passes the order checks in CLE_Validated. The row-5 and
                    // row-6 checkboxes are left as they are, so validation reads only the rows
                    // they enable.
                    tboxCCT1.Text = "2700"; tboxCCT2.Text = "3500"; tboxCCT3.Text = "4000"; tboxCCT4.Text = "4500"; tboxCCT5.Text = "5500"; tboxCCT6.Text = "6500";
                    tboxCurrentWW1.Text = "870"; tboxCurrentWW2.Text = "550"; tboxCurrentWW3.Text = "390"; tboxCurrentWW4.Text = "250"; tboxCurrentWW5.Text = "100"; tboxCurrentWW6.Text = "0";
                    tboxCurrentCW1.Text = "0"; tboxCurrentCW2.Text = "210"; tboxCurrentCW3.Text = "320"; tboxCurrentCW4.Text = "450"; tboxCurrentCW5.Text = "580"; tboxCurrentCW6.Text = "720";
                    // Both string voltages start at OTSelected.VoltageMin.
                    tbVoltageCLE_WW.Text = OTSelected.VoltageMin.ToString();
                    tbVoltageCLE_CW.Text = OTSelected.VoltageMin.ToString();
                }
                // Validation runs before CLEmode is set to 1, and CLEmode is set even if
                // validation fails. The next entry then reloads from the Profile arrays, which
                // CLE_Validated updates only after the duplicate, order and power checks pass.
                CLE_Validated();
                Profile.CLEmode = 1;
            }
            else
            {
                // Turning the custom light engine off returns to the board panel and marks the
                // settings valid without running any validation.
                Profile.CLEmode = 0;
                this.panelTW_CustomLE.Visible = false;
                this.panelTW_SyrovioLE.Visible = true;
                btnAutoProgram.Enabled = true;
                driverSettingsAreValid = true;
            }

            // Runs after CLE_Validated, so any message it wrote into tBoxLumenError is cleared
            // here. Its MessageBox errors have already been shown.
            tBoxLumenError.Clear();

            Profile.Modified = true;
        }

        /// <summary>
        /// TextChanged fires on each edit, so evalTWform also sees intermediate text, such as the 4
        /// typed on the way to 4000.
        /// </summary>
        private void tw_textBox_num_boards_max_lumen_TextChanged(object sender, EventArgs e)
        {
            evalTWform();
        }
    }
}
