using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Asks for the purchase order and fixture before an auto-program session (PO interruption
    /// mode). They go into Properties.Settings POInfo / FixtureInfo, which every cloud record and the
    /// custom label carry. The boxes start with the last values; an empty PO, or Cancel, leaves
    /// POInfo empty, and MainForm then does not start the session.
    /// </summary>
    public partial class Form_PO : Form
    {
        public Form_PO()
        {
            InitializeComponent();
            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;
            tboxPO.Text = Properties.Settings.Default.POInfo;
            tboxFixture.Text = Properties.Settings.Default.FixtureInfo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.POInfo = tboxPO.Text.Trim();
            Properties.Settings.Default.FixtureInfo = tboxFixture.Text.Trim();
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        private void Form_PO_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel or closing the window stops the session as an empty PO does.
            if (DialogResult != DialogResult.OK)
            {
                Properties.Settings.Default.POInfo = "";
                Properties.Settings.Default.Save();
            }
        }
    }
}
