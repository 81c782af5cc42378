using System;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Tools ▸ Cloud Settings: cloud use on or off and the product license key, which is the cloud
    /// auth token. The token is checked with RestCommunicator.get_company_id; OK stores enableCloud,
    /// cloudAuthToken and the company id it gave (0 when refused) in Properties.Settings.
    /// </summary>
    public partial class FormDashboardSettings : Form
    {
        /// <summary>
        /// The token the company id below belongs to.
        /// </summary>
        private string checked_token;
        private int company_id;

        public FormDashboardSettings()
        {
            InitializeComponent();
            Text = StringRes.Menu_CloudSettings;
            checkBoxEnableCloud.Text = StringRes.CloudServices;
            labelLicenseKey.Text = StringRes.LicenseKey;
            btnTest.Text = StringRes.TestandLogIn;
            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;

            checkBoxEnableCloud.Checked = Properties.Settings.Default.enableCloud;
            tboxToken.Text = checked_token = Properties.Settings.Default.cloudAuthToken;
            company_id = Properties.Settings.Default.cloudCompanyID;
            ShowCompanyID();
        }

        /// <summary>
        /// Whether the stored token was accepted by the cloud (it gave a company id) when last checked.
        /// </summary>
        public bool get_cloud_status()
        {
            return Properties.Settings.Default.cloudAuthToken != "" && Properties.Settings.Default.cloudCompanyID != 0;
        }

        private void ShowCompanyID()
        {
            labelCompanyID.Text = company_id.ToString();
            labelCompanyID.ForeColor = company_id != 0 ? Color.Green : Color.Red;
        }

        private void CheckToken()
        {
            checked_token = tboxToken.Text.Trim();
            Cursor = Cursors.WaitCursor;
            company_id = new RestCommunicator().get_company_id(checked_token);
            Cursor = Cursors.Default;
            ShowCompanyID();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            CheckToken();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A token changed since the last check is checked now, so the stored company id is its own.
            if (tboxToken.Text.Trim() != checked_token)
                CheckToken();
            Properties.Settings.Default.enableCloud = checkBoxEnableCloud.Checked;
            Properties.Settings.Default.cloudAuthToken = checked_token;
            Properties.Settings.Default.cloudCompanyID = company_id;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
