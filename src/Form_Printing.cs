using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Tools ▸ Print Settings: the label printer, copies, label width and left offset, the lines
    /// of the built-in label and the custom ZPL template, all kept in Properties.Settings. OK
    /// saves them. The two print buttons use the values as edited; closing without OK puts the
    /// previous values back.
    /// </summary>
    public partial class Form_Printing : Form
    {
        /// <summary>
        /// The settings this dialog edits, in the order of savedValues.
        /// </summary>
        private static readonly string[] settingNames = {
            "enablePrint", "print_fail_label", "defaultPrinter", "print_copies", "label_width",
            "printer_left_offset", "print_profile", "print_output", "print_date",
            "print_custom_text_enabled", "print_min_dim_level", "print_cct_minmax",
            "print_use_custom_zpl", "print_custom_zpl" };
        /// <summary>
        /// Number of arguments Print_Label_Layout passes to a custom template ({0}..{13}).
        /// </summary>
        private const int CustomZplArguments = 14;
        private Properties.Settings Props = Properties.Settings.Default;
        private object[] savedValues;
        private NumberBox numBoxCopies;
        private NumberBox numBoxLeftOffset;

        public Form_Printing()
        {
            InitializeComponent();
            savedValues = settingNames.Select(name => Props[name]).ToArray();

            this.numBoxCopies = new NumberBox { Min = 1, Max = 99, Delta = 1, DeltaCtrl = 10, MaxLength = 2 };
            // ^LH takes the offset in dots.
            this.numBoxLeftOffset = new NumberBox { Min = 0, Max = 600, Delta = 1, DeltaCtrl = 10, MaxLength = 3 };
            numBoxCopies.LinkToTextBox(this.tboxCopies);
            numBoxLeftOffset.LinkToTextBox(this.tboxLeftOffset);

            // The list may be empty (no spooler); a printer name can also be typed.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                this.cbboxPrinter.Items.Add(printer);
            }
            // Print_Label_Layout knows 300- and 600-dot labels.
            this.cbboxLabelWidth.Items.AddRange(new object[] { "300", "600" });

            this.ckboxEnablePrint.Checked = Props.enablePrint;
            this.ckboxPrintFailLabel.Checked = Props.print_fail_label;
            this.cbboxPrinter.Text = Props.defaultPrinter;
            this.tboxCopies.Text = Props.print_copies.ToString();
            this.cbboxLabelWidth.SelectedItem = Props.label_width.ToString();
            if (this.cbboxLabelWidth.SelectedIndex < 0)
                this.cbboxLabelWidth.SelectedIndex = 0;
            this.tboxLeftOffset.Text = Props.printer_left_offset.ToString();
            this.ckboxProfile.Checked = Props.print_profile;
            this.ckboxOutput.Checked = Props.print_output;
            this.ckboxMinDimLevel.Checked = Props.print_min_dim_level;
            this.ckboxDate.Checked = Props.print_date;
            this.ckboxCustomText.Checked = Props.print_custom_text_enabled;
            this.ckboxCCT.Checked = Props.print_cct_minmax;
            this.ckboxUseCustomZPL.Checked = Props.print_use_custom_zpl;
            this.tboxCustomZPL.Text = Props.print_custom_zpl;

            ApplyStringLanguage();
        }

        private void ApplyStringLanguage()
        {
            this.Text = StringRes.PrintingOptions;
            this.grpPrintingOptions.Text = StringRes.PrintingOptions;
            this.ckboxEnablePrint.Text = StringRes.EnablePrinting;
            this.ckboxPrintFailLabel.Text = StringRes.EnableFailLabelPrinting;
            this.lblDefaultPrinter.Text = StringRes.DefaultPrinter;
            this.lblCopies.Text = StringRes.Copies;
            this.lblLabelWidth.Text = StringRes.LabelWidth;
            this.lblLeftOffset.Text = StringRes.LeftOffset;
            this.grpSampleLabel.Text = StringRes.SampleLabel;
            this.ckboxProfile.Text = StringRes.ProfileName.TrimEnd(':');
            this.ckboxOutput.Text = StringRes.OutputCurrent.TrimEnd(':');
            this.ckboxMinDimLevel.Text = StringRes.MinDimmingLevel.TrimEnd(':');
            this.ckboxDate.Text = StringRes.DateTime;
            this.ckboxCustomText.Text = StringRes.Custom;
            this.ckboxCCT.Text = StringRes.TunableWhite;
            this.grpCustomZPL.Text = StringRes.Custom_ZPL_Editor;
            this.ckboxUseCustomZPL.Text = StringRes.Use_custom_ZPL;
            this.btnPrintTest.Text = StringRes.PrintTestLabel;
            this.btnPrintCalibration.Text = StringRes.PrintCalibrationLabel;
            this.Cancel.Text = StringRes.Cancel;
            this.OK.Text = StringRes.OK;
        }

        /// <summary>
        /// Checks the edited values and copies them to Properties.Settings (without saving).
        /// A printer is needed to print; a custom template must take Print_Label_Layout's
        /// arguments, otherwise every label would throw in string.Format.
        /// </summary>
        private bool ApplySettings(bool printerNeeded)
        {
            if (!ValidateChildren(ValidationConstraints.None))
                return false;
            if (printerNeeded && this.cbboxPrinter.Text.Trim() == "")
            {
                MessageBox.Show(StringRes.NoPrinterSelected, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (this.ckboxUseCustomZPL.Checked)
            {
                try
                {
                    string.Format(this.tboxCustomZPL.Text, new object[CustomZplArguments]);
                }
                catch (FormatException)
                {
                    MessageBox.Show(StringRes.Tip_InvalidValue, StringRes.Custom_ZPL_Editor, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            Props.enablePrint = this.ckboxEnablePrint.Checked;
            Props.print_fail_label = this.ckboxPrintFailLabel.Checked;
            Props.defaultPrinter = this.cbboxPrinter.Text.Trim();
            Props.print_copies = Convert.ToInt32(this.tboxCopies.Text);
            Props.label_width = Convert.ToInt32(this.cbboxLabelWidth.SelectedItem);
            Props.printer_left_offset = Convert.ToInt32(this.tboxLeftOffset.Text);
            Props.print_profile = this.ckboxProfile.Checked;
            Props.print_output = this.ckboxOutput.Checked;
            Props.print_min_dim_level = this.ckboxMinDimLevel.Checked;
            Props.print_date = this.ckboxDate.Checked;
            Props.print_custom_text_enabled = this.ckboxCustomText.Checked;
            Props.print_cct_minmax = this.ckboxCCT.Checked;
            Props.print_use_custom_zpl = this.ckboxUseCustomZPL.Checked;
            Props.print_custom_zpl = this.tboxCustomZPL.Text;
            return true;
        }

        /// <summary>
        /// Prints one label as a programming run would, with sample driver data.
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            if (!ApplySettings(true))
                return;
            // The keys a custom template reads (Print_Label_Layout.get_layout).
            Dictionary<string, string> sample_options = new Dictionary<string, string>
            {
                { "Serial Number", "16073G01234M" },
                { "NAED", "00000" },
                { "Device Name", StringRes.SampleLabel }
            };
            string label = new Print_Label_Layout().get_layout(StringRes.SampleLabel, "700", "10", "", "2700-6500", sample_options);
            RawPrinterHelper.SendStringToPrinter(Props.defaultPrinter, label);
        }

        /// <summary>
        /// Makes the printer measure its labels (~JC), then prints a frame the label width wide
        /// at the left offset, to check both against the label.
        /// </summary>
        private void btnPrintCalibration_Click(object sender, EventArgs e)
        {
            if (!ApplySettings(true))
                return;
            string label = string.Format("~JC^XA^PW{0}^LH{1},0^FO0,0^GB{0},100,2^FS^CFA,15^FO10,40^FD{2} {1}^FS^XZ",
                Props.label_width, Props.printer_left_offset, StringRes.LeftOffset);
            RawPrinterHelper.SendStringToPrinter(Props.defaultPrinter, label);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (!ApplySettings(this.ckboxEnablePrint.Checked))
                return;
            Props.Save();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Without OK, the values a print button applied are put back.
        /// </summary>
        private void Form_Printing_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                for (int i = 0; i < settingNames.Length; i++)
                {
                    Props[settingNames[i]] = savedValues[i];
                }
            }
        }
    }
}
