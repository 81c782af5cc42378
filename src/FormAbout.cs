using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Help ▸ About: tool version, the connected driver's firmware version, copyright, website and
    /// the license document. Opened from the version-status label it also lists what the version
    /// check returned.
    /// </summary>
    public partial class FormAbout : Form
    {
        private const string Str_LicenseFileName = "LICENSE_README.txt";

        public FormAbout(MainForm owner)
        {
            InitializeComponent();
            Text = StringRes.FormAbout_About;
            labelTitle.Text = StringRes.FormAbout_Title;
            labelToolVersion.Text = StringRes.FormAbout_DisplayToolVersion;
            labelDriverVersion.Text = StringRes.FormAbout_DisplayDriverVersion;
            labelCopyright.Text = StringRes.FormAbout_DisplayCopyright;
            labelCopyrightValue.Text = StringRes.FormAbout_Copyright;
            labelWebsite.Text = StringRes.FormAbout_DisplayWebsite;
            labelWebsiteValue.Text = StringRes.FormAbout_Website;
            linkLabelLicense.Text = StringRes.FormAbout_License;
            btnOK.Text = StringRes.OK;

            labelToolVersionValue.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The firmware version is read from the driver only while the selected model is connected.
            if (owner.OTConnected)
            {
                // Detection is stopped first so its poll doesn't share the port with the read; the
                // next timer tick starts it again.
                owner.comPort.CheckOTStatusThenStop();
                owner.UpdateDriverFirmwareVersion();
                labelDriverVersionValue.Text = owner.OTSelected.DriverFirmwareVersion;
            }
            else
            {
                labelDriverVersionValue.Text = StringRes.Unknown;
            }

            // Without a version list the window ends above the version box.
            groupBoxNewVersion.Visible = false;
            ClientSize = new Size(ClientSize.Width, groupBoxNewVersion.Top);
        }

        /// <summary>
        /// About with the version check's answer: one line per entry's description.
        /// </summary>
        public FormAbout(MainForm owner, List<SoftwareVersion> versions) : this(owner)
        {
            Text = StringRes.FormAbout_SoftwareUpdateInformation;
            groupBoxNewVersion.Text = StringRes.FormAbout_NewVersionInformation;
            groupBoxNewVersion.Visible = true;
            ClientSize = new Size(ClientSize.Width, groupBoxNewVersion.Bottom + 12);
            List<string> lines = new List<string>();
            if (versions != null)
            {
                foreach (SoftwareVersion version in versions)
                {
                    lines.Add(version.description);
                }
            }
            tboxNewVersion.Lines = lines.ToArray();
        }

        private void linkLabelLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool opened = false;
            if (File.Exists(Str_LicenseFileName))
            {
                try
                {
                    Process.Start(Str_LicenseFileName);
                    opened = true;
                }
                catch (Exception)
                {
                }
            }

            if (!opened)
            {
                MessageBox.Show(StringRes.Msg_OpenLicenseError, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
