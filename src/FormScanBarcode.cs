using System;
using System.IO;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Barcode scan window: the scanned or typed value is loaded as the profile through
    /// MainForm.LoadProfile. While it is open MainForm.profile_window_is_open is set, so that
    /// auto-programming with barcode interruption ignores drivers connected in the meantime.
    /// </summary>
    public partial class FormScanBarcode : Form
    {
        MainForm formMain;

        public FormScanBarcode(MainForm owner)
        {
            InitializeComponent();
            formMain = owner;
            // The web API's set_profile_name fills the scan window opened last, also one opened
            // by the auto-program window.
            formMain.formScanBarcode = this;
            Text = StringRes.FormBarcode_Title;
            labelBarcode.Text = StringRes.FormBarcode_Textbox;
            btnLoadProfile.Text = StringRes.FormBarcode_BtnLoadProfile;
            btnCancel.Text = StringRes.Cancel;
        }

        /// <summary>
        /// Puts a value into the barcode box (web API set_profile_name); it is loaded on Enter or
        /// the load button like a scanned one.
        /// </summary>
        public void set_tboxScanBarcode(string text)
        {
            tboxScanBarcode.Text = text;
        }

        /// <summary>
        /// What LoadProfile is given for a barcode value, or null when there is nothing to load.
        /// Inline profile text ("&lt;...|...") and an existing file go as they are. A profile name
        /// (a saved profile's barcode holds its file name without extension) is looked up as
        /// name.otprofile in the default profile folder, then in the cloud backup folder, where
        /// disabled profiles are named name_DISABLED and so are never found. A name found in
        /// neither goes to LoadProfile as a cloud profile name when cloud use is on.
        /// </summary>
        internal static string FindProfile(MainForm formMain, string value)
        {
            if (value.StartsWith("<") || File.Exists(value))
                return value;

            string fileName = value.EndsWith(".otprofile") ? value : value + ".otprofile";
            string profileFolder = string.IsNullOrWhiteSpace(formMain.Settings.DefaultProfileFolderName) ?
                formMain.DefaultUserFolderName : formMain.Settings.DefaultProfileFolderName;
            string backupFolder = RestCommunicator.ProfileBackupFolder;
            foreach (string path in new string[] { Path.Combine(profileFolder, fileName), backupFolder + "\\" + fileName })
            {
                if (File.Exists(path))
                    return path;
            }

            return Properties.Settings.Default.enableCloud ? value : null;
        }

        private void btnLoadProfile_Click(object sender, EventArgs e)
        {
            string value = tboxScanBarcode.Text.Trim();
            if (value == "")
                return;

            string profile = FindProfile(formMain, value);
            if (profile == null)
            {
                MessageBox.Show(StringRes.FormBarcode_MsgCannotFind + ": " + value, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The window stays open for the next scan.
                tboxScanBarcode.SelectAll();
                tboxScanBarcode.Focus();
                return;
            }

            // LoadProfile reports an invalid profile itself.
            formMain.LoadProfile(profile);
            DialogResult = DialogResult.OK;
        }

        private void FormScanBarcode_Load(object sender, EventArgs e)
        {
            formMain.profile_window_is_open = true;
        }

        private void FormScanBarcode_Shown(object sender, EventArgs e)
        {
            tboxScanBarcode.Focus();
            // The web API's /profile/<name> sets pre_profile_name around a click on the Barcode
            // button: that name is loaded at once and the window closes whether or not it was found.
            if (!string.IsNullOrEmpty(formMain.pre_profile_name))
            {
                tboxScanBarcode.Text = formMain.pre_profile_name;
                btnLoadProfile.PerformClick();
                Close();
            }
        }

        private void FormScanBarcode_FormClosed(object sender, FormClosedEventArgs e)
        {
            formMain.profile_window_is_open = false;
        }
    }
}
