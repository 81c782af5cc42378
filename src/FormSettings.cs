using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Tools ▸ Settings. MainForm fills the properties from ProgramSettings before showing it and
    /// copies them back after OK. The custom part number list is edited and saved from here
    /// (FormPartList); PartListSaved tells MainForm to refresh the current list even after Cancel.
    /// </summary>
    public partial class FormSettings : Form
    {
        MainForm formMain;

        public FormSettings(MainForm owner)
        {
            InitializeComponent();
            formMain = owner;
            Text = StringRes.FormSettings_Title;
            groupBoxDefaultProfileFolder.Text = StringRes.FormSettings_Groupbox_DefaultProfileFolder;
            btnBrowseProfileFolder.Text = btnBrowseLoggingFolder.Text = StringRes.FormSettings_Btn_Browse;
            checkBoxLogging.Text = StringRes.UseCloudServices;
            labelLoggingFolder.Text = StringRes.FormSettings_BrowseFolder;
            checkBoxStartBarcode.Text = StringRes.FormSettings_StartBarcodeMode;
            checkBoxSaveProfileBarcode.Text = StringRes.FormSettings_SaveProfileBarcode;
            groupBoxDriverFilter.Text = StringRes.FormSettings_DriverFilterList;
            checkBoxFilterCompact.Text = StringRes.FormSettings_Compact;
            checkBoxFilterLinear.Text = StringRes.FormSettings_Linear;
            checkBoxFilterOutdoor.Text = StringRes.FormSettings_Outdoor;
            groupBoxCustomPart.Text = StringRes.FormSettings_GroupBox_CustomPart;
            btnDefineCustomPart.Text = StringRes.FormSettings_Button_DefineCustomPart;
            checkBoxDisplayCustomPart.Text = StringRes.FormSettings_CheckBox_DisplayCustomPart;
            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;
        }

        #region Settings

        public bool UseCustomPartNumbers
        {
            get { return checkBoxDisplayCustomPart.Checked; }
            set { checkBoxDisplayCustomPart.Checked = value; }
        }

        public string DefaultProfileFolder
        {
            get { return tboxDefaultProfileFolder.Text.Trim(); }
            set { tboxDefaultProfileFolder.Text = value; }
        }

        public bool LoggingEnabled
        {
            get { return checkBoxLogging.Checked; }
            set { checkBoxLogging.Checked = value; }
        }

        public string LoggingFolder
        {
            get { return tboxLoggingFolder.Text.Trim(); }
            set { tboxLoggingFolder.Text = value; }
        }

        public bool StartBarcodeEnabled
        {
            get { return checkBoxStartBarcode.Checked; }
            set { checkBoxStartBarcode.Checked = value; }
        }

        public bool BarcodeInteruptionEnabled
        {
            get { return checkBoxBarcodeInteruption.Checked; }
            set { checkBoxBarcodeInteruption.Checked = value; }
        }

        public bool POInterruptionEnabled
        {
            get { return checkBoxPOInterruption.Checked; }
            set { checkBoxPOInterruption.Checked = value; }
        }

        /// <summary>
        /// Show the "Compact" family in the model list.
        /// </summary>
        public bool check_dr_filter1_Enabled
        {
            get { return checkBoxFilterCompact.Checked; }
            set { checkBoxFilterCompact.Checked = value; }
        }

        /// <summary>
        /// Show the "Linear" family in the model list.
        /// </summary>
        public bool check_dr_filter2_Enabled
        {
            get { return checkBoxFilterLinear.Checked; }
            set { checkBoxFilterLinear.Checked = value; }
        }

        /// <summary>
        /// Show the "Outdoor" family in the model list.
        /// </summary>
        public bool check_dr_filter3_Enabled
        {
            get { return checkBoxFilterOutdoor.Checked; }
            set { checkBoxFilterOutdoor.Checked = value; }
        }

        /// <summary>
        /// Show the "DALI" family in the model list.
        /// </summary>
        public bool check_dr_filter4_Enabled
        {
            get { return checkBoxFilterDALI.Checked; }
            set { checkBoxFilterDALI.Checked = value; }
        }

        public bool check_profile_barcode_Enabled
        {
            get { return checkBoxSaveProfileBarcode.Checked; }
            set { checkBoxSaveProfileBarcode.Checked = value; }
        }

        /// <summary>
        /// True once the part list editor has saved the part list file during this dialog.
        /// </summary>
        public bool PartListSaved { get; private set; }

        #endregion

        /// <summary>
        /// Lets the user pick a folder for the box; the box keeps its text when the picker is cancelled.
        /// </summary>
        private void BrowseFolder(TextBox tbox, string description)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                dialog.SelectedPath = tbox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    tbox.Text = dialog.SelectedPath;
            }
        }

        private void btnBrowseProfileFolder_Click(object sender, EventArgs e)
        {
            BrowseFolder(tboxDefaultProfileFolder, StringRes.FormSettings_Groupbox_DefaultProfileFolder);
        }

        private void btnBrowseLoggingFolder_Click(object sender, EventArgs e)
        {
            BrowseFolder(tboxLoggingFolder, StringRes.FormSettings_BrowseFolder);
        }

        private void btnDefineCustomPart_Click(object sender, EventArgs e)
        {
            using (FormPartList formPartList = new FormPartList(formMain))
            {
                formPartList.ShowDialog(this);
                PartListSaved |= formPartList.Saved;
            }
        }
    }
}
