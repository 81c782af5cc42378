/*
 * Holds the control fields of MainForm, the window for picking an LED driver model, setting its
 * output current, dimming, thermal, emergency, lumen and auxiliary options, and then programming
 * or reading the driver. InitializeComponent in the designer half of the class creates every field
 * here, sets its start values and hooks its events to the form's handlers. Several groups stack
 * other panels or boxes in one spot, and Visible decides which one shows, so moving one in the
 * layout can expose or cover another. Fields with no modifier are private by C# default, and the
 * protected ones are reachable from derived forms.
 */
namespace OTProgramTool
{
    partial class MainForm
    {
        /// <summary>
        /// Holds File, Tools, Diagnostics and Help, plus a right-aligned language item. Its two
        /// entries, US English and Mexican Spanish, both raise ToolStripMenuItemFlags_Click, so
        /// that handler has to tell them apart by sender.
        /// </summary>
        System.Windows.Forms.MenuStrip MainMenu;
        System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem temperatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;

        /// <summary>
        /// Docked to the top under the menu. A five-column table inside it puts the model prompt,
        /// the model combo box, the NAED caption, the NAED value label and the logo in one row.
        /// </summary>
        private System.Windows.Forms.Panel panelOTSelect;
        private System.Windows.Forms.Label labelSelectModel;
        private System.Windows.Forms.PictureBox pictureBoxBrarinexLogo;
        private System.Windows.Forms.Label labelNAED;
        private System.Windows.Forms.GroupBox gboxOutputCurrent;
        private System.Windows.Forms.GroupBox gboxDimming;
        private System.Windows.Forms.GroupBox gboxConstLumen;
        private System.Windows.Forms.GroupBox gboxLEDTemp;
        private System.Windows.Forms.GroupBox gboxEndOfLife;
        private System.Windows.Forms.GroupBox gbox_DriverOTP;
        private System.Windows.Forms.GroupBox gboxArchFeatures;
        private System.Windows.Forms.GroupBox gboxCol1Row1;
        private System.Windows.Forms.Button btnAutoProgram;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.CheckBox checkBox_dim_to_off;
        private System.Windows.Forms.CheckBox checkBox_soft_start;
        /// <summary>
        /// Starts disabled and as a DropDownList, so no model can be typed or picked until the form
        /// enables it. A choice raises cbboxOTModels_SelectedIndexChanged_1.
        /// </summary>
        protected System.Windows.Forms.ComboBox cbboxOTModels;
        /// <summary>
        /// Read-only and out of the tab order, so the minimum and maximum current boxes only
        /// display limits, in mA according to their labels.
        /// </summary>
        protected System.Windows.Forms.TextBox tboxMinCurrent;
        protected System.Windows.Forms.TextBox tboxMaxCurrent;
        protected System.Windows.Forms.CheckBox ckboxLEDSET;
        protected System.Windows.Forms.Label labelShowMinCurrent;
        protected System.Windows.Forms.Label labelShowMaxCurrent;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelCh1Current;
        private System.Windows.Forms.Label labelCh2Current;
        private System.Windows.Forms.Label labelCh1Voltage;
        private System.Windows.Forms.Label labelCh2Voltage;
        private System.Windows.Forms.Label labelCh1CurrentUnit;
        private System.Windows.Forms.Label labelCh2CurrentUnit;
        private System.Windows.Forms.Label labelCh1VoltageUnit;
        private System.Windows.Forms.Label labelCh2VoltageUnit;
        /// <summary>
        /// The four channel current and voltage boxes sit on panelOutputCurrentTW. Each raises its
        /// own Validated handler when focus leaves after validation.
        /// </summary>
        private System.Windows.Forms.TextBox tboxSetCurrentCh1;
        private System.Windows.Forms.TextBox tboxSetCurrentCh2;
        private System.Windows.Forms.TextBox tboxSetVoltageCh1;
        private System.Windows.Forms.TextBox tboxSetVoltageCh2;

