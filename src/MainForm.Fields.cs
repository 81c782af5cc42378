/*
 * Declares MainForm's shared fields: the file names it works with, the selected driver and
 * connection state, the auto-programming counters, the child forms, the timers and the number
 * boxes. The public fields are read by other classes. For example, Form_Temperature takes
 * OTSelected's model ID and temperature-log addresses and reads through comPort, so both must be
 * set before its Read button is used. Only MainForm can change the properties with private
 * setters; other classes can only read them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        #region Files

        /// <summary>
        /// These names have no folder part, so any name opened as it stands resolves against the
        /// process working directory.
        /// </summary>
        private const string Str_OTConfigFileName = "OTConfig.otconfig";
        private const string Str_OTCustomPartFileName = "OTCustomParts.xml";
        private const string Str_ManualFileName = "OTProgramTool_Manual.html";
        private const string Str_OTProductionModeFileName = "OTProductionMode.flag";

        #endregion

        #region State

        /// <summary>
        /// Form_Temperature compares this model's IDValue with the ID that comPort reports before
        /// every read, so switching the selection blocks reads until the matching driver is
        /// connected.
        /// </summary>
        public OTModel OTSelected;
        public OTConfigProfile Profile;
        /// <summary>
        /// One port is shared by MainForm and Form_Temperature, which calls CheckOTStatusThenStop
        /// before its GetByte calls.
        /// </summary>
        public ComPort comPort;
        /// <summary>
        /// Its XmlIgnore properties read and write Properties.Settings.Default directly, so they
        /// are never copies of stored values.
        /// </summary>
        public ProgramSettings Settings;
        public OTModelList OTList;
        public OTCustomPartList OTPartList;
        /// <summary>
        /// One product's parts, whose PartNumbers and Currents lists are paired by index.
        /// </summary>
        public OTCustomPart OTSelectedPartList;
        public bool UsingCustomPartNumbers;
        public List<SoftwareVersion> softwareVersions;
        public string DefaultUserFolderName;
        public bool ProductionMode;
        public bool OTConnected { get; private set; }
        public bool ComboxConnected { get; private set; }
        public bool profile_window_is_open;
        public bool driver_changed;
        public bool astro_config_change;
        private DimOptions last_dimming_option = DimOptions.None;
        /// <summary>
        /// Volatile, so a write on one thread is seen by reads on another; it does not make a
        /// read-then-write atomic.
        /// </summary>
        private volatile bool webapi_initiate_call;

        #endregion

        #region Auto-programming state

        public FormAutoProgram formAutoProgram;
        public bool IsAutoProgramming;
        private AutoProgState autoProgState;
        private int AutoProgSuccessCounter;
        private int AutoProgErrorCounter;
        private bool AutoProgErrorDisconnected;
        private bool program_warning_1;
        private bool programNotifyStdDim;

        #endregion

        #region Child forms, helpers and timers

        public Form_Temperature formTemp;
        public FormScanBarcode formScanBarcode;
        private ComboBoxChanging cbbcOTModels;
        /// <summary>
        /// With only System.Windows.Forms imported, these are Windows Forms timers, whose Tick
        /// handlers run on the UI thread.
        /// </summary>
        private Timer timerDetect;
        private Timer timerVersionCheck;
        private Timer timerOnlineCheck;
        private Timer timerOnlineBackup;

        #endregion

        #region Number boxes

        private NumberBox numboxNTCStartR;
        private NumberBox numboxNTCEndR;
        private NumberBox numboxNTCMinLevel;
        private NumberBox numboxInternalNTCStartT;
        private NumberBox numboxInternalNTCEndT;
        private NumberBox numboxInternalNTCMinLevel;
        private NumberBox numboxCustomSetCurrent;
        private NumberBox numboxSetCurrentCh1;
        private NumberBox numboxSetCurrentCh2;
        private NumberBox numboxSetVoltageCh1;
        private NumberBox numboxSetVoltageCh2;
        private NumberBox numboxCCT;
        private NumberBox numboxCurrentWW;
        private NumberBox numboxCurrentCW;
        private NumberBox numboxVoltageCLE_WW;
        private NumberBox numboxVoltageCLE_CW;
        private NumberBox numboxDimMinLevel;
        private NumberBox numboxEndOfLifekHours;
        private NumberBox numBoxDALIValue;
        private NumberBox numBoxTWmaxLumens;
        private NumberBox numBoxTWnumBoards;
        private NumberBox numboxCustomSetEMCurrent;
        private NumberBox numboxCustomSetEMVoltage;

        #endregion
    }
}
