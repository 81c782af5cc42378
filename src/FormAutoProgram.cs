/*
 * Shows auto-programming status in a small fixed dialog: a large message, colours and a system
 * sound chosen for each status value, plus success and failure counters that the caller sets. The
 * constructor loads settings, builds the controls, replaces their text with localized strings,
 * resolves the sound file paths from the current user's registry and places the dialog near the
 * bottom centre of the main form. On first show it can open the barcode scan dialog by itself.
 * Cancel or Escape copies the log files to a configured folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Drawing;

namespace OTProgramTool
{
    public class FormAutoProgram : Form
    {
        /// <summary>
        /// Every value has its own case in UpdateDisplay, which picks the colour pair, message and
        /// sound for it.
        /// </summary>
        public enum AutoProgDisplay
        {
            Connected,
            Disconnected,
            ProgramOK,
            ProgramError,
            ProgramWrongVersion,
            WrongID,
            WrongConnection,
            ProgramErrorGen1,
            ProgramErrorIntNTC,
            ProgramErrorLuminaireInfo,
            ProgramWarning1,
            ProgramNotifyStdDim, 
        };

        private System.ComponentModel.IContainer components = null;
        private Label labelMessage;
        private Button btnCancel;
        private Label labelSuccess;
        private Label labelFailure;
        private Label labelSuccessNum;
        private Label labelFailureNum;
        private Button btnLoadProfile;

        /// <summary>
        /// Loaded once in the constructor and read by AutoProgram_Shown; sync_log_file loads its
        /// own local instance instead of using this one.
        /// </summary>
        public ProgramSettings Settings;
        /// <summary>
        /// These four paths are resolved once in the constructor; a null path means that status
        /// change makes no sound.
        /// </summary>
        private string wavfileConnect;
        private string wavfileDisconnect;
        private string wavfileSuccess;
        private string wavfileError;
        /// <summary>
        /// Handed to each barcode scan dialog that btnLoadProfile opens.
        /// </summary>
        MainForm formMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer text set here is overwritten by localized strings in the constructor, so this
        /// must run first there. btnCancel carries DialogResult.OK, so clicking it closes a modal
        /// showing with OK after its handler runs. KeyPreview routes Escape and Enter to
        /// FormAutoProgram_KeyDown before the focused control sees them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoProgram));
            this.labelMessage = new Label();
            this.btnCancel = new Button();
            this.labelSuccess = new Label();
            this.labelFailure = new Label();
            this.labelSuccessNum = new Label();
            this.labelFailureNum = new Label();
            this.btnLoadProfile = new Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = DockStyle.Top;
            this.labelMessage.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new Point(0, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(556, 108);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Wating for connection...";
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.OK;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(212, 111);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(160, 51);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // labelSuccess
            // 
            this.labelSuccess.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSuccess.Location = new Point(391, 115);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new Size(94, 22);
            this.labelSuccess.TabIndex = 2;
            this.labelSuccess.Text = "Success:";
            this.labelSuccess.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFailure
            // 
            this.labelFailure.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFailure.Location = new Point(394, 138);
            this.labelFailure.Name = "labelFailure";
            this.labelFailure.Size = new Size(90, 20);
            this.labelFailure.TabIndex = 3;
            this.labelFailure.Text = "Failure:";
            this.labelFailure.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelSuccessNum
            // 
            this.labelSuccessNum.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSuccessNum.Location = new Point(483, 115);
            this.labelSuccessNum.Name = "labelSuccessNum";
            this.labelSuccessNum.Size = new Size(71, 22);
            this.labelSuccessNum.TabIndex = 4;
            this.labelSuccessNum.Text = "0";
            this.labelSuccessNum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFailureNum
            // 
            this.labelFailureNum.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFailureNum.Location = new Point(483, 138);
            this.labelFailureNum.Name = "labelFailureNum";
            this.labelFailureNum.Size = new Size(71, 20);
            this.labelFailureNum.TabIndex = 5;
            this.labelFailureNum.Text = "0";
            this.labelFailureNum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnLoadProfile
            // 
            this.btnLoadProfile.Image = ((Image)(resources.GetObject("btnLoadProfile.Image")));
            this.btnLoadProfile.ImageAlign = ContentAlignment.BottomCenter;
            this.btnLoadProfile.Location = new Point(27, 111);
            this.btnLoadProfile.Name = "btnLoadProfile";
            this.btnLoadProfile.Size = new Size(160, 51);
            this.btnLoadProfile.TabIndex = 6;
            this.btnLoadProfile.Text = "&Load Profile";
            this.btnLoadProfile.TextAlign = ContentAlignment.TopCenter;
            this.btnLoadProfile.UseVisualStyleBackColor = true;
            this.btnLoadProfile.Click += new EventHandler(this.btnLoadProfile_Click);
            // 
            // FormAutoProgram
            // 
            this.AcceptButton = this.btnLoadProfile;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(556, 156);
            this.ControlBox = false;
            this.Controls.Add(this.btnLoadProfile);
            this.Controls.Add(this.labelFailureNum);
            this.Controls.Add(this.labelSuccessNum);
            this.Controls.Add(this.labelFailure);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoProgram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "OT AutoProgram";
            this.Load += new EventHandler(this.FormAutoProgram_Load);
            this.Shown += new EventHandler(this.AutoProgram_Shown);
            this.KeyDown += new KeyEventHandler(this.FormAutoProgram_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lets the caller relabel the cancel button without reaching into the control.
        /// </summary>
        public string ButtonText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        /// <summary>
        /// Centres horizontally on the main form and sits 65 pixels above its bottom edge. For
        /// example, with the main form at X=100 and 800 wide and this dialog 560 wide, X = 100 +
        /// 400 - 280 = 220.
        /// </summary>
        public FormAutoProgram(MainForm form)
        {
            Settings = new ProgramSettings();
            Settings.Load();
            InitializeComponent();
            Text = StringRes.FormAutoProg_Title;
            labelMessage.Text = StringRes.Msg_Auto_WaitForConnection;
            btnLoadProfile.Text = StringRes.Button_Barcode;
            btnCancel.Text = StringRes.Cancel;
            labelSuccess.Text = StringRes.Success + ":";
            labelFailure.Text = StringRes.Failure + ":";
            formMain = form;

            LoadSoundFileNames();
            // Location is only honoured when StartPosition is Manual.
            StartPosition = FormStartPosition.Manual;
            this.Location = new Point(form.Location.X + form.Size.Width / 2 - this.Size.Width / 2, form.Location.Y + form.Size.Height - this.Size.Height - 65);
        }

        /// <summary>
        /// Runs the cancel handler, which syncs the logs, and through the button's DialogResult
        /// closes a modal showing.
        /// </summary>
        public void ClickCancel()
        {
            btnCancel.PerformClick();
        }

        /// <summary>
        /// The scan dialog opens automatically when both the barcode-start setting and the boot
        /// flag are set, or when barcodeInteruption is set. The boot flag is cleared in memory
        /// first and not saved here, so later showings in the same run skip that trigger.
        /// </summary>
        private void AutoProgram_Shown(object sender, EventArgs e)
        {
            btnLoadProfile.Focus();

            if ((Settings.startBarcode && Properties.Settings.Default.startBarcodeBoot)
                || Settings.barcodeInteruption)
            {
                Properties.Settings.Default.startBarcodeBoot = false;
                btnLoadProfile.PerformClick();
            }
            
        }

        /// <summary>
        /// Returns the path from the .Current value of the event's sound entry, falling back to
        /// .Default when that file does not exist. It returns null for a null name, a missing key,
        /// a missing value (ToString on null throws into the catch), or a path that still does not
        /// exist.
        /// </summary>
        private string LoadOneSoundFileName(string EventName)
        {
            if (EventName == null)
                return null;

            string soundFileName;
            try
            {
                RegistryKey baseKey = Registry.CurrentUser;
                // OpenSubKey returns null for a missing key, so the call on it throws, lands in
                // the catch and yields null. Each opened key is closed once read.
                using (RegistryKey key = baseKey.OpenSubKey("AppEvents\\Schemes\\Apps\\.Default\\" + EventName + "\\.Current"))
                    soundFileName = key.GetValue("").ToString();
                if (!File.Exists(soundFileName))
                {
                    using (RegistryKey key = baseKey.OpenSubKey("AppEvents\\Schemes\\Apps\\.Default\\" + EventName + "\\.Default"))
                        soundFileName = key.GetValue("").ToString();
                }
            }
            catch (Exception)
            {
                return null;
            }

            // This check also covers the fallback path, which is not tested inside the try.
            if (!File.Exists(soundFileName))
                return null;
            else
                return soundFileName;
        }

        /// <summary>
        /// The success status uses the SystemExclamation sound and every error status uses
        /// SystemHand.
        /// </summary>
        private void LoadSoundFileNames()
        {
            wavfileConnect = LoadOneSoundFileName("DeviceConnect");
            wavfileDisconnect = LoadOneSoundFileName("DeviceDisconnect");
            wavfileSuccess = LoadOneSoundFileName("SystemExclamation");
            wavfileError = LoadOneSoundFileName("SystemHand");
        }

        public void SetLabelMessage(string msg)
        {
            labelMessage.Text = msg;
        }

        public void ShowCounters(bool show)
        {
            labelSuccess.Visible = labelSuccessNum.Visible = labelFailure.Visible = labelFailureNum.Visible = show;
        }

        public void SetCounterSuccess(int count)
        {
            labelSuccessNum.Text = count.ToString();
        }

        public void SetCounterFailure(int count)
        {
            labelFailureNum.Text = count.ToString();
        }

        /// <summary>
        /// Labels have no BackColor of their own, so they take the form's colour set on the last
        /// line.
        /// </summary>
        private void SetDisplayColor(Color fColor, Color bColor)
        {
            btnLoadProfile.ForeColor = btnCancel.ForeColor = labelMessage.ForeColor = fColor;
            labelFailure.ForeColor = labelFailureNum.ForeColor = labelSuccess.ForeColor = labelSuccessNum.ForeColor = fColor;
            btnLoadProfile.BackColor = btnCancel.BackColor = BackColor = bColor;
        }

        /// <summary>
        /// Refresh repaints straight away, so the new colour shows even if the caller keeps the UI
        /// thread busy afterwards. The sound then plays asynchronously.
        /// </summary>
        public void UpdateDisplay(AutoProgDisplay display)
        {
            string wavfile;
            switch(display)
            {
            // Only a value cast from outside the enum lands here; returning skips the repaint and
            // the sound and leaves wavfile unassigned.
            default:
                return;

            case AutoProgDisplay.Connected:
                SetDisplayColor(Color.Black, Color.Aqua);
                SetLabelMessage(StringRes.Msg_Auto_StartProgramming);
                wavfile = wavfileConnect;
                break;

            case AutoProgDisplay.Disconnected:
                SetDisplayColor(Color.Black, SystemColors.Control);
                SetLabelMessage(StringRes.Msg_Auto_WaitForConnection);
                wavfile = wavfileDisconnect;
                break;

            case AutoProgDisplay.ProgramOK:
                SetDisplayColor(Color.White, Color.Green);
                SetLabelMessage(StringRes.Msg_Auto_ProgramSuccessful);
                wavfile = wavfileSuccess;
                break;

            case AutoProgDisplay.ProgramError:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage(StringRes.Msg_Auto_ProgramError);
                wavfile = wavfileError;
                break;
              case AutoProgDisplay.ProgramErrorGen1:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage("Gen1 Driver with Gen1.5 Options");
                wavfile = wavfileError;
                break;
             case AutoProgDisplay.ProgramErrorIntNTC:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage("Incompatible - Driver Thermal Protection");
                wavfile = wavfileError;
                break;
            case AutoProgDisplay.ProgramErrorLuminaireInfo:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage("Driver does not support Luminaire Info");
                wavfile = wavfileError;
                break;
            // The warning shows black on yellow but plays the error sound.
            case AutoProgDisplay.ProgramWarning1:
                SetDisplayColor(Color.Black, Color.Yellow);
                SetLabelMessage("Incompatible TRUE 1%");
                wavfile = wavfileError;
                break;
            // Looks and sounds the same as ProgramOK.
            case AutoProgDisplay.ProgramNotifyStdDim:
                SetDisplayColor(Color.White, Color.Green);
                SetLabelMessage(StringRes.Msg_Auto_ProgramSuccessful);
                wavfile = wavfileSuccess;
                break;

            case AutoProgDisplay.ProgramWrongVersion:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage(StringRes.Msg_Auto_ProgramWrongVersion);
                wavfile = wavfileError;
                break;

            case AutoProgDisplay.WrongID:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage(StringRes.Msg_Auto_WrongDriver);
                wavfile = wavfileError;
                break;

            case AutoProgDisplay.WrongConnection:
                SetDisplayColor(Color.White, Color.Red);
                SetLabelMessage(StringRes.Msg_Auto_WrongConnection);
                wavfile = wavfileError;
                break;
            }
            Refresh();
            
            if (wavfile != null)
            {
                try
                {
                    // Any failure to load or play the file is swallowed, so the colour and message
                    // stay shown.
                    System.Media.SoundPlayer wavPlayer = new System.Media.SoundPlayer(wavfile);
                    wavPlayer.Play();
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Escape closes with Cancel and then syncs the logs. Enter does the same as the Load
        /// Profile button, which is also the AcceptButton.
        /// </summary>
        private void FormAutoProgram_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                sync_log_file();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                btnLoadProfile.PerformClick();
            }
        }

        public void external_button_click_load_profile()
        {
            btnLoadProfile.PerformClick();
        }

        /// <summary>
        /// Shown modally, so this dialog waits until the scan dialog closes.
        /// </summary>
        private void btnLoadProfile_Click(object sender, EventArgs e)
        {
            FormScanBarcode formScanBarcode = new FormScanBarcode(formMain);
            formScanBarcode.ShowDialog();
        }

        /// <summary>
        /// Only syncs the logs; closing comes from the button's DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            sync_log_file();
        }

        private void FormAutoProgram_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects files in the application's common-data folder whose full path contains the
        /// current log file name without its extension, so "run.log" and "run_2.log" both match
        /// "run". When logging is enabled in the user settings, each match is copied by name into
        /// the configured folder. The process exits with code 1 if the settings cannot be read.
        /// </summary>
        private void sync_log_file()
        {
            Logger ll = new Logger();
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SYROVIO BRARINEX OTProgram Tool";
            string baseLogName = Path.GetFileNameWithoutExtension(ll.GetLogFileName());
            IEnumerable<string> matches = Directory.GetFiles(path).Where(s => s.Contains(baseLogName));
            ProgramSettings Settings = new ProgramSettings();
            Settings.Load();
            bool syncLoggingEnabledLocalVar = false;
            string loggingFolderLocalVar = "xxx" ;
            string error_message1;
            string error_message2;
            string error_message3;
            string error_message4;
            
            try
            {
                syncLoggingEnabledLocalVar = Properties.Settings.Default.enableLogging;
                loggingFolderLocalVar = Properties.Settings.Default.loggingFolder;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(StringRes.Msg_LoadOTConfigError, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(1);
            }
           
            try
            {
                // Overwrite is true, so each sync replaces the copies made by earlier syncs.
                if (syncLoggingEnabledLocalVar)
                {
                    foreach (string match in matches)
                    {
                        // The first failing copy leaves the loop, and the files after it are not
                        // copied.
                        File.Copy(match, Path.Combine(loggingFolderLocalVar, Path.GetFileName(match)), overwrite: true);
                    }
                }
            }
            catch (Exception)
            {
                error_message1 = StringRes.Missing_log_folder_err1 + "\n";
                error_message2 = StringRes.Missing_log_folder_err2 + "\n";
                error_message3 = StringRes.Missing_log_folder_err3 + "\n";
                error_message4 = StringRes.Missing_log_folder_err4;            
                // The four localized parts are joined into a single message, one part per line.
                string message = error_message1 + error_message2 + error_message3 + error_message4;

                System.Windows.Forms.MessageBox.Show(message, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
