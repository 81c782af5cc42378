/*
 * Sets up and runs the main window of a tool that programs devices over a serial port. The
 * constructor builds the window in a fixed order: UI controls, saved settings, input range boxes,
 * the model list read from XML, the serial port, then timers, background threads and an optional
 * local HTTP interface. SendWebApiResponse turns HTTP request paths into the same button clicks a
 * user would make, running each on the UI thread through Invoke. A 200 ms timer polls the port and
 * starts auto programming once a device shows up. Closing the window or switching models first
 * offers to save the current profile.
 */
using BarcodeLib;
using MathNet.Numerics;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using OTProgramTool.beans;
using OTProgramTool.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mime;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        #region variables
        private string minor_version = "";
        /// <summary>
        /// Holds a profile name only while a "profile" web request runs the barcode click; it is
        /// reset to an empty string right after.
        /// </summary>
        public string pre_profile_name = "";
        public bool driverSettingsAreValid = true;
        /// <summary>
        /// Each X value pairs with the DimmingCurveY value at the same index, giving four points
        /// such as (8.0, 100.0).
        /// </summary>
        private double[] DimmingCurveX = new double[]
        {
            0.0,
            2.0,
            8.0,
            10.0
        };

        private double[] DimmingCurveY = new double[]
        {
            1.0,
            1.0,
            100.0,
            100.0
        };

        /// <summary>
        /// Each X value pairs with TempProtetCurveY by index. The X values fall from 100.0 down to
        /// 0.1 rather than rising.
        /// </summary>
        private double[] TempProtetCurveX = new double[]
        {
            100.0,
            40.0,
            30.0,
            0.1
        };

        private double[] TempProtetCurveY = new double[]
        {
            100.0,
            100.0,
            20.0,
            20.0
        };

        private ToolTip toolTip = new ToolTip();

        private ToolTip tpError = new ToolTip();

        /// <summary>
        /// The constructor seeds this with one entry, (0, 100), and fills dataGridViewConstLumen
        /// from it.
        /// </summary>
        public ConstLumenList CLMList = new ConstLumenList();

        /// <summary>
        /// The constructor fills slots 0 through OTConfigProfile.VauxMaxSelection inclusive, so
        /// that constant must not exceed 3 unless this array grows.
        /// </summary>
        private RadioButton[] VauxButtons = new RadioButton[4];

        public int lastOTStatus = -3;

        private bool AllowCancelSaveProfile = true;

        public string OTCustomPartFileName = "";

        public Tuple<int, int> LastModelSwitch = new Tuple<int, int>(-1, -1);

        private Dictionary<string, string> programming_options = new Dictionary<string, string>();

        private string read_ot_error_reason = "";

        /// <summary>
        /// Filled once in the constructor with a fixed set of numeric codes, as is gen1 below.
        /// </summary>
        private List<int> gen15 = new List<int>();

        private List<int> gen1 = new List<int>();

        private ToolTip toolTipHex1 = new ToolTip();

        private ToolTip toolTipHex2 = new ToolTip();

        private ToolTip toolTipHex3 = new ToolTip();

        private ToolTip toolTipHexShortAddress = new ToolTip();

        private OTdata otData = new OTdata();

        /// <summary>
        /// Read and then cleared by the "program" web request once the programming click returns,
        /// so each reply carries only that run's status.
        /// </summary>
        private string webapi_programming_status = "";

        private LEDboardDetails selected_board = new LEDboardDetails();

        private LEDboardList led_board_list_obj = new LEDboardList();

        /// <summary>
        /// Six slots each, matching the six CCT, WW and CW text boxes linked to the shared
        /// NumberBoxes in the constructor.
        /// </summary>
        private TextBox[] CCT_CLE = new TextBox[6];

        private TextBox[] CurrentWW_CLE = new TextBox[6];

        private TextBox[] CurrentCW_CLE = new TextBox[6];

        #endregion

        /// <summary>
        /// The order matters. Designer controls must exist before anything touches them, settings
        /// must load before the language, current and baud values are read, and the model list must
        /// load before the combo box is filled.
        /// </summary>
        public MainForm()
        {
            // Overwrites any saved cloud environment with "prd" on every start.
            OTProgramTool.Properties.Settings.Default.cloudEnv = "prd";

            // Only the file's existence is checked, not its content. Production mode later locks
            // the editing panels and save menus.
            if (File.Exists(Str_OTProductionModeFileName))
            {
                ProductionMode = true;
            }

            InitializeComponent();
            InitializeCharts();

            debugToolStripMenuItem.Visible = false;

            #region Elgoliath List
            gen15.Add(3030);
            gen15.Add(3031);
            gen15.Add(3033);
            gen15.Add(3034);
            gen15.Add(3050);
            gen15.Add(3051);
            gen15.Add(3053);
            gen15.Add(3054);
            gen15.Add(3055);
            gen15.Add(3056);
            gen15.Add(3058);
            gen15.Add(3059);
            gen15.Add(3020);
            gen15.Add(3021);
            gen15.Add(3022);
            gen15.Add(3023);

            gen1.Add(30);
            gen1.Add(31);
            gen1.Add(33);
            gen1.Add(50);
            gen1.Add(51);
            gen1.Add(53);
            gen1.Add(55);
            gen1.Add(56);
            gen1.Add(58);
            #endregion

            formTemp = new Form_Temperature(this);

            #region Load program settings
            Settings = new ProgramSettings();
            Settings.Load();

            #endregion

            ckboxCustomSetCurrent.Checked = Settings.UseCustomSetCurrent;

            #region Language & Version
            toolStripMenuItemUS.Image = imageListFlags.Images[(int)Flags.US];
            toolStripMenuItemMexico.Image = imageListFlags.Images[(int)Flags.Mexico];

            // With no saved language, the thread culture decides: any "es-" culture, such as
            // "es-ES", becomes "es-MX", and every other culture becomes "en-US".
            if (Settings.Language == "")
            {
                if (Thread.CurrentThread.CurrentCulture.Name.StartsWith("es-"))
                    Settings.Language = "es-MX";
                else
                    Settings.Language = "en-US";
            }

            // Applies the language by calling the flag menu handler directly. Any stored value
            // other than "es-MX" falls through to the US flag.
            switch (Settings.Language)
            {
                case "es-MX":
                    {
                        ToolStripMenuItemFlags_Click(toolStripMenuItemMexico, new EventArgs());
                        break;
                    }
                case "en-US":
                default:
                    {
                        ToolStripMenuItemFlags_Click(toolStripMenuItemUS, new EventArgs());
                        break;
                    }
            }
            statusStripMain.BackColor = Color.FromArgb(0xb8, 0xd1, 0xf8);
            #endregion
            // Centres Auto Program on the form, with Barcode 50 px to its left and Read 50 px to
            // its right. For example, Width 800 and a 200 px button give Left 300; a 150 px
            // Barcode then sits at 100 and Read at 550.
            btnAutoProgram.Left = (Width - btnAutoProgram.Width) / 2;
            btnBarcode.Left = btnAutoProgram.Left - btnBarcode.Width - 50;
            btnRead.Left = btnAutoProgram.Left + btnAutoProgram.Width + 50;
            SetToolTips();


            #region Init Vaux buttons
            // Buttons are spaced 95 px apart starting at 9, so i = 2 sits at Left 199. Tag stores
            // the index so the one shared CheckedChanged handler can tell which voltage was
            // chosen.
            for (int i = 0; i <= OTConfigProfile.VauxMaxSelection; i++)
            {
                RadioButton rbtn = new RadioButton();
                rbtn.Parent = panelVaux;
                rbtn.Top = 11;
                rbtn.Left = 9 + 95 * i;
                rbtn.Text = "??V";
                rbtn.AutoSize = true;
                rbtn.AutoCheck = true;
                rbtn.Tag = i;
                rbtn.CheckedChanged += new System.EventHandler(rbtnVaux_CheckedChanged);

                VauxButtons[i] = rbtn;
            }
            #endregion

            // The wrapper adds a cancellable Changing event that fires before the model index
            // changes. Its handler can veto the switch when the user cancels the save prompt.
            cbbcOTModels = new ComboBoxChanging(cbboxOTModels);
            cbbcOTModels.SelectedIndex_Changed += new System.EventHandler(cbboxOTModels_SelectedIndexChanged);
            cbbcOTModels.SelectedIndex_Changing += new System.ComponentModel.CancelEventHandler(cbbcOTModels_SelectedIndex_Changing);

            #region Init NumberBox
            // Each NumberBox enforces Min/Max on its linked text box and raises NumberValidated
            // for the handler attached here. These two accept two decimal places; the start value
            // may be 0 but the end value must be at least 1.
            numboxNTCStartR = new NumberBox() { Min = 0.0, Max = 100.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 5, DigitsOfPrecision = 2, IntegerOnly = false };
            numboxNTCStartR.NumberValidated += new System.EventHandler(NTCDerateTextBox_Validated);
            numboxNTCStartR.LinkToTextBox(tboxResistanceStart);

            numboxNTCEndR = new NumberBox() { Min = 1.0, Max = 100.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 5, DigitsOfPrecision = 2, IntegerOnly = false };
            numboxNTCEndR.NumberValidated += new System.EventHandler(NTCDerateTextBox_Validated);
            numboxNTCEndR.LinkToTextBox(tboxResistanceEnd);

            numboxNTCMinLevel = new NumberBox() { Min = 0.0, Max = 99.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 2 };
            numboxNTCMinLevel.NumberValidated += new System.EventHandler(NTCDerateTextBox_Validated);
            numboxNTCMinLevel.LinkToTextBox(tboxLEDDerateMinLevel);

            // Whole numbers only: the start value ranges 55–95 and the end value 60–100.
            numboxInternalNTCStartT = new NumberBox() { Min = 55.0, Max = 95.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 2 };
            numboxInternalNTCStartT.NumberValidated += new System.EventHandler(InternalNTCDerateTextBox_Validated);
            numboxInternalNTCStartT.LinkToTextBox(tboxNTCResistanceStart);

            numboxInternalNTCEndT = new NumberBox() { Min = 60.0, Max = 100.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 3 };
            numboxInternalNTCEndT.NumberValidated += new System.EventHandler(InternalNTCDerateTextBox_Validated);
            numboxInternalNTCEndT.LinkToTextBox(tboxNTCResistanceEnd);

            numboxInternalNTCMinLevel = new NumberBox() { Min = 10.0, Max = 75.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 2 };
            numboxInternalNTCMinLevel.NumberValidated += new System.EventHandler(InternalNTCDerateTextBox_Validated);
            numboxInternalNTCMinLevel.LinkToTextBox(tboxNTCDerateMinLevel);

            numboxCustomSetCurrent = new NumberBox() { Min = 10, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxCustomSetCurrent.NumberValidated += new System.EventHandler(tboxCustomSetCurrent_Validated);
            numboxCustomSetCurrent.LinkToTextBox(tboxCustomSetCurrent);

            numboxSetCurrentCh1 = new NumberBox() { Min = 10, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxSetCurrentCh1.NumberValidated += new System.EventHandler(tboxSetCurrentCh1_Validated);
            numboxSetCurrentCh1.LinkToTextBox(tboxSetCurrentCh1);

            numboxSetCurrentCh2 = new NumberBox() { Min = 10, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxSetCurrentCh2.NumberValidated += new System.EventHandler(tboxSetCurrentCh2_Validated);
            numboxSetCurrentCh2.LinkToTextBox(tboxSetCurrentCh2);

            numboxSetVoltageCh1 = new NumberBox() { Min = 10, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxSetVoltageCh1.NumberValidated += new System.EventHandler(tboxSetVoltageCh1_Validated);
            numboxSetVoltageCh1.LinkToTextBox(tboxSetVoltageCh1);

            numboxSetVoltageCh2 = new NumberBox() { Min = 10, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxSetVoltageCh2.NumberValidated += new System.EventHandler(tboxSetVoltageCh2_Validated);
            numboxSetVoltageCh2.LinkToTextBox(tboxSetVoltageCh2);

            // A single NumberBox serves all six CCT fields, so they share the 2700–6500 range and
            // the CLE_Validated handler. The WW and CW current boxes below follow the same pattern
            // with 0–1400.
            numboxCCT = new NumberBox() { Min = 2700, Max = 6500, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxCCT.NumberValidated += new System.EventHandler(CLE_Validated);
            numboxCCT.LinkToTextBox(tboxCCT1);
            numboxCCT.LinkToTextBox(tboxCCT2);
            numboxCCT.LinkToTextBox(tboxCCT3);
            numboxCCT.LinkToTextBox(tboxCCT4);
            numboxCCT.LinkToTextBox(tboxCCT5);
            numboxCCT.LinkToTextBox(tboxCCT6);

            numboxCurrentWW = new NumberBox() { Min = 0, Max = 1400, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxCurrentWW.NumberValidated += new System.EventHandler(CLE_Validated);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW1);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW2);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW3);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW4);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW5);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW6);

            numboxCurrentCW = new NumberBox() { Min = 0, Max = 1400, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxCurrentCW.NumberValidated += new System.EventHandler(CLE_Validated);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW1);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW2);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW3);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW4);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW5);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW6);

            numboxVoltageCLE_WW = new NumberBox() { Min = 0, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxVoltageCLE_WW.NumberValidated += new System.EventHandler(CLE_Validated);
            numboxVoltageCLE_WW.LinkToTextBox(tbVoltageCLE_WW);

            numboxVoltageCLE_CW = new NumberBox() { Min = 0, Max = 100, Delta = 1, DeltaCtrl = 10, Suffix = "" };
            numboxVoltageCLE_CW.NumberValidated += new System.EventHandler(CLE_Validated);
            numboxVoltageCLE_CW.LinkToTextBox(tbVoltageCLE_CW);

            numboxDimMinLevel = new NumberBox() { Min = 0.0, Max = 99.0, Delta = 1.0, DeltaCtrl = 10.0, Suffix = "", MaxLength = 5, DigitsOfPrecision = 2, IntegerOnly = false };
            numboxDimMinLevel.NumberValidated += new System.EventHandler(tboxDimmingMinLevel_Validated);
            numboxDimMinLevel.LinkToTextBox(tboxDimmingMinLevel);

            numboxEndOfLifekHours = new NumberBox() { Min = OTConfigProfile.EndOfLifeMinkHours, Max = OTConfigProfile.EndOfLifeMaxkHours, Delta = 1, DeltaCtrl = 10, Suffix = "", MaxLength = 3 };
            numboxEndOfLifekHours.NumberValidated += new System.EventHandler(tboxEndOfLifekHours_Validated);
            numboxEndOfLifekHours.LinkToTextBox(tboxEndOfLifekHours);

            // These three boxes only get range limits. No NumberValidated handler is attached.
            numBoxDALIValue = new NumberBox() { Min = 1, Max = 99, Delta = 1, DeltaCtrl = 1, Suffix = "", MaxLength = 3 };
            numBoxDALIValue.LinkToTextBox(textBoxDaliInput);

            numBoxTWmaxLumens = new NumberBox() { Min = 1, Max = 9999, Delta = 1, DeltaCtrl = 10, Suffix = "", MaxLength = 4 };
            numBoxTWmaxLumens.LinkToTextBox(tbox_TW_MaxLumens);

            numBoxTWnumBoards = new NumberBox() { Min = 1, Max = 9, Delta = 1, DeltaCtrl = 1, Suffix = "", MaxLength = 1 };
            numBoxTWnumBoards.LinkToTextBox(tbox_TW_NumBoards);

            #endregion

            #region Init constant profile file
            // The grid starts with two rows. In row 0 only the first cell is editable, holding 100
            // on a white background while the rest of the row is grey and read-only. In row 1 the
            // first cell is fixed at 0 and greyed.
            dataGridViewConstLumen.Rows.Add();
            dataGridViewConstLumen.Rows.Add();

            dataGridViewConstLumen.Rows[0].Cells[0].Value = 100;
            dataGridViewConstLumen.Rows[1].Cells[0].Value = 0;
            dataGridViewConstLumen.Rows[1].Cells[0].ReadOnly = true;
            dataGridViewConstLumen.Rows[1].Cells[0].Style.BackColor = Color.LightGray;
            dataGridViewConstLumen.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;

            dataGridViewConstLumen.Rows[0].Cells[0].Style.BackColor = SystemColors.Window;

            dataGridViewConstLumen.Rows[0].ReadOnly = true;
            dataGridViewConstLumen.Rows[0].Cells[0].ReadOnly = false;

            // Selecting and then deselecting leaves the first cell without a selection highlight
            // at start-up.
            dataGridViewConstLumen.Rows[0].Cells[0].Selected = true;
            dataGridViewConstLumen.Rows[0].Cells[0].Selected = false;

            CLMList.Items.Add(new ConstLumen(0, 100));
            CLMList.FillDataGrid(dataGridViewConstLumen);

            #endregion

            #region Init OTprofile Open/Save/FolderBrowser default folders
            // Falls back to "C:" when looking up the Personal folder throws or returns an empty
            // string. The profile folder takes this value only when its saved value is blank or
            // whitespace.
            try
            {
                DefaultUserFolderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            catch (System.Exception)
            {
                DefaultUserFolderName = "";
            }

            if (DefaultUserFolderName == "")
            {
                DefaultUserFolderName = "C:";
            }

            if (string.IsNullOrWhiteSpace(Settings.DefaultProfileFolderName))
            {
                Settings.DefaultProfileFolderName = DefaultUserFolderName;
            }
            #endregion

            Profile = new OTConfigProfile();
            Profile.ModifiedStateChanged += new System.EventHandler(Profile_ModifiedStateChanged);

            // If the model XML cannot be loaded, the user sees an error naming the working
            // directory and the process exits with code 1, so nothing below runs.
            OTList = new OTModelList(Settings);
            if (!OTList.LoadFromXMLFile(Str_OTConfigFileName))
            {
                MessageBox.Show(StringRes.Msg_LoadOTConfigError + " OTConfig.otconfig " + Environment.CurrentDirectory,
                            StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            }

            // Builds the NAED map only after the model list has loaded successfully.
            GeneralUtils.InitNaedIDMap(OTList);

            // Looks for the custom part file in the user folder first, then by bare name relative
            // to the current directory. If neither exists the list stays empty; if one does, its
            // parts are checked against the loaded models.
            OTPartList = new OTCustomPartList();
            OTCustomPartFileName = Path.Combine(DefaultUserFolderName, Str_OTCustomPartFileName);
            var fileName = OTCustomPartFileName;
            if (!File.Exists(fileName))
            {
                fileName = Str_OTCustomPartFileName;
            }

            if (File.Exists(fileName))
            {
                OTPartList.LoadFromXMLFile(fileName);
                OTPartList.ValidatePartList(OTList);
            }

            OTList.FillModelComboList(cbboxOTModels);

            // Opens the port at the saved baud rate and sets the device ID address to 2.
            comPort = new ComPort(Settings.ComboxBaudRate);
            comPort.OTIDAddress = 2;

            // Intervals: detection runs every 200 ms, the version check hourly (3,600,000 ms), the
            // online check every 60,000 ms and the backup every 1,800,000 ms (30 min).
            timerDetect = new System.Windows.Forms.Timer();
            timerDetect.Tick += new EventHandler(timerDetect_Tick);
            timerDetect.Interval = 200;
            timerDetect.Enabled = true;

            timerVersionCheck = new System.Windows.Forms.Timer();
            timerVersionCheck.Tick += new EventHandler(VersionCheckThreadKicker);
            timerVersionCheck.Interval = 60 * 60 * 1000;
            timerVersionCheck.Enabled = true;

            timerOnlineCheck = new System.Windows.Forms.Timer();
            timerOnlineCheck.Tick += new System.EventHandler(OnlineCheckThreadKicker);
            timerOnlineCheck.Interval = 60 * 1000;
            timerOnlineCheck.Enabled = true;

            timerOnlineBackup = new System.Windows.Forms.Timer();
            timerOnlineBackup.Tick += new System.EventHandler(OnlineOtprofileBackupThreadKicker);
            timerOnlineBackup.Interval = 30 * 60 * 1000;
            timerOnlineBackup.Enabled = true;

            // A Forms timer first fires only after a full interval, so each check also runs once
            // now. Threads created this way are foreground threads by default and keep the process
            // alive until they finish.
            Thread versionCheckTheardWorker = new Thread(() => SetVersionCheckToolTip());
            versionCheckTheardWorker.Start();

            Thread onlineCheckThreadWorker = new Thread(() => SetCloudStatusToolTip());
            onlineCheckThreadWorker.Start();

            Thread onlineOtprofileBackupThreadWorker = new Thread(() => CloudBackup());
            onlineOtprofileBackupThreadWorker.Start();

            // Production mode locks model selection, the feature panel and the new, save and
            // save-as menu items.
            if (ProductionMode)
            {
                panelOTSelect.Enabled = tableLayoutPanelFeatures.Enabled = false;
                newProfileToolStripMenuItem.Enabled = false;
                saveProfileToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
            }

            OTProgramTool.utils.UuidAssigment.uuid_check();

            toolTipHex1.ShowAlways = true;
            toolTipHex1.IsBalloon = true;
            toolTipHex2.ShowAlways = true;
            toolTipHex2.IsBalloon = true;
            toolTipHex3.ShowAlways = true;
            toolTipHex3.IsBalloon = true;

            // A stored -1 means the mode was never recorded. The first run stores 1 or 0 from the
            // flag file, and later runs keep the stored value whether or not the file still
            // exists.
            if (OTProgramTool.Properties.Settings.Default.ProductionMode == -1)
            {
                OTProgramTool.Properties.Settings.Default.ProductionMode = ProductionMode ? 1 : 0;
            }

            // Tries the primary port first. If that throws HttpListenerException it tries a
            // fallback prefix and tells the user where the service is. If both fail the user is
            // told and the program continues without the web interface.
            if (OTProgramTool.Properties.Settings.Default.webApi == true)
            {
                #region WebApi

                try
                {
                    var ws = new WebServer(SendWebApiResponse, "http://localhost:8000/");
                    ws.Run();
                }
                catch (System.Net.HttpListenerException)
                {
                    try
                    {
                        var wst = new WebServer(SendWebApiResponse, "http://localhost:80/Temporary_Listen_Addresses/OTP/");
                        wst.Run();
                        MessageBox.Show($"Web API could not access localhost:8000.\n" +
                            $"Web API services can be accessed from this URL: \"http://localhost/Temporary_Listen_Addresses/OTP/\"");
                    }

                    catch (System.Net.HttpListenerException)
                    {
                        MessageBox.Show($"Web API functionalities could not start. \n" +
                            $"Please contact your system administrator to grant permission to URL \"http://localhost:8000\"");
                    }

                }
                #endregion

            }

            // The NAED combo box lists the dictionary keys of the loaded board list.
            led_board_list_obj.LoadFromXMLFile();
            cbbox_TW_SyrovioLE_NAED.Items.Clear();
            foreach (KeyValuePair<string, LEDboardDetails> m in led_board_list_obj.boards_dict)
            {
                cbbox_TW_SyrovioLE_NAED.Items.Add(m.Key);
            }
        }

        /// <summary>
        /// Dispatches on the first path segment. For example, RawUrl "/select_driver/3" splits into
        /// ["", "select_driver", "3"]: token 1 is the command and token 2 its argument. A query
        /// string stays attached to the token, so "/program?x" matches nothing. Invoke runs each
        /// action on the UI thread and blocks until it finishes.
        /// </summary>
        public string SendWebApiResponse(System.Net.HttpListenerRequest request)
        {
            string raw_url = request.RawUrl;
            string[] param_tokens = raw_url.Split('/');

            // Token 0 is always empty for a path that begins with '/'.
            Console.WriteLine("{0} {1}", param_tokens[0], param_tokens[1]);
            if (param_tokens[1].Equals("select_driver"))
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    // Int32.Parse throws on a non-numeric token, and Invoke rethrows that
                    // exception on the calling thread.
                    cbboxOTModels.SelectedIndex = Int32.Parse(param_tokens[2]);
                }));
            }
            // Because Invoke is synchronous, webapi_initiate_call is true for the whole click. The
            // status written during the click is returned and then cleared.
            if (param_tokens[1].Equals("program"))
            {
                webapi_initiate_call = true;
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    btnAutoProgram.PerformClick();
                }));
                webapi_initiate_call = false;
                string ret_string = webapi_programming_status;
                webapi_programming_status = "";
                return string.Format("<HTML><BODY>{0}<br>{1}</BODY></HTML>", ret_string, System.DateTime.Now);
            }
            // Commands other than program, combox_status and driver_status do not return, so after
            // running they fall through to the generic OK reply at the end.
            if (param_tokens[1].Equals("close_programming"))
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    formAutoProgram.ClickCancel();
                }));
            }

            // Unescapes the name first, so "My%20Profile" becomes "My Profile". The name is
            // visible to the barcode click handler only while that click runs.
            if (param_tokens[1].Equals("profile"))
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    pre_profile_name = param_tokens[2];
                    pre_profile_name = System.Uri.UnescapeDataString(pre_profile_name);
                    btnBarcode.PerformClick();
                    pre_profile_name = "";
                }));
            }
            if (param_tokens[1].Equals("set_profile_name"))
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    // Unlike "profile", this token is passed on without unescaping.
                    formScanBarcode.set_tboxScanBarcode(param_tokens[2]);
                }));
            }

            // Statuses
            if (param_tokens[1].Equals("combox_status"))
            {
                // "unknown" is only the initial value; the synchronous Invoke replaces it with the
                // label text before the return.
                string ret_status = "unknown";
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    ret_status = statusLabelComboxStatus.Text;
                }));
                return ret_status;
            }
            if (param_tokens[1].Equals("driver_status"))
            {
                string ret_status = "unknown";
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    ret_status = statusLabelDriverStatus.Text;
                }));
                return ret_status;
            }

            // Reply for unmatched paths and for the commands that don't return their own result.
            return string.Format("<HTML><BODY>OK<br>{0}</BODY></HTML>", System.DateTime.Now);
        }

        /// <summary>
        /// Each tick starts a new thread without waiting for the last one, so a slow run can
        /// overlap the next.
        /// </summary>
        private void VersionCheckThreadKicker(object sender, EventArgs e)
        {
            Thread versionCheckTheardWorker = new Thread(() => SetVersionCheckToolTip());
            versionCheckTheardWorker.Start();
        }

        private void OnlineCheckThreadKicker(object sender, EventArgs e)
        {
            Thread onlineCheckThreadWorker = new Thread(() => SetCloudStatusToolTip());
            onlineCheckThreadWorker.Start();
        }

        private void OnlineOtprofileBackupThreadKicker(object sender, EventArgs e)
        {
            Thread onlineOtprofileBackupThreadWorker = new Thread(() => CloudBackup());
            onlineOtprofileBackupThreadWorker.Start();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // When the start-with-barcode setting is on, a persisted flag is set and Auto Program
            // is clicked as soon as the form first appears.
            if (Settings.startBarcode)
            {
                Properties.Settings.Default.startBarcodeBoot = true;
                btnAutoProgram.PerformClick();
            }
            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;
            // Mono leaves a form that starts minimized and out of the taskbar half created, so the
            // feature panels shown later never get windows; this finishes it (a no-op on Windows).
            CreateControl();
        }

        /// <summary>
        /// Each tick polls the port and refreshes the status bar. Item1 of the result is the status
        /// code.
        /// </summary>
        private void timerDetect_Tick(object sender, EventArgs e)
        {
            var otStatus = comPort.CheckOTStatusThenContinue();
            UpdateMainFormStatus(otStatus, IsAutoProgramming);
            int otInstance = otStatus.Item1;
            // Auto programming starts only when a device is present (the status is neither
            // ComboxNotFound nor Waiting), auto mode is on and no run is already InProgress, so a
            // running job is not restarted on every tick.
            var programafter = otInstance != (int)ComPort.OTStatus.ComboxNotFound && otInstance != (int)ComPort.OTStatus.Waiting;
            if (programafter && IsAutoProgramming)
            {
                if (autoProgState != MainForm.AutoProgState.InProgress)
                {
                    DoAutoProgramming(otInstance);
                }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save prompt keeps the window open. Settings are saved only when the
            // close goes ahead.
            e.Cancel = AskToSaveProfile() == DialogResult.Cancel;
            if (!e.Cancel)
            {
                Settings.Save();
            }
        }

        private void  cbbcOTModels_SelectedIndex_Changing(object sender, CancelEventArgs e)
        {
            // A negative previous index means no model was selected before, as when the list is
            // first filled, so there is nothing to save.
            if (cbbcOTModels.Previous_SelectedIndex < 0)
            {
                return;
            }

            // Assigns as well as tests: choosing Cancel sets e.Cancel, which vetoes the index
            // change.
            if (e.Cancel = (AskToSaveProfile() == DialogResult.Cancel))
            {
                return;
            }

            // Once the switch is accepted, the profile's file name is cleared so it is no longer
            // tied to the previous model's file.
            Profile.FileFullName = null;
        }
    }
}
