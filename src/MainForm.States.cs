/*
 * Defines the form's state enums and small helpers: auto-programming start and cancel are
 * forwarded to the auto-program button and form, and the remaining methods set the status-bar
 * label to show a version-check result.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BarcodeLib;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        enum DimOptions { None, Zero2Ten, AstroDIM, DALI, SensorDIM };
        enum Flags { US, Mexico };
        enum LEDColors { Red, Yellow, Green, Blue };
        enum AutoProgState { NotConnected, InProgress, OTProgOK, OTProgError, WrongID, WrongConnection };

        private void auto_program_start()
        {
            // PerformClick raises the button's Click event, so starting goes through the same
            // handling as a user click.
            btnAutoProgram.PerformClick();
        }
        private void auto_program_cancel()
        {
            formAutoProgram.ClickCancel();
        }

        private void version_check_error()
        {
            toolStripStatusLabel1.ForeColor = Color.Red;
            // Each status helper sets color, font and text together, so the one called last
            // decides the label's whole look.
            toolStripStatusLabel1.Font = new Font(this.Font, FontStyle.Underline);
            toolStripStatusLabel1.Text = "Version check error ";
        }
        
        private void uptodate()
        {
            toolStripStatusLabel1.ForeColor = Color.Green;
            // Regular style removes the underline that the other status helpers apply.
            toolStripStatusLabel1.Font = new Font(this.Font, FontStyle.Regular);
            toolStripStatusLabel1.Text = "";
        }

        private void dev_version()
        {
            toolStripStatusLabel1.ForeColor = Color.Blue;
            toolStripStatusLabel1.Font = new Font(this.Font, FontStyle.Underline);
            toolStripStatusLabel1.Text = "Development Version ";
        }
        private void update_available()
        {
            toolStripStatusLabel1.ForeColor = Color.Red;
            toolStripStatusLabel1.Font = new Font(this.Font, FontStyle.Underline);
            toolStripStatusLabel1.Text = "Update Available ";
        }
    }
}
