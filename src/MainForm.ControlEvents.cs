/*
 * Event handlers and helpers for the main form, which copy control edits into the shared Profile
 * and set Profile.Modified; Profile_ModifiedStateChanged then shows that flag as an asterisk in
 * the window title. The constant-lumen grid works in two steps: CellValidating checks an edit,
 * writes it into CLMList and copies the list into the profile with UpdateToProfile, and
 * CellValidated redraws the grid from CLMList. Rejected edits are reported by
 * ConstLumenGridShowMessage as a tooltip placed under the cell. LoadProfile reads an XML profile,
 * maps its model ID, validates it, may switch the selected model, and then hands the data to
 * InitProfile and ApplyProfile. Other helpers read firmware bytes through comPort, or query a REST
 * service and set the status-bar version label and cloud LED.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using OTProgramTool.utils;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Linq;
using MathNet.Numerics;

using System.Reflection;
using OTProgramTool.Properties;
using System.Threading;





namespace OTProgramTool
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Rebuilds the title each time the event fires, so it handles both the set and the cleared
        /// state. The sender must be a profile, but the file name comes from the form's Profile.
        /// For example, FileName "a.xml" while modified gives "a.xml* - " followed by the program
        /// title and minor_version.
        /// </summary>
        private void Profile_ModifiedStateChanged(object sender, EventArgs e)
        {
            OTConfigProfile p = sender as OTConfigProfile;
            if (p == null) { return; }

            string title;
            if (Profile.FileName == null)
                title = "<" + StringRes.Empty + ">";
            else
                title = Profile.FileName;

            if (p.Modified == true)
            {
                //Mark it with modified mark
                Text = title + "*" + " - " + StringRes.MainForm_Title + minor_version;
            }
            else
            {
                Text = title + " - " + StringRes.MainForm_Title + minor_version;
            }
        }

        
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about dialog is modal, and the using block disposes it once ShowDialog returns.
            FormAbout fa = new FormAbout(this);

            using (fa)
            {
                fa.ShowDialog();
            }
        }

        private void tboxDimmingMinLevel_Validated(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (tbox != null)
            {
                // The old value is kept so Modified is only set on a real change; validating
                // unchanged text leaves the flag alone. The chart is redrawn in either case.
                double oldValue = Profile.DimmingMinLevel;
                Profile.DimmingMinLevel = Convert.ToDouble(tbox.Text);
                if (Profile.DimmingMinLevel != oldValue)
                {
                    Profile.Modified = true;
                }

                UpdateDimmingChart();
            }
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool manualOpened = false;

            // The existence check avoids the exception path for the common case where the manual
            // file is absent.
            if (File.Exists(Str_ManualFileName))
            {
                try
                {
                    Process.Start(Str_ManualFileName);
                    // The flag is set on success and suppresses the error box. A
                    // missing file or a failure in Process.Start shows the error.
                    manualOpened = true;
                }
                catch (Exception)
                {
                }
            }

            if (manualOpened == false)
            {
                MessageBox.Show(StringRes.Msg_OpenManualError, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SetCloudStatusToolTip()
        {

            // Returns without any wait or request when there is no stored token or the cloud is
            // switched off, so the LED keeps whatever image it already shows.
            if (Properties.Settings.Default.cloudAuthToken == "" || !Properties.Settings.Default.enableCloud)
            {
                return;
            }
            else
            {
                // sleep 5s
                Thread.Sleep(5000);
                // The request runs after the five second sleep on the calling thread, and its
                // integer result chooses the LED image.
                RestCommunicator rest_communicator = new RestCommunicator();
                int code = rest_communicator.get_company_id(Properties.Settings.Default.cloudAuthToken);
                try
                {
                    // Code 0 selects the red LED and any other code the green one.
                    if (code == 0)
                    {
                        statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Red];
                    }
                    else
                    {
                        statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Green];
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }
        private void CloudBackup()
        {
            // Backup is left entirely to RestCommunicator.profile_backup, and no result is checked
            // here.
            RestCommunicator rest_communicator = new RestCommunicator();
            rest_communicator.profile_backup();
        }


        /// <summary>
        /// The label is written through Invoke before the sleep and after it, so this method is
        /// meant for a worker thread. The sleep delays the version request.
        /// </summary>
        private void SetVersionCheckToolTip()
        {
            // sleep 5s
            try
            {
                // At start-up the window has no handle yet and the label is still empty.
                if (IsHandleCreated)
                    Invoke(new MethodInvoker(() => toolStripStatusLabel1.Text = ""));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            // The version request below starts only after this delay, whatever the outcome of the
            // label reset above.
            Thread.Sleep(5000);

            RestCommunicator rest_communicator = new RestCommunicator();
            // The list is kept in the softwareVersions field because toolStripStatusLabel1_Click
            // later passes it to FormAbout.
            softwareVersions = rest_communicator.check_version();
            // The first entry's description or id encodes the result. "error" is checked first; a
            // single entry with id 0 clears the notice, id -1 sets an underlined blue label that
            // names a development version, and any other nonzero id means an update.
            if (softwareVersions[0].description == "error")
            {
                try
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        toolStripStatusLabel1.ForeColor = Color.Red;
                        // The underline is the marker that toolStripStatusLabel1_Click checks, so
                        // the error text becomes clickable and opens the about dialog.
                        toolStripStatusLabel1.Font = new Font(Font, FontStyle.Underline);
                        toolStripStatusLabel1.Text = "Version check error ";
                    }));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            else if (softwareVersions.Count == 1 && softwareVersions[0].id == 0)
            {
                try
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        toolStripStatusLabel1.ForeColor = Color.Green;
                        // The regular font makes the empty label unclickable, because the click
                        // handler acts only on an underlined font.
                        toolStripStatusLabel1.Font = new Font(Font, FontStyle.Regular);
                        toolStripStatusLabel1.Text = "";
                    }));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            else if (softwareVersions.Count > 0 && softwareVersions[0].id == -1)
            {
                try
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        toolStripStatusLabel1.ForeColor = Color.Blue;
                        // Underlined like the error case, so a click shows the version list in the
                        // about dialog.
                        toolStripStatusLabel1.Font = new Font(Font, FontStyle.Underline);
                        toolStripStatusLabel1.Text = "Development Version ";
                    }));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            else if (softwareVersions.Count > 0 && softwareVersions[0].id != 0)
            {
                try
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        toolStripStatusLabel1.ForeColor = Color.Red;
                        toolStripStatusLabel1.Font = new Font(Font, FontStyle.Underline);
                        toolStripStatusLabel1.Text = "Update Available ";
                    }));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        private void SetToolTips()
        {
            // Clears every existing tip first, so after this call only the three buttons below
            // carry tooltips.
            toolTip.RemoveAll();

            toolTip.SetToolTip(this.btnBarcode, StringRes.Tip_BtnBarcode);
            toolTip.SetToolTip(this.btnAutoProgram, StringRes.Tip_BtnAutoProgram);
            toolTip.SetToolTip(this.btnRead, StringRes.Tip_BtnRead);

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            statusLabelVersion.Text = string.Format(StringRes.Version + " {0}", ver.ToString());

        }

        private bool DriverFirmwareIsCompatible()
        {
            // A model with no list of supported versions is treated as incompatible before the
            // port is read at all.
            if (OTSelected.SupportedFirmwareVersions == null)
            {
                return false;
            }

            if (OTSelected.SupportedFirmwareVersions.Length == 0)
            {
                return false;
            }

            //Update driver firmware version to OTSelected.FirmwareVersion
            UpdateDriverFirmwareVersion();

            // For example, supported versions {3, 4} and a read byte of 4 give true, while a byte
            // of 5 gives false.
            return OTSelected.SupportedFirmwareVersions.Contains(OTSelected.FirmwareVersion);
        }

        public void UpdateDriverFirmwareVersion()
        {
            Console.WriteLine("UpdateDriverFirmwareVersion");
            // Reset first so that a failed read of the main byte leaves FirmwareVersion at 0 and
            // not the previous value.
            OTSelected.FirmwareVersion = 0;
            byte b_fw;
            if (comPort.GetByte(OTSelected.FirmwareVersionAddress, out b_fw))
            {
                OTSelected.FirmwareVersion = b_fw;
                OTSelected.DriverFirmwareVersion = b_fw.ToString();
            }

            byte b_fw2 = 0;
            byte b_fw3 = 0;

            string version_str = "";

            // An address of -1 means the model has no such byte; the byte then stays 0 and is left
            // out of the text.
            if (OTSelected.FirmwareVersionAddress2 != -1)
            {
                comPort.GetByte(OTSelected.FirmwareVersionAddress2, out b_fw2);
            }

            if (OTSelected.FirmwareVersionAddress3 != -1)
            {
                comPort.GetByte(OTSelected.FirmwareVersionAddress3, out b_fw3);
            }

            // Any nonzero extra byte switches to the joined form. For example, main byte 5, second
            // byte 1 and third byte 2 with both addresses present give "5 - 1 - 2". When both
            // extra bytes are 0, the text is just "5".
            if (b_fw2 != 0 || b_fw3 != 0)
            {
                if (OTSelected.FirmwareVersionAddress2 != -1)
                {
                    version_str = b_fw.ToString() + " - " + b_fw2.ToString();
                    OTSelected.DriverFirmwareVersion = version_str;
                }
                if (OTSelected.FirmwareVersionAddress3 != -1)
                {
                    version_str = version_str + " - " + b_fw3.ToString();
                    OTSelected.DriverFirmwareVersion = version_str;
                }
            }
            else if (b_fw2 == 0 && b_fw3 == 0)
            {
                OTSelected.DriverFirmwareVersion = b_fw.ToString();
            }
            
        }

        private void btnView0_10VDimChart_Click(object sender, EventArgs e)
        {
            // The chart form gets this form as its argument and is disposed after the modal dialog
            // closes.
            using (Form0_10VDimChart form = new Form0_10VDimChart(this))
            {
                form.ShowDialog();
            }
        }

        private void btnViewNTCDeratingCurve_Click(object sender, EventArgs e)
        {
            using (FormNTC_Chart form = new FormNTC_Chart(this))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The grid holds one column per CLMList item: row 0 holds the percent and row 1 the
        /// kHours. Setting e.Cancel keeps the cell in edit mode until the user enters an accepted
        /// value.
        /// </summary>
        private void dataGridViewConstLumen_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            //Prevent executing empty CellValidating event
            if (CLMList.FillingGrid)
            {
                return;
            }

            bool dataChanged = false;
            if (e.RowIndex == 1)
            {
                //kHours
                if (string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    // An empty kHours cell whose percent cell is also empty is a blank new column,
                    // so there is nothing to remove.
                    DataGridViewCell cell = dataGridViewConstLumen.Rows[0].Cells[e.ColumnIndex];
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        return;
                    }

                    // Clearing the kHours of an existing column deletes that item, and the columns
                    // to its right move one place left on the next refill.
                    CLMList.Items.RemoveAt(e.ColumnIndex);
                    dataChanged = true;


                    // The removal is stored in the profile before this early return.
                    CLMList.UpdateToProfile(Profile);
                    Profile.Modified = true;
                    return;
                }

                int kHour;
                // Accepts whole numbers from 0 to 254 inclusive. "255", "-1" and "abc" are all
                // rejected, and the error tooltip is shown under the cell.
                if (!int.TryParse(e.FormattedValue.ToString(), out kHour) || kHour < 0 || kHour > 254)
                {
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_kHourWrong, ToolTipIcon.Error);
                    return;
                }

                // An empty percent cell in the same column marks a column with no item yet, so a
                // valid kHours here creates a new item.
                if (dataGridViewConstLumen.Rows[0].Cells[e.ColumnIndex].Value == null || string.IsNullOrWhiteSpace(dataGridViewConstLumen.Rows[0].Cells[e.ColumnIndex].Value.ToString()))
                {
                    //New
                    if (CLMList.kHoursExist(kHour))
                    {
                        e.Cancel = true;
                        ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_kHourExists, ToolTipIcon.Error);
                        return;
                    }

                    CLMList.Add(kHour);
                    dataChanged = true;
                }
                else
                {
                    // Re-entering the same value returns before the duplicate check, so an item is
                    // never rejected for clashing with its own kHours.
                    if (kHour == CLMList.Items[e.ColumnIndex].kHours)
                    {
                        // no changing
                        return;
                    }

                    // Moving an item to kHours already used by another item is refused, which
                    // keeps kHours unique across the list.
                    if (CLMList.kHoursExist(kHour))
                    {
                        e.Cancel = true;
                        ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_kHourExists, ToolTipIcon.Error);
                        return;
                    }

                    CLMList.Items[e.ColumnIndex].kHours = kHour;
                    dataChanged = true;
                }

            }
            else if (e.RowIndex == 0)
            {
                //Percent
                if (e.ColumnIndex >= CLMList.Items.Count)
                {
                    return;
                }

                // Clearing the percent removes the item in the same way as clearing its kHours.
                if (string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    //Remove this item
                    CLMList.Items.RemoveAt(e.ColumnIndex);
                    dataChanged = true;

                    // As with kHours, the removal is stored in the profile before this return.
                    CLMList.UpdateToProfile(Profile);
                    Profile.Modified = true;
                    return;
                }

                int percent;
                // Accepts whole percents from 50 to 150 inclusive.
                if (!int.TryParse(e.FormattedValue.ToString(), out percent) || percent < 50 || percent > 150)
                {
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_PercentWrong, ToolTipIcon.Error);
                    return;
                }

                // For models whose name contains "DALI", each percent must be at least the one in
                // the column to its left. With 90 on the left, 85 is refused and 90 is accepted.
                // Only the left neighbour is checked.
                if (OTSelected.Name.Contains("DALI"))
                {
                    if (e.ColumnIndex > 0)
                    {
                        if (percent < CLMList.Items[e.ColumnIndex - 1].Percent)
                        {
                            e.Cancel = true;
                            ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, "DALI restriction: Need bigger %", ToolTipIcon.Error);
                            return;
                        }
                    }
                }

                if (percent == CLMList.Items[e.ColumnIndex].Percent)
                {
                    return;
                }

                // Rejects a percent that would drive the output above the model maximum. With
                // SetCurrent 800 and CurrentMax 1050, 140% gives 1120 and is refused. With
                // SetCurrent 700, 150% gives exactly 1050 and is accepted. The double arithmetic
                // avoids integer truncation.
                if ((double)percent * Profile.SetCurrent / 100.0 > OTSelected.CurrentMax)
                {
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_OutputExceed, ToolTipIcon.Error);
                    return;
                }

                CLMList.Items[e.ColumnIndex].Percent = percent;
                dataChanged = true;
            }
            else
            {
                return;
            }

            // Edits that pass every check and change a value reach this shared commit step.
            // Rejections and unchanged values return before it.
            if (dataChanged)
            {
                CLMList.UpdateToProfile(Profile);
                Profile.Modified = true;
            }

        }

        private void ckboxConstLumen_CheckedChanged(object sender, EventArgs e)
        {
            // The panel always follows the box. Modified is only set when the profile differs, so
            // setting the box to the profile's own value marks nothing.
            panelConstLumen.Visible = ckboxConstLumen.Checked;
            if (Profile.ConstLumenEnabled != ckboxConstLumen.Checked)
            {
                Profile.ConstLumenEnabled = ckboxConstLumen.Checked;
                Profile.Modified = true;
            }
        }

        private void ckboxEndOfLife_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the constant-lumen box: visibility always follows the box, and
            // Modified only follows a real change.
            panelEndOfLife.Visible = ckboxEndOfLife.Checked;
            if (Profile.EndOfLifeEnabled != ckboxEndOfLife.Checked)
            {
                Profile.EndOfLifeEnabled = ckboxEndOfLife.Checked;
                Profile.Modified = true;
            }
        }

        private void dataGridViewConstLumen_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after every validation, so the grid always shows CLMList's current items,
            // including added or removed columns.
            CLMList.FillDataGrid(this.dataGridViewConstLumen);
        }

        /// <summary>
        /// Show the warning message for ConstLumen edit grid
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="Column"></param>
        /// <param name="msg"></param>
        private void ConstLumenGridShowMessage(int Row, int Column, string msg, ToolTipIcon icon = ToolTipIcon.Error)
        {
            // A row or column outside the grid, or a null message, is ignored without showing
            // anything.
            if (Row < 0 || Row >= dataGridViewConstLumen.RowCount)
            {
                return;
            }

            if (Column < 0 || Column >= dataGridViewConstLumen.ColumnCount)
            {
                return;
            }

            if (msg == null)
            {
                return;
            }

            //Calculate the offset of the grid relative to btnViewGraphCLM
            int xPos = dataGridViewConstLumen.Left - btnViewGraphCLM.Left;
            // The tooltip is shown relative to btnViewGraphCLM, so the grid's offset from that
            // button is the base for the position.
            int yPos = dataGridViewConstLumen.Top - btnViewGraphCLM.Top;

            //Calculate the position
            Rectangle DisplayRec = dataGridViewConstLumen.GetCellDisplayRectangle(Column, Row, true);
            // The tooltip is placed at the cell's bottom-left corner. With the grid 180 pixels
            // left of the button and the cell 50 pixels into the grid, x is -130.
            xPos += DisplayRec.Left;
            yPos += DisplayRec.Top + DisplayRec.Height;

            //Prepare tooltip
            if (icon == ToolTipIcon.Error)
            {
                // The title follows the icon: invalid value for errors, adjusted value for info,
                // and no title for any other icon.
                tpError.ToolTipTitle = StringRes.Tip_InvalidValue;
            }
            else if (icon == ToolTipIcon.Info)
            {
                tpError.ToolTipTitle = StringRes.Tip_ValueAdjusted;
            }
            else
            {
                tpError.ToolTipTitle = "";
            }
            tpError.ToolTipIcon = icon;


            //Show the error message tooltip
            tpError.Show(msg, btnViewGraphCLM, xPos, yPos, 3000);
        }

        private void btnViewGraphCLM_Click(object sender, EventArgs e)
        {

            //Show the graph
            using (FormCLMChart form = new FormCLMChart(this))
            {
                // The chart form is shown modally and is disposed afterwards.
                form.ShowDialog();
            }
        }

        private void dataGridViewConstLumen_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Delete)
            {
                if (dataGridViewConstLumen.SelectedCells.Count > 0)
                {
                    // Only the first selected cell counts. Column 0 and columns with no item are
                    // never deleted by this key.
                    if(dataGridViewConstLumen.SelectedCells[0].ColumnIndex < CLMList.Items.Count
                        && dataGridViewConstLumen.SelectedCells[0].ColumnIndex !=0  
                        )
                    {
                        // Unlike grid edits, this path commits to the profile and refills the grid
                        // itself, because no validation event runs for it.
                        CLMList.Items.RemoveAt(dataGridViewConstLumen.SelectedCells[0].ColumnIndex);
                        CLMList.UpdateToProfile(Profile);
                        Profile.Modified = true;

                        CLMList.FillDataGrid(dataGridViewConstLumen);
                    }
                }
            }
        }

        private void ckboxLEDSET_CheckedChanged(object sender, EventArgs e)
        {
            // Using LEDSET hides the output-current panel and the 100% label, and checking the box
            // also clears the LED temperature box.
            panelOutputCurrent.Visible = labelConstLumen100Per.Visible = !ckboxLEDSET.Checked;
            Profile.UseLEDSET = ckboxLEDSET.Checked;
            if (ckboxLEDSET.Checked)
                ckboxEnableLEDTemp.Checked = !ckboxLEDSET.Checked;

            if (Profile.UseLEDSET != ckboxLEDSET.Checked)
            {
                Profile.UseLEDSET = ckboxLEDSET.Checked;
                
            }
            // Modified is set on every change of the box, even when the profile already held the
            // new value.
            Profile.Modified = true;
        }

        private void rbtDALItype_CheckedChanged(object sender, EventArgs e)
        {
            // Set before any check, so the unchecked button of the pair also marks the profile,
            // not only the newly checked one.
            Profile.Modified = true;
            RadioButton rbt = sender as RadioButton;
            if (rbt.Checked)
            {
                // Linear is stored as 1 and logarithmic as 0; any other sender stores nothing.
                if (rbt == radioDaliLinear)
                {
                    Profile.DALIdefaultType = 1;
                }
                else if (rbt == radioDaliLog)
                {
                    Profile.DALIdefaultType = 0;
                }
                else
                    return;
            }
        }

        private void rbtnUse0_10VDimming_CheckedChanged(object sender, EventArgs e)
        {
            // Both the unchecked and the checked button raise this event, and both mark the
            // profile; only the checked one changes the settings.
            Profile.Modified = true;
            RadioButton rbt = sender as RadioButton;
            if (rbt == null)
            {
                return;
            }

            if (rbt.Checked)
            {
                // Each branch sets the three dimming flags so that at most one is true, and shows
                // one panel docked at the top. DALI leaves all three false and shows its own
                // panel.
                if (rbt == rbtnUse0_10VDimming)
                {
                    Profile.Use0_10VDimming = true;
                    Profile.UseAstroDIM = false;
                    Profile.UseSensorDIM = false;

                    panelAstroDIM.Visible = false;
                    panelDALI.Visible = false;

                    panel0_10VDimming.Visible = true;
                    panel0_10VDimming.Dock = DockStyle.Top;
                    last_dimming_option = DimOptions.Zero2Ten;
                }
                else if(rbt == rbtnUseSensorDIM)
                {
                    Profile.Use0_10VDimming = false;
                    Profile.UseAstroDIM = false;
                    Profile.UseSensorDIM = true;

                    panel0_10VDimming.Visible = false;
                    panelDALI.Visible = false;

                    // Sensor and astro dimming share panelAstroDIM; only the config button's text
                    // differs between them.
                    panelAstroDIM.Visible = true;                    
                    panelAstroDIM.Dock = DockStyle.Top;
                    btnConfigAstroDIM.Text = StringRes.Config_Sensor_Dim;
                    last_dimming_option = DimOptions.SensorDIM;

                }
                else if (rbt == rbtnUseAstroDim)
                {
                    Profile.Use0_10VDimming = false;
                    Profile.UseSensorDIM = false;
                    Profile.UseAstroDIM = true;

                    panel0_10VDimming.Visible = false;
                    panelDALI.Visible = false;

                    panelAstroDIM.Visible = true;
                    panelAstroDIM.Dock = DockStyle.Top;
                    btnConfigAstroDIM.Text = StringRes.Config_Astro_Dim;
                    last_dimming_option = DimOptions.AstroDIM;
                }
                else if (rbt == rbtnUseDALI)
                {
                    Profile.Use0_10VDimming = false;
                    Profile.UseAstroDIM = false;
                    Profile.UseSensorDIM = false;

                    panel0_10VDimming.Visible = false;
                    panelAstroDIM.Visible = false;

                    panelDALI.Visible = true;
                    panelDALI.Dock = DockStyle.Top;
                    last_dimming_option = DimOptions.DALI;
                }

                // Only 0-10V dimming allows dim-to-off; every other method forces it off, disables
                // it and stores 0. A HasDimToOff of -1 marks a profile without this feature, and it
                // is left untouched.
                if (Profile.HasDimToOff != -1)
                {
                    checkBox_dim_to_off.Enabled = (rbt == rbtnUse0_10VDimming);
                    if (rbt == rbtnUse0_10VDimming)
                    {
                        ShowDimToOffWarning();
                    }
                    else
                    {
                        checkBox_dim_to_off.Checked = false;
                        HideDimToOffWarning();
                        Profile.HasDimToOff = 0;
                    }
                }
            }


            
        }

        private void rbtnVaux_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbt = sender as RadioButton;
            if (rbt == null) { return; }
            // The button's Tag holds the voltage index; a button without an int Tag is ignored.
            if (!(rbt.Tag is int))
            {
                return;
            }

            if(OTSelected == null || OTSelected.VauxVoltages == null || OTSelected.VauxVoltages.Length == 0)
            {
                return;
            }

            int v = (int)rbt.Tag;
            // Tags below 0 or above VauxVoltages.Length are ignored, and so is reselecting the
            // stored index.
            if (v > OTSelected.VauxVoltages.Length || v < 0)
            {
                return;
            }

            if (v == Profile.VauxSelection)
            {
                return;
            }

            Profile.VauxSelection = v;
            Profile.Modified = true;
        }
        private void tboxEndOfLifekHours_Validated(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (tbox == null) { return; }

            // The text box text is read as a whole number, and Modified is set only when it
            // differs from the stored value.
            int value = System.Int32.Parse(tbox.Text);
            if (Profile.EndOfLifekHours != value)
            {
                Profile.EndOfLifekHours = value;
                Profile.Modified = true;
            }
        }

        private void SetCurrentChanged()
        {
            // Below CurrentUnderPWM the output runs in PWM mode. For example, with CurrentUnderPWM
            // 350, SetCurrent 300, MinDimmingUnderPWM 20 and a stored minimum of 10, the minimum
            // is raised to 20 and the text box is updated.
            labelOutputPWMMode.Visible = Profile.SetCurrent < OTSelected.CurrentUnderPWM;
            labelOutputPWMMode_2.Visible = false;
            if (Profile.SetCurrent < OTSelected.CurrentUnderPWM)
            {
                numboxDimMinLevel.Min = OTSelected.MinDimmingUnderPWM;
                if(Profile.DimmingMinLevel < OTSelected.MinDimmingUnderPWM)
                {
                    Profile.DimmingMinLevel = OTSelected.MinDimmingUnderPWM;
                    tboxDimmingMinLevel.Text = Profile.DimmingMinLevel.ToString();
                }  
            }
            else
            {
                numboxDimMinLevel.Min = OTSelected.MinDimmingLimit;
            }

            // The DALI value box always uses the model's general dimming limit, whatever the
            // current.
            numBoxDALIValue.Min = OTSelected.MinDimmingLimit;

            // The 100% label and the percent clamp apply only to constant-lumen models with a
            // negative EnableBitTW.
            if (OTSelected.HasConstLumen && OTSelected.EnableBitTW < 0)
            {
                labelConstLumen100Per.Text = "100% = " + Profile.SetCurrent.ToString() + "mA";

                // Integer division truncates. CurrentMax 1050 with SetCurrent 700 gives 150, and
                // with SetCurrent 800 gives 131 (105000 / 800 = 131.25).
                int CurrentMaxPercent = OTSelected.CurrentMax * 100 / Profile.SetCurrent;

                //Check whether out of range
                int firstAdjustedRow = -1;
                // Every item above the new limit is lowered to it, and the first lowered column is
                // remembered so the tooltip points at it.
                for (int i = 0; i < CLMList.Items.Count; i++)
                {
                    if (CLMList.Items[i].Percent > CurrentMaxPercent)
                    {
                        //Record the first adjusted row
                        if (firstAdjustedRow < 0)
                        {
                            firstAdjustedRow = i;
                        }

                        CLMList.Items[i].Percent = CurrentMaxPercent;
                    }
                }

                //Update the ConstLumen grid if needed
                if (firstAdjustedRow >= 0)
                {
                    CLMList.UpdateToProfile(Profile);
                    CLMList.FillDataGrid(this.dataGridViewConstLumen);


                    // The info tooltip is anchored at row 0, the percent row, of the first column
                    // that was lowered.
                    ConstLumenGridShowMessage(0, firstAdjustedRow, StringRes.Msg_CLM_PercentAdjusted, ToolTipIcon.Info);
                }
            }
            else
            {
                labelConstLumen100Per.Text = "";
            }
        }

        public void LoadProfile(string sFileName)
        {
            // The print settings are cleared and saved before any load attempt, so they are reset
            // even when the load then fails.
            Properties.Settings.Default.print_var1 = "";
            Properties.Settings.Default.print_var2 = 0;
            Properties.Settings.Default.print_var2_running = 0;
            Properties.Settings.Default.Save();

            OTConfigProfile newProfile = new OTConfigProfile();
            bool isLoaded = false;
            // Order 0 tries the one-argument load, then the enableCloud variant, then the (false,
            // true) variant. Order 1 tries the enableCloud variant first and the one-argument load
            // second. Any other order leaves isLoaded false and shows the invalid-profile message.
            if (Properties.Settings.Default.load_profile_order == 0)
            {
                if (!newProfile.LoadFromXMLFile(sFileName) && !newProfile.LoadFromXMLFile(sFileName, Properties.Settings.Default.enableCloud))
                {
                    isLoaded = newProfile.LoadFromXMLFile(sFileName, false, true);
                }
                else
                {
                    isLoaded = true;
                }
            }
            else if (Properties.Settings.Default.load_profile_order == 1)
            {
                if (!newProfile.LoadFromXMLFile(sFileName, Properties.Settings.Default.enableCloud) && !newProfile.LoadFromXMLFile(sFileName))
                {
                    isLoaded = newProfile.LoadFromXMLFile(sFileName, false, true);
                }
                else
                {
                    isLoaded = true;
                }
            }

            if (isLoaded == true)
            {
                //Cancel last auto-switch
                if (LastModelSwitch.Item1 != -1)
                {
                    Console.WriteLine("Undo Switch {0} before profile load", LastModelSwitch);
                    SwitchItems(LastModelSwitch.Item1, LastModelSwitch.Item2);
                    LastModelSwitch = new Tuple<int, int>(-1, -1);
                }

                // An ID listed as compatible with the selected model takes that model's ID.
                // Otherwise UpgradeDict can map an older ID to its replacement, and an unknown ID
                // is left as it is.
                if (OTSelected.ProfileUpgrade.CompatibleIDList.Contains(newProfile.OT_ID))
                {
                    newProfile.OT_ID = OTSelected.IDValue;
                }
                else if (OTList.UpgradeDict.ContainsKey(newProfile.OT_ID))
                {
                    //deal with upgrading things
                    newProfile.OT_ID = OTList.UpgradeDict[newProfile.OT_ID];
                }

                //Check the validation of profile
                int newIndex = OTList.GetIndexFromID(newProfile.OT_ID);
                // The profile must name a model in OTList and must pass ValidateProfile for that
                // model; otherwise loading stops and the current profile is kept.
                if (newIndex < 0 || !newProfile.ValidateProfile(OTList.Items[newIndex]))
                {
                    MessageBox.Show(StringRes.Msg_ProfileInvalid, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Console.WriteLine("OT_Index < 0");
                    return;
                }

                // A different model ID or firmware minor version in the profile either blocks the
                // load or switches the selected model.
                if (newProfile.OT_ID != OTSelected.IDValue || newProfile.FirmMinorVersion != OTSelected.FirmMinorVersion)
                {
                    Console.WriteLine("newProfile.OT_ID != OTSelected.IDValue and AutoProgram:{0}", IsAutoProgramming);
                    //If OT is connected then compare OT_ID between profile and hardware
                    if (OTConnected && !ProductionMode && !IsAutoProgramming)
                    {
                        MessageBox.Show(StringRes.Msg_ProfileNoMatch, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //ValidateProfile might change the modified state, marks the profile unchanged
                    Profile.Modified = false;

                    //OT_ID not matching, switch to the OT model in the profile
                    if (newProfile.OT_ID == 0x1002 && newProfile.FirmMinorVersion >= 4)
                    {
                        //0x1002 version = 4 or higher, refers to OT50_0070_500-L1050
                        newIndex += 1;
                    }
                    // The model is selected through the combo box; the NTC check below reads
                    // OTSelected after this selection.
                    cbboxOTModels.SelectedIndex = newIndex;
                }

                //NTC derating settings change with OT model
                if ((OTSelected.Families.Contains("OT50_G1") || OTSelected.Families.Contains("OT50_G1_5") || OTSelected.Families.Contains("OT50_G2")) &&
                    newProfile.LEDDerateEnabled &&
                    newProfile.LEDDerateEndR == OTSelected.NTCDerateEndR &&
                    newProfile.LEDDerateStartR == OTSelected.NTCDerateStartR &&
                    newProfile.LEDDerateMinLevel == OTSelected.NTCDerateMinLevel) {
                    if (OTSelected.NTCDefaultState == 1) {
                        newProfile.LEDDerateEnabled = true;
                    }
                    else {
                        newProfile.LEDDerateEnabled = false;
                    }
                }

                //Init profile and update UI
                Profile.InitProfile(newProfile);

                ApplyProfile();

                // A name starting with "<" is not a path; it is labelled as dynamically created
                // and the last-used folder is left unchanged.
                if (sFileName.StartsWith("<"))
                {
                    Profile.FileFullName = "Dynamically Created";
                }
                else
                {
                    Profile.FileFullName = sFileName;
                    Settings.LastUsedFolderName = new FileInfo(sFileName).DirectoryName;
                }
            }
            else
            {
                MessageBox.Show(StringRes.Msg_ProfileInvalid, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            


        }

        private void printSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The print settings dialog is shown modally and disposed when it closes.
            using (Form f = new Form_Printing())
            {
                f.ShowDialog();
            }

        }

        private void checkBox_soft_start_CheckedChanged(object sender, EventArgs e)
        {
            // Soft start is stored as 1 or 0, and Modified is set on every change of the box.
            if (checkBox_soft_start.Checked) {
                Profile.HasSoftStart = 1 ;
            }
            else {
                Profile.HasSoftStart = 0;
            }
            Profile.Modified = true;
        }


        private void checkBox_dim_to_off_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0. Besides user clicks, this also runs when the dimming handler
            // clears the box, and that handler then sets 0 itself.
            if (checkBox_dim_to_off.Checked)
            {
                Profile.HasDimToOff = 1;
            }
            else
            {
                Profile.HasDimToOff = 0;
            }
            Profile.Modified = true;
        }

        private void temperatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // formTemp is a field that is shown again each time and is not disposed here.
            formTemp.ShowDialog();
        }

        private void dashboardSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormDashboardSettings form = new FormDashboardSettings())
            {
                form.ShowDialog();
                // The status is read after the dialog closes, so the LED reflects both the service
                // status and the enableCloud setting as they are then.
                bool is_available = form.get_cloud_status();
                // The red LED is shown when the cloud is unavailable or disabled, and the green
                // one otherwise.
                if (!is_available || !Properties.Settings.Default.enableCloud)
                {
                    statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Red];
                }
                else
                {
                    statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Green];
                }
            }

        }

        private void driver_thermap_protection_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other check boxes, this one writes the flag without marking the profile
            // modified.
            Profile.UseOTP = driver_thermap_protection_checkBox.Checked;
        }

        private void btnViewDALIDimChart_Click(object sender, EventArgs e)
        {
            // The DALI chart is shown modally with this form as its owner argument.
            using (FormDALIDimChart form = new FormDALIDimChart(this))
            {
                form.ShowDialog();
            }
        }

        private void textBoxDaliInput_TextChanged(object sender, EventArgs e)
        {
            // An empty box is skipped. Any other text is parsed and Modified is set on every
            // change, even if the value stays the same.
            if (textBoxDaliInput.Text == "")
            {
                return;
            }
            Profile.DALIdefaultValue = int.Parse(textBoxDaliInput.Text);
            Profile.Modified = true;
        }

        private void debugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The debug entry writes fixed values to the device and then prints diagnostics to the
            // console.
            comPort.WriteWord(2, 0x19 & 0xFFFF);
            comPort.WriteByte(1, 0x2 & 0xFF);
            comPort.WriteByte(0, 0x4 & 0xFF);

            OTProgramTool.utils.Crc32 crc = new utils.Crc32();
            String hash = String.Empty;
            byte[] byte_array = { 0x4, 0x0, 0x11, 0x22, 0x33, 0x44, 0x0, 0x0 };

            // Each hash byte becomes two lowercase hex digits, so a four-byte CRC-32 prints as
            // eight characters.
            foreach (byte b_ in crc.ComputeHash(byte_array))
            {
                hash += b_.ToString("x2").ToLower();
            }
            Console.WriteLine("CRC-32 is {0}", hash);


            string dateCode = DataCode.GetDateCode(this, OTSelected.DateCodeAddress);
            Console.WriteLine("serial: " + dateCode);

            byte pwr_type;
            // Reads one byte from the device and prints its raw value.
            comPort.GetByte(134, out pwr_type);
            Console.WriteLine(pwr_type);
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            // Acts only when the font style is exactly Underline, which SetVersionCheckToolTip
            // sets for the error, development and update states; a regular font does nothing.
            if (toolStripStatusLabel1.Font.Style.ToString() == "Underline")
            {
                // The stored version list is passed so the about dialog can show the result of the
                // last check.
                FormAbout fa = new FormAbout(this, softwareVersions);
                using (fa)
                {
                    fa.ShowDialog();
                }
            }
        }
    }
}
