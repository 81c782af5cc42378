using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Diagnostics ▸ Temperature: reads the connected driver's three temperature-log bytes
    /// (OTSelected.TempAddressLog1..3) and keeps every read in the curve and the data log.
    /// MainForm builds it once and shows it modally again and again; closing a modal dialog only
    /// hides it, so the log lasts for the session.
    /// </summary>
    public partial class Form_Temperature : Form
    {
        private MainForm formMain;

        public Form_Temperature(MainForm owner)
        {
            InitializeComponent();
            this.formMain = owner;
            setConnected(false);
            ApplyStringLanguage();
        }

        /// <summary>
        /// MainForm's status refresh calls this: true only while a driver is ready whose model has
        /// all three temperature-log addresses. Read is enabled only then.
        /// </summary>
        public void setConnected(bool connected)
        {
            this.btnRead.Enabled = connected;
        }

        private void ApplyStringLanguage()
        {
            this.Text = StringRes.Form_temprature_title;
            this.grpTemperature.Text = StringRes.FormTemp_OTPT1;
            this.grpCurve.Text = StringRes.FormTemp_OTPT2;
            this.grpDataLog.Text = StringRes.Data_Log;
            this.lblUnit1.Text = StringRes.Form_temprature_C;
            this.lblUnit2.Text = StringRes.Form_temprature_C;
            this.lblUnit3.Text = StringRes.Form_temprature_C;
            this.colDateTime.HeaderText = StringRes.DateTime;
            this.colTemp1.HeaderText = "1. " + StringRes.Form_temprature_C;
            this.colTemp2.HeaderText = "2. " + StringRes.Form_temprature_C;
            this.colTemp3.HeaderText = "3. " + StringRes.Form_temprature_C;
            this.btnRead.Text = StringRes.Button_Read;
            this.btnClose.Text = StringRes.Close;
        }

        /// <summary>
        /// The form outlives a language change, so its texts are renewed each time it is shown.
        /// </summary>
        private void Form_Temperature_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                ApplyStringLanguage();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            OTModel ot = formMain.OTSelected;
            byte temp1, temp2, temp3;

            // Waits for MainForm's pending status poll, so these reads are not interleaved with
            // it, and reads only while the selected model's driver is still the one connected.
            if (formMain.comPort.CheckOTStatusThenStop().Item1 != ot.IDValue)
            {
                setConnected(false);
                return;
            }
            if (!formMain.comPort.GetByte(ot.TempAddressLog1, out temp1)
                || !formMain.comPort.GetByte(ot.TempAddressLog2, out temp2)
                || !formMain.comPort.GetByte(ot.TempAddressLog3, out temp3))
            {
                return;
            }

            this.tboxTemp1.Text = temp1.ToString();
            this.tboxTemp2.Text = temp2.ToString();
            this.tboxTemp3.Text = temp3.ToString();

            DateTime now = DateTime.Now;
            this.dgvDataLog.Rows.Add(now.ToString(), temp1, temp2, temp3);
            this.chart1.Series["Log1"].Points.AddXY(now, temp1);
            this.chart1.Series["Log2"].Points.AddXY(now, temp2);
            this.chart1.Series["Log3"].Points.AddXY(now, temp3);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
