/*
 * Tunable-white logic for the main form: radio-button handlers set the profile's power cycle mode,
 * helpers fit CLE tables to Q2.14 coefficients and check integer arrays for duplicates, ordering
 * and a power ceiling, and evalTWform checks the lumen target against the chosen LED board and the
 * OT limits. Valid settings are written into Profile and enable auto-programming; invalid ones
 * disable it and show an error. Dispose releases the form's components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        private void power_cycle_mode1_CheckedChanged(object sender, EventArgs e)
        {
            
            // Acting only when Checked is true keeps the button being unchecked, which also raises
            // CheckedChanged, from overwriting the mode set by the newly checked one.
            if (this.power_cycle_mode1.Checked == true) {
                this.Profile.PowerCycleMode = 1;
                this.Profile.Modified = true;
            }

        }

        private void power_cycle_mode2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.power_cycle_mode2.Checked == true) {
                this.Profile.PowerCycleMode = 2;
                this.Profile.Modified = true;
            }
        }

        private void power_cycle_mode3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.power_cycle_mode3.Checked == true) {
                // The third button maps to mode 0, not 3.
                this.Profile.PowerCycleMode = 0;
                this.Profile.Modified = true;
            }
        }

        //process a CLE table and return an array of 5 elements coded in Q2.14 format
        private UInt16[] process_CLE_table(int []tc, int []curr, int order)
        {

            // Data flows through a fixed chain: tc goes through CLE.K2M and then the object's
            // scale, curr goes through mil2Amp, poliFit fits the two, and sd2q14 converts the fit.
            CLE cle_obj = new CLE(tc,curr,order);  //this object is not keeped since each iteration uses new arrays
            Double[] x = CLE.K2M(tc);     
            Double[] x1 = cle_obj.scale(x);
            Double[] y1 = cle_obj.mil2Amp(curr);
            Double[] cle_res = cle_obj.poliFit(x1,y1);
            UInt16[] cle_res_q214 = CLE.sd2q14(cle_res);
            return cle_res_q214;

        }

        private bool ContainsDuplicates(int[] a)
        {
            
            // Compares every pair once, so the cost is quadratic; empty or one-element arrays
            // return false.
            for (int i = 0; i < a.Length; i++)
                for (int j = i + 1; j < a.Length; j++)
                    if (a[i] == a[j])
                        return true;
            return false;
        }

        private bool PowerCLE(int[] currWW, int[] currCW, int voltWW, int voltCW,int maxP)
        {
            bool res = true;    
            // Each index is checked and the loop does not stop early, so one over-limit entry is
            // enough to return false; currCW must be at least as long as currWW. Example: 500*40 +
            // 300*40 = 32000 exceeds maxP 30 * 1000 = 30000, giving false.
            for (int i = 0; i < currWW.Length; i++)
            {
                double twPwr = (currWW[i] * voltWW) + (currCW[i] * voltCW);
                if ((twPwr) > (maxP * 1000))
                {
                    res = false;
                }
            }
            return res;
        }

        //validate TW parameters since they involve LED arrays
        private void evalTWform()
        {
            try
            {
                // Picks the board whose key matches the combo box text; with nothing selected, the
                // last board in dictionary order wins, and with an unmatched selection
                // selected_board keeps its earlier value.
                foreach (KeyValuePair<string, LEDboardDetails> board_obj in led_board_list_obj.boards_dict)
                {
                   
                    if (this.cbbox_TW_SyrovioLE_NAED.SelectedItem != null)
                    {
                        if (this.cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString().Equals(board_obj.Key))
                        {
                            this.selected_board = board_obj.Value;
                        }
                    }
                    else
                    {
                        this.selected_board = board_obj.Value;
                    }
                }
            
                // Any parse failure, such as empty or non-numeric text, throws into the catch,
                // which marks the settings invalid and shows the error.
                int mLumens = int.Parse(tbox_TW_MaxLumens.Text);
                int numBoards = int.Parse(tbox_TW_NumBoards.Text);
                double ESF = 0.9;

                // Example: 10 LEDs per color, 2 boards, ESF 0.9 give 18, so 1800 lumens becomes
                // 100 / Y_ww per warm LED.
                double total_L_W = selected_board.numLedPerColor * numBoards * ESF;
                double Lum_T_ww = mLumens / total_L_W / selected_board.Y_ww;
                double Lum_T_cw = mLumens / total_L_W / selected_board.Y_cw; //assumming that we have same amount of warm white and daylight LEDs

                //calc output I
                double Iout_W = selected_board.I2_ww * Math.Pow(Lum_T_ww, 2) + selected_board.I1_ww * Lum_T_ww;
                // Each color's current is a quadratic in its per-LED lumen value, using that
                // color's I1 and I2 coefficients.
                double Iout_C = selected_board.I2_cw * Math.Pow(Lum_T_cw, 2) + selected_board.I1_cw * Lum_T_cw;
                double max_I_led = Math.Max(Iout_W, Iout_C);
                
                // The larger color current is scaled by strings per color and board count, giving
                // the total output current.
                double Iout_t = max_I_led * selected_board.numStringsPerColor*numBoards;
                //calc output power
                double OutVolt = Iout_t * selected_board.LedStringVolt / 1000.0;


                // Failing any one limit (per-LED current, the OT's CurrentMax, or OutVolt against
                // TotalPow) rejects the settings without changing Profile.
                if ((max_I_led > selected_board.maxLedCurrent) || (Iout_t > OTSelected.CurrentMax || (OutVolt > OTSelected.TotalPow)))
                {
                    this.driverSettingsAreValid = false;
                    this.btnAutoProgram.Enabled = false;
                    this.tBoxLumenError.Clear();
                    this.tBoxLumenError.ForeColor = Color.Red;
                    this.tBoxLumenError.Text = StringRes.Msg_MaxLumensExceeded;


                }
                else
                {
                    this.tBoxLumenError.Clear();
                    this.Profile.TWnumBoards = numBoards;
                    this.Profile.TWmaxLumens = mLumens;
                    this.driverSettingsAreValid = true;
                    this.Profile.TW_TcPhW = selected_board.TcPhW;
                    this.Profile.TW_TcPhC = selected_board.TcPhC;
                    this.btnAutoProgram.Enabled = true;
                    this.Profile.Modified = true;
                }

            }
            catch
            {
                this.driverSettingsAreValid = false;
                this.btnAutoProgram.Enabled = false;
                this.tBoxLumenError.ForeColor = Color.Red;
                this.tBoxLumenError.Text = StringRes.Tip_InvalidValue;
            }
        }

        private bool inWrongOrder(int[] x, char c)
        {
            // With 'i' the values must strictly increase; any other character requires strictly
            // decreasing values, and equal neighbors count as wrong order in both cases.
            if (c == 'i')//induced current needs to be increasing
            {
                for (int i = 1; i < x.Length; i++)
                {
                    if (x[i] <= x[i - 1])
                    {
                        return true;
                    }

                }

                // Arrays of length 0 or 1 never count as out of order.
                return false;

            }
            else
            {
                for (int i = 1; i < x.Length; i++)
                {
                    if (x[i] >= x[i - 1])
                    {
                        return true;
                    }

                }

                return false;
            }



        }
        private void ThermalProtectionCheck_changed(object sender, EventArgs e)
        {
            CheckFixtureProtectionWarning();
        }

        private void tboxNTCResistanceStart_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbboxOTModels_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Exceptions thrown by the base Dispose are swallowed, so closing the form does not
            // fail on them.
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }
    }
}