        /// <summary>
        /// Checked at start, so dimming begins enabled with 0-10V selected.
        /// </summary>
        private System.Windows.Forms.CheckBox ckboxEnableDimming;
        private System.Windows.Forms.Panel panelDimming;
        /// <summary>
        /// The four dimming-mode radio buttons share panelDimming, so WinForms keeps only one
        /// checked. All four raise rbtnUse0_10VDimming_CheckedChanged, and it is called for both
        /// the cleared button and the newly set one.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnUse0_10VDimming;
        private System.Windows.Forms.RadioButton rbtnUseDALI;
        private System.Windows.Forms.RadioButton rbtnUseAstroDim;
        /// <summary>
        /// Starts hidden at the same point as rbtnUseAstroDim, so showing both would overlap them.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnUseSensorDIM;
        /// <summary>
        /// Sits at the same point as ckboxConstLumen in the group header, so the two overlap unless
        /// one is hidden. ckboxConstLumen starts checked and visible.
        /// </summary>
        private System.Windows.Forms.CheckBox ckboxTunableWhite;
        private System.Windows.Forms.CheckBox ckboxConstLumen;
        private System.Windows.Forms.Panel panelConstLumen;
        private System.Windows.Forms.Button btnViewGraphCLM;
        private System.Windows.Forms.CheckBox ckboxEndOfLife;
        private System.Windows.Forms.Panel panelEndOfLife;
        private System.Windows.Forms.Label labelSetEndOfLife;
        private System.Windows.Forms.TextBox tboxEndOfLifekHours;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tboxTotalP;
        private System.Windows.Forms.Label labelPercentCLM;
        private System.Windows.Forms.Label labelkHours1;
        /// <summary>
        /// Has eight fixed columns, each 38 pixels wide and taking three characters. Rows can't be
        /// added or deleted, headers are hidden and there are no scroll bars. Edits pass through
        /// CellValidating and then CellValidated, and KeyDown is hooked too.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewConstLumen;
        private System.Windows.Forms.Label labelOutputPWMMode;
        private System.Windows.Forms.Label labelkHours2;
        /// <summary>
        /// Three equal columns hold the Load Profile, Auto Program and Read buttons, left to right.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Two columns and five fixed rows of 210, 65, 165, 65 and 50 pixels. Row 0 holds output
        /// current and thermal, row 1 the feature flow panel and emergency, row 2 dimming and
        /// lumen, row 3 auxiliary output and end-of-life, and row 4 the luminaire group.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFeatures;

        private System.Windows.Forms.CheckBox ckboxCustomSetCurrent;
        private System.Windows.Forms.TextBox tboxCustomSetCurrent;
        private System.Windows.Forms.Button btnView0_10VDimChart;
        /// <summary>
        /// MaxLength 2 with a default of "20", so a typed minimum dimming level holds at most two
        /// digits, 0 to 99. tboxLEDDerateMinLevel and tboxNTCDerateMinLevel follow the same rule.
        /// </summary>
        private System.Windows.Forms.TextBox tboxDimmingMinLevel;
        private System.Windows.Forms.Label labelDimmingMinLevel;
        /// <summary>
        /// Shows "100% = 350mA" at start.
        /// </summary>
        private System.Windows.Forms.Label labelConstLumen100Per;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelOutputPWMMode_2;
        private System.Windows.Forms.Panel panelintNTCDerate;
        private System.Windows.Forms.Button btnViewNTCDeratingCurve;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tboxLEDDerateMinLevel;
        private System.Windows.Forms.Label labelNTCDerateMinLevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Both default to 30 and 40 with kΩ labels. These two and tboxLEDDerateMinLevel all raise
        /// NTCDerateTextBox_Validated.
        /// </summary>
        private System.Windows.Forms.TextBox tboxResistanceEnd;
        private System.Windows.Forms.TextBox tboxResistanceStart;
        private System.Windows.Forms.Label labelTempEnd;
        private System.Windows.Forms.Label labelTempStart;
        /// <summary>
        /// Unchecked at start, and panelConfigThermalProtections starts hidden, so no thermal
        /// inputs show until that panel is made visible.
        /// </summary>
        private System.Windows.Forms.CheckBox ckboxEnableLEDTemp;
        private System.Windows.Forms.Label labelShowNAED;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelComboxStatus;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelDriverStatus;
        /// <summary>
        /// Images 0 to 3 are keyed ledred, ledyellow, ledgreen and ledblue, loaded from the form's
        /// resources.
        /// </summary>
        private System.Windows.Forms.ImageList imageListLED;
        /// <summary>
        /// Index 0 is the United States flag and index 1 the Mexico flag, in the same order as the
        /// two language entries.
        /// </summary>
        private System.Windows.Forms.ImageList imageListFlags;
        /// <summary>
        /// Spring is set, so this label takes the spare width of the status strip. It raises
        /// toolStripStatusLabel1_Click when clicked.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelVersion;
        private System.Windows.Forms.Button btnBarcode;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelCloudStatus;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashboardSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFlag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMexico;
        private System.Windows.Forms.Panel panelVaux;
        private System.Windows.Forms.CheckBox checkBox_enable_vaux;
        private System.Windows.Forms.Panel panelPowerCycleMode;
        /// <summary>
        /// The three power-cycle radio buttons share panelPowerCycleMode, so only one can be
        /// checked, and none is checked at start. Each has its own CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.RadioButton power_cycle_mode1;
        private System.Windows.Forms.RadioButton power_cycle_mode2;
        private System.Windows.Forms.RadioButton power_cycle_mode3;
        /// <summary>
        /// Checked at start. It shares panelConfigThermalProtections with rbtnUseInternalValues,
        /// whose caption comes from StringRes.Driver_Thermal_Protection.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnUseLEDNTCValues;
        private System.Windows.Forms.RadioButton rbtnUseInternalValues;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.Panel panelDALI;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// These live in panelDALI, apart from the dimming-mode buttons, so picking Linear or
        /// Logarithmic doesn't clear the dimming mode. Both raise rbtDALItype_CheckedChanged, and
        /// neither starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDaliLog;
        private System.Windows.Forms.RadioButton radioDaliLinear;
        private System.Windows.Forms.Button btnViewDALIDimChart;
        /// <summary>
        /// Raises textBoxDaliInput_TextChanged on every edit, not when focus leaves as the other
        /// level boxes do.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDaliInput;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// panelEmergency, panelPowerCycleMode and panelCustomHEXFields share one point and size
        /// inside gboxCol1Row1, and none starts hidden, so they overlap unless Visible is changed.
        /// </summary>
        private System.Windows.Forms.Panel panelEmergency;
        private System.Windows.Forms.Label em_warranty_label;
        /// <summary>
        /// Disabled, so power is shown but not entered. The current and voltage boxes raise
        /// TextChanged handlers.
        /// </summary>
        private System.Windows.Forms.TextBox em_power_textBox;
        private System.Windows.Forms.Label em_power_label;
        private System.Windows.Forms.Label em_voltage_label;
        private System.Windows.Forms.Label em_current_label;
        private System.Windows.Forms.TextBox em_voltage_textBox;
        private System.Windows.Forms.TextBox em_current_textBox;
        private System.Windows.Forms.Panel panelDummy;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        protected System.Windows.Forms.Label label21;
        /// <summary>
        /// Hidden at start at the origin of panelCol1Row3, over gboxEndOfLife, so showing it covers
        /// the end-of-life group.
        /// </summary>
        private System.Windows.Forms.Panel panelLumenError;
        /// <summary>
        /// Attached to the form, it sets icon placement for gboxArchFeatures and
        /// labelDim2OffWarning. errorProvider_Dim2OffWarn also places an icon on that label.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider_em_warranty;
        private System.Windows.Forms.Label labelRunTime;
        private System.Windows.Forms.Panel panelCol1Row3;
        private System.Windows.Forms.Label labelDummy;
        /// <summary>
        /// Red text that starts empty and hidden, beside the empty labelDummy below the derating
        /// inputs.
        /// </summary>
        private System.Windows.Forms.Label labelFlash;
        /// <summary>
        /// Hidden at start and laid over the resistance and minimum-level boxes of panelLEDDerate.
        /// Its boxes use °C units and default to 40, 30 and 20, and all three raise
        /// InternalNTCDerateTextBox_Validated. The start box also raises
        /// tboxNTCResistanceStart_TextChanged.
        /// </summary>
        private System.Windows.Forms.Panel panelInternalDerate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tboxNTCDerateMinLevel;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tboxNTCResistanceEnd;
        private System.Windows.Forms.TextBox tboxNTCResistanceStart;
        private System.Windows.Forms.CheckBox driver_thermap_protection_checkBox;
        private System.Windows.Forms.GroupBox gboxVaux;
        private System.Windows.Forms.TextBox tBoxLumenError;
        private System.Windows.Forms.CheckBox checkBoxLumi;
        /// <summary>
        /// Hidden at start, and its Luminaire Info button starts disabled. The check box caption
        /// comes from StringRes.Enable_LUMI.
        /// </summary>
        private System.Windows.Forms.GroupBox gboxLumi;
        private System.Windows.Forms.Button btnConfigLumiDIM;
        private System.Windows.Forms.Panel panelCustomHEXFields;
        /// <summary>
        /// The three scene bytes and the short address each take two characters after a fixed "0x"
        /// label. All four share textBoxCustomHex_KeyPress and textBoxCustomHex_Validating, and
        /// setting Cancel in Validating keeps focus in the box.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCustomHex3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxCustomHex2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxCustomHex1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxCustomHexShortAddress;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panelConfigThermalProtections;
        private System.Windows.Forms.Panel panelLEDDerate;
        private System.Windows.Forms.ErrorProvider errorProvider_Dim2OffWarn;
        /// <summary>
        /// Set in a 6.75 pt font and capped at 87 by 24 pixels, so its text must fit that small
        /// area.
        /// </summary>
        private System.Windows.Forms.Label labelDim2OffWarning;
        private System.Windows.Forms.ErrorProvider errorProviderThermalProtect;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelAstroDIM;
        private System.Windows.Forms.Button btnConfigAstroDIM;
        private System.Windows.Forms.Panel panelOutputCurrentTW;
        private System.Windows.Forms.Panel panelOutputCurrent;
        /// <summary>
        /// Hidden at start in the group header next to ckboxTunableWhite. It raises
        /// checkBoxCustomLE_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox ckboxTW_CustomLE;
        private System.Windows.Forms.Label labelTWModuleNAED;
        private System.Windows.Forms.Label labelTWLumens;
        private System.Windows.Forms.Label labelTWModuleQty;
        /// <summary>
        /// An editable combo that suggests and appends matches, and its TextUpdate handler runs as
        /// the user types. The lumens and board-count boxes share
        /// tw_textBox_num_boards_max_lumen_TextChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbox_TW_SyrovioLE_NAED;
        private System.Windows.Forms.TextBox tbox_TW_NumBoards;
        private System.Windows.Forms.TextBox tbox_TW_MaxLumens;
        /// <summary>
        /// panelTW_SyrovioLE and panelTW_CustomLE occupy the same area as panelConstLumen. All
        /// three start hidden.
        /// </summary>
        private System.Windows.Forms.Panel panelTW_SyrovioLE;
        /// <summary>
        /// Holds six rows of CCT, warm-white and cool-white current boxes, with CCT defaults 2700,
        /// 3500, 4000, 4500, 5500 and 6500 K. Every box, both voltage boxes and the row 5 and 6
        /// check boxes raise CLE_Validated.
        /// </summary>
        private System.Windows.Forms.Panel panelTW_CustomLE;
        private System.Windows.Forms.Label labelCCTHeader;
        private System.Windows.Forms.Label labelCW_CurrentTH;
        private System.Windows.Forms.Label labelWW_CurrentTH;
        /// <summary>
        /// Checked at start, so rows 5 and 6 begin included.
        /// </summary>
        private System.Windows.Forms.CheckBox ckboxEnCLE_Curr6;
        private System.Windows.Forms.CheckBox ckboxEnCLE_Curr5;
        private System.Windows.Forms.TextBox tboxCurrentCW6;
        private System.Windows.Forms.TextBox tboxCurrentWW6;
        private System.Windows.Forms.TextBox tboxCCT6;
        private System.Windows.Forms.TextBox tboxCurrentCW5;
        private System.Windows.Forms.TextBox tboxCurrentWW5;
        private System.Windows.Forms.TextBox tboxCCT5;
        private System.Windows.Forms.TextBox tboxCurrentCW4;
        private System.Windows.Forms.TextBox tboxCurrentWW4;
        private System.Windows.Forms.TextBox tboxCCT4;
        private System.Windows.Forms.TextBox tboxCurrentCW3;
        private System.Windows.Forms.TextBox tboxCurrentCW2;
        private System.Windows.Forms.TextBox tboxCurrentWW3;
        private System.Windows.Forms.TextBox tboxCurrentWW2;
        private System.Windows.Forms.TextBox tboxCurrentCW1;
        private System.Windows.Forms.TextBox tboxCCT3;
        private System.Windows.Forms.TextBox tboxCurrentWW1;
        private System.Windows.Forms.TextBox tboxCCT2;
        private System.Windows.Forms.TextBox tboxCCT1;
        private System.Windows.Forms.Label labelCWCurrentHeader;
        private System.Windows.Forms.Label labelWWCurrentHeader;
        private System.Windows.Forms.Label labelVoltsUnit_CW;
        private System.Windows.Forms.Label labelVoltsUnit_WW;
        private System.Windows.Forms.TextBox tbVoltageCLE_CW;
        private System.Windows.Forms.TextBox tbVoltageCLE_WW;
        /// <summary>
        /// A DropDownList, so only listed currents can be picked. tboxCustomSetCurrent, next to
        /// ckboxCustomSetCurrent, starts disabled.
        /// </summary>
        private System.Windows.Forms.ComboBox cbboxSetCurrent;
        private System.Windows.Forms.Label labelSetOutputCurrent;
        /// <summary>
        /// Hidden at start. It raises EnableDEXAL_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox EnableDEXAL;
        /// <summary>
        /// A two-pixel sunken label that draws a rule between the dimming-mode buttons and the mode
        /// panels.
        /// </summary>
        private System.Windows.Forms.Label labelDimBorder;
        private System.Windows.Forms.Panel panel0_10VDimming;
        /// <summary>
        /// Both dimming-floor buttons in panel0_10VDimming raise rbtnDimFloorCheckedChanged, and
        /// neither starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnDimFloorStandart;
        private System.Windows.Forms.RadioButton rbtnDimFloorTrue1;
    }
}
