/*
 * Holds one set of driver configuration values and moves them between an OTModel's defaults,
 * another profile, an XML file and the application settings. InitProfile(OTModel) seeds the fields
 * from a model's features and defaults. InitProfile(OTConfigProfile) copies another profile and,
 * when that profile came from a driver, rebuilds the tuned-white current tables from fitted
 * coefficients through CLEcurrent. ValidateProfile checks the fields against a model's limits and
 * records a short code in error_code on the first failure. SaveToXMLFile writes the fields as
 * children of one OTMODEL element and LoadFromXMLFile reads the same names back; a successful save
 * sets the file name and clears Modified, and each of these can raise ModifiedStateChanged.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using BarcodeLib;
using System.Drawing;

namespace OTProgramTool
{
    /// <summary>
    /// Represents a collection of driver configuration parameters.  Each OTModel has its own OTConfigProfile, but multiple profiles
    /// can be created for an OTModel by controlling the limits within which some configuration parameters are designed to operate.
    /// 
    /// OTConfigProfiles can be loaded from XML configuration files.
    /// </summary>
    public class OTConfigProfile
    {
        /// <summary>
        /// Element and attribute names shared by SaveToXMLFile and LoadFromXMLFile. LoadFromXMLFile
        /// uses them as switch case labels, so every value must stay distinct. Changing a value
        /// makes the loader skip that element in files written before the change, which leaves the
        /// matching field at its previous value.
        /// </summary>
        public const string NodeName_OTModel = "OTMODEL";                                           //parent node for all profile settings, contains model id as attribute
        /// <summary>
        /// Read as an attribute of the OTMODEL element, not as a child element; its value becomes
        /// OT_ID before any child element is read.
        /// </summary>
        public const string NodeName_ID = "ID";
        public const string NodeName_FirmMinorVersion = "FirmMinorVersion";
        public const string NodeName_SetCurrent = "SetCurrent";
        public const string NodeName_SetCurrent2 = "SetCurrent2";
        public const string NodeName_SetVoltageCh1 = "SetVoltageCh1";
        public const string NodeName_SetVoltageCh2 = "SetVoltageCh2";
        public const string NodeName_EnableDimming = "EnableDimming";                              //1 - enable, 0 - disable
        public const string NodeName_DimmingMinLevel = "DimmingMinLevel";                          //user value [%], not scaled yet
        public const string NodeName_AbsMinCurrentMode = "AbsMinCurrentMode";                      //0 - disable, 1 - variable by temp, 2 - fixed
        /// <summary>
        /// The XML text says NTC while the constant and the field it feeds, LEDDerateEnabled, say
        /// LED; files on disk carry the string value, so that is the spelling to keep.
        /// </summary>
        public const string NodeName_EnableLEDDerate = "EnableNTCDerate";                           //1 - enable, 0 - disable    
        public const string NodeName_LEDDerateStartR = "NTCDerateStartR";                          //[kOhm]
        public const string NodeName_LEDDerateEndR = "NTCDerateEndR";                              //[kOhm]
        public const string NodeName_LEDDerateMinLevel = "NTCDerateMinLevel";                      //[%]
        public const string NodeName_EnableInternalNTCDerate = "EnableInternalNTCDerate";           //1 - enable, 0 - disable
        public const string NodeName_InternalNTCDerateStartT = "InternalNTCDerateStartT";          //[degC]
        public const string NodeName_InternalNTCDerateEndT = "InternalNTCDerateEndT";              //[degC]
        public const string NodeName_InternalNTCDerateMinLevel = "InternalNTCDerateMinLevel";      //[%]
        public const string NodeName_UseLEDSET = "UseLEDSET";                                       //1 - enable, 0 - disable
        public const string NodeName_UseOTP = "UseOTP";
        public const string NodeName_Use0_10VDimming = "Use0_10VDimming";                          
        public const string NodeName_UseAstroDIM = "UseAstroDIM";                                  
        public const string NodeName_UseSensorDIM = "UseSensorDIM";                                //0 - OFF, 1 - ON
        public const string NodeName_UseDEXAL = "HasEnableDEXAL";
        public const string NodeName_UseLumiDIM = "UseLumiDIM";
        /// <summary>
        /// The Lumi elements are written only when DimmingEnabled and UseLumiDIM are both set. On
        /// load, GTIN and ID go through UInt64.Parse and the distribution type through Byte.Parse,
        /// so text outside those ranges throws and ends the whole load with false.
        /// </summary>
        public const string NodeName_Lumi_GTIN = "Lumi_GTIN";
        public const string NodeName_Lumi_ID = "Lumi_ID";
        public const string NodeName_Lumi_Info = "Lumi_Additional_Info";
        public const string NodeName_Lumi_Color = "Lumi_Color";
        public const string NodeName_Lumi_Type = "Lumi_Dist_Type";
        public const string NodeName_Lumi_Week = "Lumi_Week";
        public const string NodeName_Lumi_Year = "Lumi_Year";
        public const string NodeName_Lumi_Power = "Lumi_Input_Power";
        public const string NodeName_Lumi_Level = "Lumi_Min_DIM_level";
        public const string NodeName_Lumi_Min_Vol = "Lumi_Min_Voltage";
        public const string NodeName_Lumi_Max_Vol = "Lumi_Max_Voltage";
        public const string NodeName_Lumi_Light_Output = "Lumi_light_Output";
        public const string NodeName_Lumi_Color_Index = "Lumi_Color_Index";
        public const string NodeName_Lumi_Temp = "Lumi_Color_Temprature";
        
        /// <summary>
        /// The sensor elements are written only when DimmingEnabled and UseSensorDIM are both set,
        /// so loading a file saved without them leaves this profile's sensor fields, UseSensorDIM
        /// included, at their previous values.
        /// </summary>
        public const string NodeName_SensorOnDIMLevel = "SensorOnDIMLevel";					   //1-100
        public const string NodeName_SensorOffDIMLevel = "SensorOffDIMLevel";                      //0-99
        public const string NodeName_SensorActiveFadeTime = "SensorActiveFadeTime";                //in seconds 1-255
        public const string NodeName_SensorInactiveHoldTime = "SensorInactiveHoldTime";            //in 10*seconds 1-255  
        public const string NodeName_SensorInactiveFadeTime = "SensorInactiveFadeTime";            //in seconds 1-255
        public const string NodeName_SensorSwitchOffTime = "SensorSwitchOffTime";                  //in seconds 0-255
        public const string NodeName_SensorReversePolarity = "SensorReversePolarity";              //true - on, false - off
        public const string NodeName_SensorOutputOff = "SensorOutputOff";                           //true - on, false - off

        public const string NodeName_DALItype = "DALIdefaultType";
        public const string NodeName_DALIvalue = "DALIdefaultValue";
        public const string NodeName_DALIdefaultPower = "DALIdefaultPower";
        
        /// <summary>
        /// AstroDIM schedule values are always written on save, whatever UseAstroDIM holds.
        /// InitProfile(OTModel) replaces them with the model's values only when AstroDIM is the
        /// dimming mode it picks.
        /// </summary>
        public const string NodeName_as_levnom = "as_levnom";
        public const string NodeName_as_lev1 = "as_lev1";
        public const string NodeName_as_lev2 = "as_lev2";
        public const string NodeName_as_lev3 = "as_lev3";
        public const string NodeName_as_lev4 = "as_lev4";
        public const string NodeName_as_DIMStart = "as_DIMStart";
        public const string NodeName_as_DIMDur1 = "as_DIMDur1";
        public const string NodeName_as_DIMDur2 = "as_DIMDur2";
        public const string NodeName_as_DIMDur3 = "as_DIMDur3";
        public const string NodeName_as_Location = "as_Location";
        
        public const string NodeName_VauxSelection = "VauxSelection";
        public const string NodeName_VauxEnable = "VauxEnable";
        public const string NodeName_ConstLumenEnabled = "ConstLumenEnabled";
        public const string NodeName_ConstLumenkHours = "ConstLumenkHours";
        public const string NodeName_ConstLumenPercent = "ConstLumenPercent";
        /// <summary>
        /// Length of both ConstLumen arrays; ValidateProfile rejects an enabled ConstLumen table
        /// whose arrays have any other length.
        /// </summary>
        public const int ConstLumenTableSize = 8;
        /// <summary>
        /// ValidateProfile stops scanning at the first entry at or above this value, so that row
        /// and the rows after it are not range checked. InitProfile(OTModel) writes it at index 1
        /// for models without default tables, and ValidateProfile also reuses it as the upper bound
        /// 255 for the custom hex values.
        /// </summary>
        public const int ConstLumenEndkHours = 255;                                                 //u8 value, k-hours, that terminate the ConstLumen table
        public const int ConstLumenMaxkHours = 254;                                                 //u8 value, k-hours
        public const int ConstLumenMaxPercent = 150;										        //u8 value, percentage of maximal current, up to 150%
        public const int ConstLumenMinkHours = 0;                                                   //firmware fixed value for first table entry (always 0)
        /// <summary>
        /// Lowest percentage ValidateProfile accepts for any ConstLumen row before the terminator.
        /// </summary>
        public const int ConstLumenMinPercent = 50;
        /// <summary>
        /// Highest VauxSelection ValidateProfile accepts, so valid selections run from 0 to 3,
        /// unless the model's VauxBehavior is 2, which forces the selection to 0.
        /// </summary>
        public const int VauxMaxSelection = 3;
        /// <summary>
        /// Inclusive range for EndOfLifekHours, checked by ValidateProfile only when the model has
        /// the indicator and EndOfLifeEnabled is set.
        /// </summary>
        public const int EndOfLifeMinkHours = 0;                                                    //u8
        public const int EndOfLifeMaxkHours = 254;
        public const string NodeName_EndOfLifeEnabled = "EndOfLifeEnabled";
        public const string NodeName_EndOfLifekHours = "EndOfLifekHours";
        public const string NodeName_SoftStart = "HasSoftStart";
        public const string NodeName_DimToOff = "HasDimToOff";
        
        public const string NodeName_EMCurrent = "EMCurrent";
        public const string NodeName_EMOutputVoltage = "EMOutputVoltage";
        
        /// <summary>
        /// ValidateProfile limits each custom hex value to 0..255 and the short address to 0..63,
        /// but only for models that report custom hex fields.
        /// </summary>
        public const string NodeName_CustomHexValue1 = "CustomHexValue1";
        public const string NodeName_CustomHexValue2 = "CustomHexValue2";
        public const string NodeName_CustomHexValue3 = "CustomHexValue3";
        public const string NodeName_CustomHexValueShortAddress = "CustomHexValueShortAddress";
        
        /// <summary>
        /// TW and CLE element names. The three CLE tables are written only when CLEmode is 1, while
        /// the scalar TW and CLE values in SaveToXMLFile are written every time.
        /// </summary>
        public const string NodeName_TWmode = "TWmode";
        public const string NodeName_CLEmode = "CLEmode";
        public const string NodeName_TWnum_boards = "TWnumBoards";
        public const string NodeName_TWmax_lumens = "TWmaxLumens";
        public const string NodeName_TWSelectedBoardNaed = "TWSelectedBoardNaed";
        public const string NodeName_Power_Cycle_Mode = "PowerCycleMode";
        public const string NodeName_OT_Programmer_Flag = "OT_Programmer_Flag";
        public const string NodeName_OT_Programmer_Counter = "OT_Programmer_Counter";

        public const string NodeName_TW_CCT_CLE = "TW_CCT_CLE";
        public const string NodeName_TW_CurrentWW_CLE = "TW_CurrentWW_CLE";
        public const string NodeName_TW_CurrentCW_CLE = "TW_CurrentCW_CLE"; 
        public const string NodeName_TW_K0_WW_CLE = "TW_K0_WW_CLE";
        public const string NodeName_TW_K1_WW_CLE= "TW_K1_WW_CLE";
        public const string NodeName_TW_K2_WW_CLE = "TW_K2_WW_CLE";
        public const string NodeName_TW_K3_WW_CLE = "TW_K3_WW_CLE";
        public const string NodeName_TW_K0_CW_CLE = "TW_K0_CW_CLE";
        public const string NodeName_TW_K1_CW_CLE = "TW_K1_CW_CLE";
        public const string NodeName_TW_K2_CW_CLE = "TW_K2_CW_CLE";
        public const string NodeName_TW_K3_CW_CLE = "TW_K3_CW_CLE";
        public const string NodeName_Mean_CLE = "TW_Mean_CLE";
        public const string NodeName_Std_CLE = "TW_Std_CLE";
        public const string NodeName_TW_VoltWW_CLE = "TW_VoltWW_CLE";
        public const string NodeName_TW_VoltCW_CLE = "TW_VoltCW_CLE";

        public const string NodeName_TW_TcPhW = "TW_TcPhW";
        public const string NodeName_TW_TcPhC = "TW_TcPhC";
        public const string NodeName_EnCLE_Curr5 = "EnCLE_Curr5";
        public const string NodeName_EnCLE_Curr6 = "EnCLE_Curr6";
        
        public const string NodeName_PrintCustomField = "PrintCustomField";
        /// <summary>
        /// Length of the three CLE tables: one CCT per entry, and a WW and a CW current computed
        /// for each of them.
        /// </summary>
        public const int CLETableSize = 6;
        
        /// <summary>
        /// Bare file name and full path. Both stay null until FileFullName is assigned, which
        /// SaveToXMLFile does after a successful write; LoadFromXMLFile does not set them.
        /// </summary>
        private string _FileName;
        private string _FileFullName;

        /// <summary>
        /// Read-only. Within this class only the FileFullName setter changes it, and the Modified
        /// setter refuses to store true while it is null.
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
        }

        /// <summary>
        /// Assigning a path stores both the full and the bare form and raises ModifiedStateChanged
        /// on every assignment, even when the path is unchanged.
        /// </summary>
        public string FileFullName
        {
            get { return _FileFullName; }
            set
            {
                //set file name in terms of path exclusion. "null filename" will be also filled in properly
                if (value != null)
                {
                    // FileInfo resolves a relative path against the current directory, so
                    // FileFullName ends up absolute and FileName holds the last path segment. An
                    // empty or malformed path makes the constructor throw before either field
                    // changes.
                    var fileInfo = new FileInfo(value);
                    _FileName = fileInfo.Name;
                    _FileFullName = fileInfo.FullName;
                 
                }
                else
                {
                    // Clearing the name also clears Modified. That setter raises
                    // ModifiedStateChanged itself if the flag was set, before the notification
                    // below runs.
                    _FileName = _FileFullName = null;
                    Modified = false;
                }
                    

                //profile name/path has been changed!
                //notify everyone who is interested...
                if (ModifiedStateChanged != null)
                    ModifiedStateChanged(this, new EventArgs());
                
            }
        }

        /// <summary>
        /// Free text for a printed label. An empty string means there is none; ValidateProfile
        /// stores only a non-empty value in the application settings.
        /// </summary>
        public string PrintCustomField = "";

        #region public Constructors
        /// <summary>
        /// Leaves every field at its initializer; InitProfile or LoadFromXMLFile fills in the
        /// values for a particular model.
        /// </summary>
        public OTConfigProfile()
        {

        }
        #endregion

        #region public members
        /// <summary>
        /// Written to and read from the file, but InitProfile(OTConfigProfile) does not copy it and
        /// InitProfile(OTModel) does not set it.
        /// </summary>
        public int FirmMinorVersion;
        /// <summary>
        /// Model identifier of the profile. It stays -1 until InitProfile or LoadFromXMLFile sets
        /// it, and ValidateProfile fails for any model whose IDValue differs.
        /// </summary>
        public int OT_ID = -1;
        /// <summary>
        /// The set points start at -1, and InitProfile(OTModel) resets them to -1. ValidateProfile
        /// checks SetCurrent against the model's CurrentMin and CurrentMax, so -1 passes only for a
        /// model that allows it.
        /// </summary>
        public int SetCurrent = -1;
        public int SetCurrent2 = -1;
        public int SetVoltageCh1 = -1;
        public int SetVoltageCh2 = -1;
        /// <summary>
        /// Despite the trailing note, InitProfile(OTModel) sets this for 0-10V, AstroDIM, DALI or
        /// SensorDIM. SaveToXMLFile writes the sensor and Lumi blocks only while it is true.
        /// </summary>
        public bool DimmingEnabled;                                             //enable 0-10V dimming
        /// <summary>
        /// Minimum dimming level in percent, held as a double. InitProfile(OTModel) replaces the
        /// 11.0 default with the model's MinDimmingLevel when the model has any dimming input, and
        /// ValidateProfile checks it only under 0-10V dimming.
        /// </summary>
        public double DimmingMinLevel = 11.0;                                   //[%]
        public int AbsMinCurrentMode = 1;
        public bool InternalNTCDerateEnabled;                                   //set to TRUE to enable internal NTC based current derating
        public bool LEDDerateEnabled;                                           //set to TRUE if an NTC on LED board is present
        /// <summary>
        /// With derating enabled, ValidateProfile needs LEDDerateStartR to be at least
        /// LEDDerateEndR and no more than the model's NTCDerateMaxR. The defaults of 6.3 and 5.0
        /// kOhm meet the ordering.
        /// </summary>
        public double LEDDerateStartR = 6.3;                                    //base value acording to NTC characteristic
        public double LEDDerateEndR = 5.0;                                      //base value acording to NTC characteristic
        /// <summary>
        /// The internal NTC temperatures and level are copied from the model by
        /// InitProfile(OTModel) and written to the file only when InternalNTCDerateEnabled is true.
        /// ValidateProfile does not range-check them.
        /// </summary>
        public double InternalNTCDerateStartT = 60.0;                           //degC
        public double InternalNTCDerateEndT = 80.0;                             //degC
        public int LEDDerateMinLevel = 50;                                      //[%]
        public int InternalNTCDerateMinLevel = 40;                              //[%]
        public bool UseLEDSET;                                                  //2-channel drivers, dynamical LED channel switching enable
        public bool UseOTP;
        public bool Use0_10VDimming;                                            //when both are unset - TRIAC dimming is in use
        public bool UseAstroDIM;
        public bool UseSensorDIM;
        public bool UseLumiDIM;
        public bool UseDEXAL;
        /// <summary>
        /// The sensor levels and times are copied by InitProfile(OTConfigProfile) and written only
        /// inside the sensor block of SaveToXMLFile. InitProfile(OTModel) changes only
        /// SensorOffDimLevel, setting it to 1 when SensorDIM is the chosen mode.
        /// </summary>
        public int SensorOnDimLevel = 100;                                      //on dimming level [%]
        public int SensorOffDimLevel = 50;                                      //off dimming level [%],(Pilot Drivers, value 1 sets OFF level to 0)
        public int SensorActiveFadeTime = 10;                                   //in seconds
        public int SensorInactiveHoldTime = 10;                                 //actual value =10x[s]
        public int SensorInactiveFadeTime = 10;                                 //in seconds
        public int SensorSwitchOffTime;                                         //reverse polarity, in seconds
        public bool UseSensorReversePolarity;
        public bool UseSensorOutputOff;

        /// <summary>
        /// The -1 start value keeps DALI out of the DimmingEnabled test in
        /// InitProfile(OTConfigProfile), which needs 0 or more here. InitProfile(OTModel) copies
        /// the model's DALI defaults only for DALI models.
        /// </summary>
        public int DALIdefaultType = -1;
        /// <summary>
        /// For DALI models ValidateProfile fails with code 3.1 when this value is below the model's
        /// MinDimmingLevel.
        /// </summary>
        public int DALIdefaultValue;
        public int DALIdefaultPower = -1;

        public int as_levnom = 100;
        public int as_lev1 = 90;
        public int as_lev2 = 50;
        public int as_lev3 = 50;
        public int as_lev4 = 100;
        public int as_DIMStart = -360;
        public int as_DIMDur1 = 240;
        public int as_DIMDur2 = 180;
        public int as_DIMDur3 = 180;
        public string as_Location = "Boston, MA";

        public int VauxSelection;                                               //vaux buck/boost value (0-3)
        /// <summary>
        /// Copied from the model only when it has Vaux; otherwise it keeps -1 or whatever value a
        /// file or another profile supplied.
        /// </summary>
        public int VauxEnable = -1;
        public bool ConstLumenEnabled;                                          //enables internal current management based on kHours parameter
        /// <summary>
        /// InitProfile(OTConfigProfile) replaces both ConstLumen arrays with clones of the source
        /// profile's arrays, so after a copy the two profiles never share a table.
        /// </summary>
        public int[] ConstLumenkHours = new int[ConstLumenTableSize];           //table of k-hours change points for ConstLumen feature. If ConstLumen table contains last element (k-Hours == ConstLumenEndkHours) then this is a user value to be written into the table. Need to get initialized in order to avoid NULL reference exception
        public int[] ConstLumenPercent = new int[ConstLumenTableSize];          //most important table: it shows the percentage of the nominal driver
        //current, which should be reached after exceeding the value contained in
        //the corresponding ConstLumenkHours table element.
        public bool EndOfLifeEnabled;
        public int EndOfLifekHours = 255;

        /// <summary>
        /// All three run-time counters start at -1, and InitProfile(OTModel) resets them to -1 for
        /// models with run time. InitProfile(OTConfigProfile) copies them, and SaveToXMLFile does
        /// not write them.
        /// </summary>
        public int RunTimeMinutes = -1;
        public int RunTimeHours = -1;
        public int RunTimekHours = -1;
        /// <summary>
        /// Integer flags that start at -1. InitProfile(OTModel) copies them from the model whatever
        /// it reports, and they are saved and loaded as plain numbers.
        /// </summary>
        public int HasDimToOff = -1;        
        public int HasSoftStart = -1;
        /// <summary>
        /// ValidateProfile checks EMCurrent against EMCurrentMin..EMCurrentMax, inclusive, only for
        /// models with EM mode.
        /// </summary>
        public int EMCurrent = -1;
        public int EMOutputVoltage = -1;

        /// <summary>
        /// Steers InitProfile(OTConfigProfile). When the source has this flag set and both TWmode
        /// and CLEmode are 1, the CLE currents are recomputed from coefficients rather than copied.
        /// InitProfile(OTModel) clears it, and it is not stored in the file.
        /// </summary>
        public bool read_from_driver = false;

        public int CustomHexValue1;
        public int CustomHexValue2;
        public int CustomHexValue3;
        public int CustomHexValueShortAddress;
        /// <summary>
        /// In InitProfile(OTConfigProfile), a TWmode of 1 enables copying of the TW fields. Within
        /// that, a CLEmode of 1 selects the CLE tables and any other value selects the board
        /// fields.
        /// </summary>
        public int TWmode;
        public int CLEmode;
        public int TWnumBoards;
        public int TWmaxLumens;

        /// <summary>
        /// Parallel tables: entry i of each current table belongs to the CCT stored at the same
        /// index of TW_CCT_CLE.
        /// </summary>
        public int[] TW_CCT_CLE = new int[CLETableSize];
        public int[] TW_CurrentWW_CLE = new int[CLETableSize];
        public int[] TW_CurrentCW_CLE = new int[CLETableSize];

        public int PowerCycleMode;
        public int OT_Programmer_Flag;
        public int OT_Programmer_Counter;

        /// <summary>
        /// Cubic coefficients for the WW and CW channels, with TW_Mean_CLE and TW_Std_CLE as the
        /// shared offset and divisor, all consumed by CLEcurrent. Each coefficient is cast to short
        /// at the call, so only its low 16 bits take part.
        /// </summary>
        public int TW_K0_WW_CLE;
        public int TW_K1_WW_CLE;
        public int TW_K2_WW_CLE;
        public int TW_K3_WW_CLE;
        public int TW_K0_CW_CLE;
        public int TW_K1_CW_CLE;
        public int TW_K2_CW_CLE;
        public int TW_K3_CW_CLE;
        public int TW_Mean_CLE;
        public int TW_Std_CLE;
        /// <summary>
        /// Set to 20 when the currents are recomputed from driver coefficients. Otherwise the value
        /// is copied from the source profile or loaded from the file.
        /// </summary>
        public int TW_VoltWW_CLE;
        public int TW_VoltCW_CLE;
        
        public int TW_TcPhW;
        public int TW_TcPhC;

        public int EnCLE_Curr5;
        public int EnCLE_Curr6;
        public int TWSelectedBoardNaed;
        public bool CLE_Modified;

        /// <summary>
        /// Failure code from ValidateProfile, numbered by check (1, 1.1, 2, 3, 3.1, then 4 to 8),
        /// with some codes followed by the values compared. It is assigned only when a check fails.
        /// </summary>
        public string error_code = "";

        //"Lumi DIM" code variables

        public ulong Lumi_GTIN;
        public UInt32 Lumi_GTIN_h;
        public UInt32 Lumi_GTIN_l;
        public ulong Lumi_ID;
        public string Lumi_Add_Info = "";
        public string Lumi_Color = "";
        public byte Lumi_Light_Dist_Type;
        public int Lumi_Week;
        public int Lumi_Year = -1;
        public int Lumi_Content_Format_ID = 3;
        public int Lumi_Input_Power;
        public int Lumi_Min_Dim_Level;
        public int Lumi_Min_Voltage;
        public int Lumi_Max_Voltage;
        public int Lumi_Nom_Light_Output;
        public int Lumi_Color_Index;
        public int Lumi_Color_Temprature;

        public bool EnableDEXAL;
        #endregion

        #region public Events
        /// <summary>
        /// Raised by the Modified setter when the flag changes and by the FileFullName setter on
        /// every assignment. Handlers receive this profile as the sender and an empty EventArgs.
        /// </summary>
        public event EventHandler ModifiedStateChanged;                         //notifies if profile content has been changed
        #endregion

        #region public Properties
        public bool Modified
        {
            get { return _Modified; }
            set
            {
                // The change test compares the requested value with the old one, not with the
                // value actually stored on the next line.
                bool stateChange = (_Modified != value);
                // A profile without a file name never reads as modified. Example: with _Modified
                // false and FileName null, setting true gives stateChange true and stores false,
                // yet the event is still raised.
                _Modified = value && (FileName != null);

                if ((stateChange == true) && (ModifiedStateChanged != null))
                    ModifiedStateChanged(this, new EventArgs());
            }
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Seeds the profile from a model's features and defaults; a null model leaves every field
        /// unchanged. Most groups are touched only if the model has that feature, so fields of
        /// absent features keep their previous values. OT_ID, the set points, read_from_driver,
        /// EndOfLifeEnabled, the soft-start, dim-to-off, EM and custom hex values are set in every
        /// call.
        /// </summary>
        public void InitProfile(OTModel OT)
        {
            if (OT == null)
                return;

            //set profile parameters to be within driver's features and limits
            OT_ID = OT.IDValue;
            // The set points go back to -1, so a profile seeded here carries no chosen current or
            // voltage.
            SetCurrent = -1;
            SetCurrent2 = -1;
            SetVoltageCh1 = -1;
            SetVoltageCh2 = -1;
            read_from_driver = false;
            
            // The dimming branches run in a fixed priority (DALI, then 0-10V, then AstroDIM, then
            // SensorDIM), so a model with several inputs gets only the first. Example: a model
            // with DALI and 0-10V takes the DALI branch. Use0_10VDimming ends false, while
            // DimmingEnabled still becomes true through OT.HasDALI.
            if(OT.Has0_10VDimming || OT.HasAstroDIM || OT.HasDALI || OT.HasSensorDIM)
            {
                DimmingMinLevel = OT.MinDimmingLevel;

                if (OT.HasDALI)
                {
                    Use0_10VDimming = false;
                    UseAstroDIM = false;
                    DALIdefaultType = OT.DALIdefaultType;
                    DALIdefaultValue = OT.DALIdefaultValue;
                    DALIdefaultPower = OT.DALIdefaultPower;
                }
                else if (OT.Has0_10VDimming)
                {
                    Use0_10VDimming = true;
                    UseAstroDIM = false;
                }
                else if (OT.HasAstroDIM)
                {
                    Use0_10VDimming = false;
                    UseAstroDIM = true;

                    as_levnom = OT.as_levnom;
                    as_lev1 = OT.as_lev1;
                    as_lev2 = OT.as_lev2;
                    as_lev3 = OT.as_lev3;
                    as_lev4 = OT.as_lev4;
                    as_DIMStart = OT.as_DIMStart;
                    as_DIMDur1 = OT.as_DIMDur1;
                    as_DIMDur2 = OT.as_DIMDur2;
                    as_DIMDur3 = OT.as_DIMDur3;
                    as_Location = OT.as_Location;
                }

                else if(OT.HasSensorDIM)
                {
                    UseSensorDIM = true;
                    SensorOffDimLevel = 1;      //at least 1% of opertional range (only if off/on is used)
                }
                // Inside this block one branch always runs and makes one term of this OR true, so
                // DimmingEnabled ends true here. Models without any dimming input skip the block
                // and keep the previous value.
                DimmingEnabled = Use0_10VDimming | UseAstroDIM | OT.HasDALI | UseSensorDIM;
                Console.WriteLine("OTConfigProfile.InitProfile.DimmingEnabled = " + DimmingEnabled + OT.HasDALI);

            }

            if (OT.HasNTCDerating)
            {
                // The model's NTCDerateDefaultState decides whether LED derating starts enabled: 0
                // gives false and any other value gives true.
                LEDDerateEnabled = OT.NTCDefaultState == 0 ? false : true;
                LEDDerateStartR = OT.NTCDerateStartR;
                LEDDerateEndR = OT.NTCDerateEndR;
                LEDDerateMinLevel = OT.NTCDerateMinLevel;
            }
            else
                LEDDerateEnabled = false;

            if (OT.HasInternalNTCDerating)
            {
                InternalNTCDerateEnabled = false;
                InternalNTCDerateStartT = OT.InternalNTCDerateStartT;
                InternalNTCDerateEndT = OT.InternalNTCDerateEndT;
                InternalNTCDerateMinLevel = OT.InternalNTCDerateMinLevel;
            }
            else
                InternalNTCDerateEnabled = false;

            // A model without default tables gets a minimal table: 0 kHours at 100%, then the 255
            // terminator, so ValidateProfile would check only the first row. Rows 2 to 7 keep
            // their previous contents, which lie past the terminator.
            if (OT.HasConstLumen && OT.ConstLumenDefaultkHours == null)
            {
                ConstLumenEnabled = false;
                ConstLumenkHours[0] = ConstLumenMinkHours;
                ConstLumenPercent[0] = 100;                
                ConstLumenkHours[1] = ConstLumenEndkHours;
                ConstLumenPercent[1] = 100;
            }
            else if (OT.HasConstLumen && OT.ConstLumenDefaultkHours != null)
            {
                ConstLumenEnabled = false;
                
                // The model's default arrays are copied element by element into the existing
                // eight-entry arrays. A default array longer than ConstLumenTableSize throws
                // IndexOutOfRangeException, and entries past a shorter one keep their old values.
                for (int i = 0; i < OT.ConstLumenDefaultkHours.Length; i++)
                    ConstLumenkHours[i] = OT.ConstLumenDefaultkHours[i];

                for (int i = 0; i < OT.ConstLumenDefaultPercent.Length; i++)
                    ConstLumenPercent[i] = OT.ConstLumenDefaultPercent[i];
                
            }

            if (OT.HasVaux)
            {
                VauxSelection = OT.VauxDefaultSelection;
                VauxEnable = OT.VauxEnable;
            }

            // End-of-life indication always starts disabled in a freshly seeded profile.
            EndOfLifeEnabled = false;
            if (OT.HasEndOfLifeIndicator)
                EndOfLifekHours = ConstLumenMinPercent;

            if (OT.HasRunTime)
            {
                RunTimeMinutes = -1;
                RunTimeHours = -1;
                RunTimekHours = -1;
            }
            

            // UseOTP follows the model's default only for models with thermal protection;
            // otherwise it keeps its previous value.
            if (OT.HasDriverThermalProtection)
                UseOTP = OT.DriverThermalProtectionDefaultState == 0 ? false : true;

            // These values come from the model whatever features it reports.
            HasDimToOff = OT.HasDimToOff;
            HasSoftStart = OT.HasSoftStart;
            EMCurrent = OT.EMCurrent;
            EMOutputVoltage = OT.EMOutputVoltage;

            CustomHexValue1 = OT.CustomHexValue1;
            CustomHexValue2 = OT.CustomHexValue2;
            CustomHexValue3 = OT.CustomHexValue3;
            CustomHexValueShortAddress = OT.CustomHexValueShortAddress;
        }

        /// <summary>
        /// Copies another profile's settings into this one; a null source changes nothing. Fields
        /// not assigned here keep this profile's values, among them FirmMinorVersion, UseDEXAL,
        /// EnableDEXAL, the file name and Modified. DimmingEnabled is derived from the copied flags
        /// rather than copied.
        /// </summary>
        public void InitProfile(OTConfigProfile P)
        {
            if (P == null)
                return;

            OT_ID = P.OT_ID;
            SetCurrent = P.SetCurrent;
            SetCurrent2 = P.SetCurrent2;
            SetVoltageCh1 = P.SetVoltageCh1;
            SetVoltageCh2 = P.SetVoltageCh2;
            DimmingMinLevel = P.DimmingMinLevel;
            AbsMinCurrentMode = P.AbsMinCurrentMode;
            LEDDerateEnabled = P.LEDDerateEnabled;
            LEDDerateStartR = P.LEDDerateStartR;
            LEDDerateEndR = P.LEDDerateEndR;
            LEDDerateMinLevel = P.LEDDerateMinLevel;
            InternalNTCDerateEnabled = P.InternalNTCDerateEnabled;
            InternalNTCDerateStartT = P.InternalNTCDerateStartT;
            InternalNTCDerateEndT = P.InternalNTCDerateEndT;
            InternalNTCDerateMinLevel = P.InternalNTCDerateMinLevel;
            UseLEDSET = P.UseLEDSET;
            Use0_10VDimming = P.Use0_10VDimming;
            UseAstroDIM = P.UseAstroDIM;

            UseSensorDIM = P.UseSensorDIM;
            SensorOnDimLevel = P.SensorOnDimLevel;
            SensorOffDimLevel = P.SensorOffDimLevel;
            SensorActiveFadeTime = P.SensorActiveFadeTime;
            SensorInactiveHoldTime = P.SensorInactiveHoldTime;
            SensorInactiveFadeTime = P.SensorInactiveFadeTime;
            SensorSwitchOffTime = P.SensorSwitchOffTime;
            UseSensorReversePolarity = P.UseSensorReversePolarity;
            UseSensorOutputOff = P.UseSensorOutputOff;

            DALIdefaultType = P.DALIdefaultType;
            DALIdefaultValue = P.DALIdefaultValue;
            DALIdefaultPower = P.DALIdefaultPower;

            as_levnom = P.as_levnom;
            as_lev1 = P.as_lev1;
            as_lev2 = P.as_lev2;
            as_lev3 = P.as_lev3;
            as_lev4 = P.as_lev4;
            as_DIMStart = P.as_DIMStart;
            as_DIMDur1 = P.as_DIMDur1;
            as_DIMDur2 = P.as_DIMDur2;
            as_DIMDur3 = P.as_DIMDur3;
            as_Location = P.as_Location;
            UseLumiDIM = P.UseLumiDIM;
            Lumi_GTIN = P.Lumi_GTIN;
            Lumi_ID = P.Lumi_ID;
            Lumi_Add_Info = P.Lumi_Add_Info;
            Lumi_Color = P.Lumi_Color;
            Lumi_Light_Dist_Type = P.Lumi_Light_Dist_Type;
            Lumi_Week = P.Lumi_Week;
            Lumi_Year = P.Lumi_Year;
            Lumi_Input_Power = P.Lumi_Input_Power;
            Lumi_Min_Dim_Level = P.Lumi_Min_Dim_Level;
            Lumi_Min_Voltage = P.Lumi_Min_Voltage;
            Lumi_Max_Voltage = P.Lumi_Max_Voltage;
            Lumi_Nom_Light_Output = P.Lumi_Nom_Light_Output;
            Lumi_Color_Index = P.Lumi_Color_Index;
            Lumi_Color_Temprature = P.Lumi_Color_Temprature;

            // DimmingEnabled is only true if P had it enabled and one of 0-10V, AstroDIM, SensorDIM
            // or a DALI default type (>= 0) is active.
            if ((Use0_10VDimming | UseAstroDIM | UseSensorDIM | DALIdefaultType > -1) && P.DimmingEnabled)
                DimmingEnabled = true;
            else
                DimmingEnabled = false;

            VauxSelection = P.VauxSelection;
            VauxEnable = P.VauxEnable;

            ConstLumenEnabled = P.ConstLumenEnabled;
            // Clone gives this profile its own copies of the tables, so later edits to either
            // profile's arrays do not reach the other. A null array on the source makes Clone
            // throw NullReferenceException.
            ConstLumenkHours = (int[])P.ConstLumenkHours.Clone();
            ConstLumenPercent = (int[])P.ConstLumenPercent.Clone();

            EndOfLifeEnabled = P.EndOfLifeEnabled;
            EndOfLifekHours = P.EndOfLifekHours;

            RunTimeMinutes = P.RunTimeMinutes;
            RunTimeHours = P.RunTimeHours;
            RunTimekHours = P.RunTimekHours;
            HasDimToOff = P.HasDimToOff;
            HasSoftStart = P.HasSoftStart;
            UseOTP = P.UseOTP;
            EMCurrent = P.EMCurrent;
            EMOutputVoltage = P.EMOutputVoltage;

            CustomHexValue1 = P.CustomHexValue1;
            CustomHexValue2 = P.CustomHexValue2;
            CustomHexValue3 = P.CustomHexValue3;
            CustomHexValueShortAddress = P.CustomHexValueShortAddress;
            PrintCustomField = P.PrintCustomField;
            PowerCycleMode = P.PowerCycleMode;
            OT_Programmer_Flag = P.OT_Programmer_Flag;
            OT_Programmer_Counter = P.OT_Programmer_Counter;
            TW_TcPhW = P.TW_TcPhW;
            TW_TcPhC = P.TW_TcPhC;
            
             CLEmode = P.CLEmode;
            // TWmode and CLEmode are always copied, but the TW tables and board fields below are
            // copied only when the source's TWmode is 1. Otherwise this profile keeps its own.
            TWmode = P.TWmode;
            if (TWmode == 1)
            {
                if (P.CLEmode == 1)
                {
                    // When the source came from a driver, the CLE currents are rebuilt from its
                    // coefficients at each CCT instead of copied. Otherwise the stored tables and
                    // voltages are cloned as they are.
                    if (P.read_from_driver)
                    {
                        TW_K0_WW_CLE = P.TW_K0_WW_CLE;
                        TW_K1_WW_CLE = P.TW_K1_WW_CLE;
                        TW_K2_WW_CLE = P.TW_K2_WW_CLE;
                        TW_K3_WW_CLE = P.TW_K3_WW_CLE;
                        TW_K0_CW_CLE = P.TW_K0_CW_CLE;
                        TW_K1_CW_CLE = P.TW_K1_CW_CLE;
                        TW_K2_CW_CLE = P.TW_K2_CW_CLE;
                        TW_K3_CW_CLE = P.TW_K3_CW_CLE;
                        TW_Mean_CLE = P.TW_Mean_CLE;
                        TW_Std_CLE = P.TW_Std_CLE;

                        TW_CCT_CLE = new int[CLETableSize] { 2700, 3500, 4000, 4500, 5500, 6500 };
                        // The CCT table used below is a clone of the source's. Each current entry
                        // is CLEcurrent at that CCT with the source's mean, std and the channel's
                        // four coefficients.
                        TW_CCT_CLE = (int[])P.TW_CCT_CLE.Clone();
          
                        // TW_CCT_CLE needs at least as many entries as the current arrays being
                        // filled, or the index throws IndexOutOfRangeException.
                        TW_CurrentWW_CLE[0] = CLEcurrent(TW_CCT_CLE[0], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        TW_CurrentWW_CLE[1] = CLEcurrent(TW_CCT_CLE[1], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        TW_CurrentWW_CLE[2] = CLEcurrent(TW_CCT_CLE[2], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        TW_CurrentWW_CLE[3] = CLEcurrent(TW_CCT_CLE[3], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        // The length checks let current arrays shorter than six entries skip
                        // entries 4 and 5 without an exception.
                        if(TW_CurrentWW_CLE.Length>4)
                            TW_CurrentWW_CLE[4] = CLEcurrent(TW_CCT_CLE[4], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        if (TW_CurrentWW_CLE.Length > 5)
                            TW_CurrentWW_CLE[5] = CLEcurrent(TW_CCT_CLE[5], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);

                        TW_CurrentCW_CLE[0] = CLEcurrent(TW_CCT_CLE[0], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        TW_CurrentCW_CLE[1] = CLEcurrent(TW_CCT_CLE[1], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        TW_CurrentCW_CLE[2] = CLEcurrent(TW_CCT_CLE[2], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        TW_CurrentCW_CLE[3] = CLEcurrent(TW_CCT_CLE[3], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        if (TW_CurrentCW_CLE.Length > 4)
                            TW_CurrentCW_CLE[4] = CLEcurrent(TW_CCT_CLE[4], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        if (TW_CurrentCW_CLE.Length > 5)
                            TW_CurrentCW_CLE[5] = CLEcurrent(TW_CCT_CLE[5], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        // On this path both voltages are set to a fixed 20 rather than copied from
                        // the source.
                        TW_VoltWW_CLE = 20;
                        TW_VoltCW_CLE = 20;
                        EnCLE_Curr5 = P.EnCLE_Curr5;
                        EnCLE_Curr6 = P.EnCLE_Curr6;
                    }
                    else
                    {
                        TW_CCT_CLE = (int[])P.TW_CCT_CLE.Clone();
                        TW_CurrentWW_CLE = (int[])P.TW_CurrentWW_CLE.Clone();
                        TW_CurrentCW_CLE = (int[])P.TW_CurrentCW_CLE.Clone();
                        TW_VoltWW_CLE = P.TW_VoltWW_CLE;
                        TW_VoltCW_CLE = P.TW_VoltCW_CLE;
                        EnCLE_Curr5 = P.EnCLE_Curr5;
                        EnCLE_Curr6 = P.EnCLE_Curr6;
                    }
                }
                else
                {
                    // With any CLEmode other than 1, only the selected board, the maximum lumens
                    // and the board count are copied.
                    TWSelectedBoardNaed = P.TWSelectedBoardNaed;
                    TWmaxLumens = P.TWmaxLumens;
                    TWnumBoards = P.TWnumBoards;
                }
            }
            // The source's flag carries over, so copying this profile into another repeats the
            // recomputation from the same coefficients.
            read_from_driver = P.read_from_driver;
        }

        /// <summary>
        /// Checks the profile against a model's limits in a fixed order and stops at the first
        /// failure. A null model or a mismatched ID returns false without touching error_code, and
        /// most other failures set error_code. Passing checks can also change fields:
        /// Use0_10VDimming may be cleared, VauxSelection forced to 0 and PrintCustomField saved to
        /// settings. Each of these happens only when the checks before it passed.
        /// </summary>
        public bool ValidateProfile(OTModel OT)
        {
            if (OT == null)
                return false;
            
            if (OT.IDValue != OT_ID)
                return false;

            
            // SetCurrent must lie within CurrentMin..CurrentMax, inclusive. So the -1 left by
            // InitProfile(OTModel) fails with code 1 unless CurrentMin is -1 or lower.
            if (SetCurrent < OT.CurrentMin || SetCurrent > OT.CurrentMax)
            {
                error_code = "1";
                return false;
            }
            if (OT.HasEMmode)
            {
                if (EMCurrent < OT.EMCurrentMin || EMCurrent > OT.EMCurrentMax)
                {
                    error_code = "1.1 EM Current value Error";
                    return false;
                }
            }

            // The dimming limits apply only when the model has 0-10V dimming and it is selected.
            // DimmingMinLevel must then lie within MinDimmingLimit..100.
            if(OT.Has0_10VDimming && Use0_10VDimming)
            {
                if (DimmingMinLevel < OT.MinDimmingLimit || DimmingMinLevel > 100.0)
                {
                    error_code = "2";
                    return false;
                }
                // A higher floor applies below the model's CurrentUnderPWM. Example: with
                // CurrentUnderPWM 300 and MinDimmingUnderPWM 20, SetCurrent 250 and
                // DimmingMinLevel 11 fail with code 3. SetCurrent 300 passes because the
                // comparison is strict.
                if (SetCurrent < OT.CurrentUnderPWM && DimmingMinLevel < OT.MinDimmingUnderPWM)
                {
                    error_code = "3";
                    return false;
                }
                // Instead of failing, a profile with dimming disabled loses its 0-10V selection
                // here, so validation can edit the profile.
                if (!DimmingEnabled)
                    Use0_10VDimming = false;
            }
            if (OT.HasDALI)
            {
                // For DALI models the default level must reach the model's MinDimmingLevel; equal
                // values pass.
                if (OT.MinDimmingLevel > DALIdefaultValue)
                {
                    error_code = "3.1 (Outside Dimming Limits)";
                    return false;
                }
            }

            if (OT.HasNTCDerating && LEDDerateEnabled)
            {
                // The check requires 0 <= EndR <= StartR <= NTCDerateMaxR and MinDimmingLevel <=
                // LEDDerateMinLevel <= 100. Code 4 carries StartR, MaxR, EndR, MinLevel and the
                // model minimum. Example: the defaults 6.3, 5.0 and 50 pass for a model whose
                // NTCDerateMaxR is at least 6.3 and whose MinDimmingLevel is at most 50.
                if (LEDDerateStartR > OT.NTCDerateMaxR || LEDDerateEndR < 0 || LEDDerateStartR < LEDDerateEndR || LEDDerateMinLevel < OT.MinDimmingLevel || LEDDerateMinLevel > 100)
                {
                    error_code = "4 (" + LEDDerateStartR.ToString() + " " + OT.NTCDerateMaxR.ToString() + " " + LEDDerateEndR.ToString() + " " + LEDDerateMinLevel.ToString() + " " + OT.MinDimmingLevel.ToString() + ")";
                    return false;
                }
                    
            }

            if (OT.HasVaux)
            {
                // VauxBehavior 2 overrides any selection with 0 and skips the range check; every
                // other behaviour needs 0..VauxMaxSelection.
                if (OT.VauxBehavior == 2)
                    VauxSelection = 0;
                else if (VauxSelection < 0 || VauxSelection > VauxMaxSelection)
                {
                    error_code = "5 (" + VauxSelection.ToString() + " " + VauxMaxSelection.ToString() + ")";
                    return false;
                }
                    
            }

            if (OT.HasConstLumen && ConstLumenEnabled)
            {
                // An enabled table must have exactly ConstLumenTableSize entries in both arrays
                // and must start at 0 kHours.
                if (ConstLumenkHours == null || ConstLumenPercent == null || ConstLumenkHours.Length != ConstLumenTableSize || ConstLumenPercent.Length != ConstLumenTableSize || ConstLumenkHours[0] != ConstLumenMinkHours)
                {
                    error_code = "6";
                    return false;
                }

                // Highest percentage the model's current range allows at this set current,
                // computed with integer division. Example: CurrentMax 700 and SetCurrent 500 give
                // 700 * 100 / 500 = 140, so a 150% row fails even though ConstLumenMaxPercent
                // allows it. A SetCurrent of 0 throws DivideByZeroException here.
                int ConstLumenMEpercent = OT.CurrentMax * 100 / SetCurrent;
                for (int i = 0; i < ConstLumenTableSize; i++)
                {
                    // Rows are checked up to the first terminator. Example: kHours {0, 50, 255,
                    // ...} checks rows 0 and 1 only.
                    if(ConstLumenkHours[i] >= ConstLumenEndkHours)
                        break;
                    // Each checked row needs kHours within 0..254 and a percentage of at least 50
                    // that is no more than either 150 or the model-derived limit. Code 7 lists the
                    // row's values and the bounds.
                    if (ConstLumenkHours[i] > ConstLumenMaxkHours || ConstLumenkHours[i] < ConstLumenMinkHours || ConstLumenPercent[i] > ConstLumenMaxPercent || ConstLumenPercent[i] > ConstLumenMEpercent || ConstLumenPercent[i] < ConstLumenMinPercent)
                    {
                        error_code = "7 (" + ConstLumenkHours[i].ToString() + " " + ConstLumenMaxkHours.ToString() + " " + ConstLumenMinkHours.ToString() + " " + ConstLumenPercent[i].ToString() + " " + ConstLumenMaxPercent.ToString() + " " + ConstLumenMEpercent.ToString() + " " + ConstLumenMinPercent.ToString();
                        return false;
                    }
                }
            }
            if (OT.HasEndOfLifeIndicator && EndOfLifeEnabled)
            {
                // The field's initial 255 lies outside this range, so an enabled indicator fails
                // with code 8 until a value within 0..254 is set.
                if (EndOfLifekHours > EndOfLifeMaxkHours || EndOfLifekHours < EndOfLifeMinkHours)
                {
                    error_code = "8";
                    return false;
                }
            }

            if (OT.HasCustomHexFields)
            {
                // Custom hex values are limited to one byte, with ConstLumenEndkHours reused as
                // the bound of 255, and the short address is limited to 0..63.
                if (CustomHexValue1 < 0 || CustomHexValue1 > ConstLumenEndkHours)
                    return false;
                if (CustomHexValue2 < 0 || CustomHexValue2 > ConstLumenEndkHours)
                    return false;
                if (CustomHexValue3 < 0 || CustomHexValue3 > ConstLumenEndkHours)
                    return false;
                if (CustomHexValueShortAddress < 0 || CustomHexValueShortAddress > 63)
                    return false;
            }

            // Reached only after every check passed; a non-empty custom print text is stored as
            // the label text in the application settings and saved.
            if (PrintCustomField != "")
            {
                Properties.Settings.Default.print_custom_label_text = PrintCustomField;
                Properties.Settings.Default.Save();
            }
            return true;
        }

        /// <summary>
        /// Serialises the profile to an indented XML fragment without a declaration, writes it
        /// through Utility.EncryptString to xmlFileName and, if the setting asks for it, writes a
        /// barcode PNG beside it. Any exception is shown in a message box and returns false,
        /// leaving FileFullName and Modified as they were. On success the profile takes the new
        /// file name and is marked unmodified.
        /// </summary>
        public bool SaveToXMLFile(string xmlFileName)
        {
            //create a standard xml file
            bool retVal = true;

            try
            {
                var stringBuilder = new System.Text.StringBuilder();

                var xmlSettings = new System.Xml.XmlWriterSettings();
                xmlSettings.Indent = true;
                xmlSettings.OmitXmlDeclaration = true;

                using (
                    var xmlWriter = System.Xml.XmlWriter.Create(stringBuilder, xmlSettings))
                {

                    // Everything lives under one OTMODEL element whose ID attribute holds OT_ID;
                    // LoadFromXMLFile looks for this element and attribute before anything else.
                    xmlWriter.WriteStartElement(NodeName_OTModel);
                    xmlWriter.WriteAttributeString(NodeName_ID, OT_ID.ToString());

                    xmlWriter.WriteElementString(NodeName_FirmMinorVersion, FirmMinorVersion.ToString());
                    xmlWriter.WriteElementString(NodeName_SetCurrent, SetCurrent.ToString());
                    xmlWriter.WriteElementString(NodeName_SetCurrent2, SetCurrent2.ToString());
                    xmlWriter.WriteElementString(NodeName_SetVoltageCh1, SetVoltageCh1.ToString());
                    xmlWriter.WriteElementString(NodeName_SetVoltageCh2, SetVoltageCh2.ToString());
                    xmlWriter.WriteElementString(NodeName_EnableDimming, DimmingEnabled == true ? "1" : "0");
                    xmlWriter.WriteElementString(NodeName_DimmingMinLevel, DimmingMinLevel.ToString());
                    xmlWriter.WriteElementString(NodeName_AbsMinCurrentMode, AbsMinCurrentMode.ToString());
                    xmlWriter.WriteElementString(NodeName_EnableLEDDerate, LEDDerateEnabled == true ? "1" : "0");
                    // The derating resistances and level are written only while LED derating is
                    // enabled. Loading a file saved with it disabled keeps the profile's previous
                    // values.
                    if (LEDDerateEnabled)
                    {
                        xmlWriter.WriteElementString(NodeName_LEDDerateStartR, LEDDerateStartR.ToString());
                        xmlWriter.WriteElementString(NodeName_LEDDerateEndR, LEDDerateEndR.ToString());
                        xmlWriter.WriteElementString(NodeName_LEDDerateMinLevel, LEDDerateMinLevel.ToString());
                    }

                    xmlWriter.WriteElementString(NodeName_EnableInternalNTCDerate, InternalNTCDerateEnabled == true ? "1" : "0");
                    if (InternalNTCDerateEnabled)
                    {
                        xmlWriter.WriteElementString(NodeName_InternalNTCDerateStartT, InternalNTCDerateStartT.ToString());
                        xmlWriter.WriteElementString(NodeName_InternalNTCDerateEndT, InternalNTCDerateEndT.ToString());
                        xmlWriter.WriteElementString(NodeName_InternalNTCDerateMinLevel, InternalNTCDerateMinLevel.ToString());
                    }

                    xmlWriter.WriteElementString(NodeName_UseLEDSET, UseLEDSET == true ? "1" : "0");					
                    xmlWriter.WriteElementString(NodeName_Use0_10VDimming, Use0_10VDimming == true ? "1" : "0");
                    xmlWriter.WriteElementString(NodeName_UseAstroDIM, UseAstroDIM == true ? "1" : "0");
                    xmlWriter.WriteElementString(NodeName_DALItype, DALIdefaultType.ToString());
                    xmlWriter.WriteElementString(NodeName_DALIvalue, DALIdefaultValue.ToString());
                    xmlWriter.WriteElementString(NodeName_DALIdefaultPower, DALIdefaultPower.ToString());

                    xmlWriter.WriteElementString(NodeName_as_levnom, as_levnom.ToString());
                    xmlWriter.WriteElementString(NodeName_as_lev1, as_lev1.ToString());
                    xmlWriter.WriteElementString(NodeName_as_lev2, as_lev2.ToString());
                    xmlWriter.WriteElementString(NodeName_as_lev3, as_lev3.ToString());
                    xmlWriter.WriteElementString(NodeName_as_lev4, as_lev4.ToString());
                    xmlWriter.WriteElementString(NodeName_as_DIMStart, as_DIMStart.ToString());
                    xmlWriter.WriteElementString(NodeName_as_DIMDur1, as_DIMDur1.ToString());
                    xmlWriter.WriteElementString(NodeName_as_DIMDur2, as_DIMDur2.ToString());
                    xmlWriter.WriteElementString(NodeName_as_DIMDur3, as_DIMDur3.ToString());
                    xmlWriter.WriteElementString(NodeName_as_Location, as_Location.ToString());
                    
                    // HasSoftStart and HasDimToOff are written as plain numbers, -1 included.
                    xmlWriter.WriteElementString(NodeName_SoftStart, HasSoftStart.ToString());
                    xmlWriter.WriteElementString(NodeName_DimToOff, HasDimToOff.ToString());
                    xmlWriter.WriteElementString(NodeName_UseOTP, UseOTP == true ? "1" : "0");
                    xmlWriter.WriteElementString(NodeName_EMCurrent, EMCurrent.ToString());
                    xmlWriter.WriteElementString(NodeName_EMOutputVoltage, EMOutputVoltage.ToString());

                    xmlWriter.WriteElementString(NodeName_CustomHexValue1, CustomHexValue1.ToString());
                    xmlWriter.WriteElementString(NodeName_CustomHexValue2, CustomHexValue2.ToString());
                    xmlWriter.WriteElementString(NodeName_CustomHexValue3, CustomHexValue3.ToString());
                    xmlWriter.WriteElementString(NodeName_CustomHexValueShortAddress, CustomHexValueShortAddress.ToString());

                    xmlWriter.WriteElementString(NodeName_VauxSelection, VauxSelection.ToString());
                    xmlWriter.WriteElementString(NodeName_VauxEnable, VauxEnable.ToString());
                    xmlWriter.WriteElementString(NodeName_ConstLumenEnabled, ConstLumenEnabled == true ? "1" : "0");
                    xmlWriter.WriteElementString(NodeName_TWmode, TWmode.ToString());
                    xmlWriter.WriteElementString(NodeName_TWmax_lumens, TWmaxLumens.ToString());
                    xmlWriter.WriteElementString(NodeName_TWnum_boards, TWnumBoards.ToString());
                    xmlWriter.WriteElementString(NodeName_TWSelectedBoardNaed, TWSelectedBoardNaed.ToString());
                    xmlWriter.WriteElementString(NodeName_Power_Cycle_Mode, PowerCycleMode.ToString());

                    xmlWriter.WriteElementString(NodeName_CLEmode, CLEmode.ToString());
                    xmlWriter.WriteElementString(NodeName_TW_VoltWW_CLE, TW_VoltWW_CLE.ToString());
                    xmlWriter.WriteElementString(NodeName_TW_VoltCW_CLE, TW_VoltCW_CLE.ToString());

                    xmlWriter.WriteElementString(NodeName_TW_TcPhW, TW_TcPhW.ToString());
                    xmlWriter.WriteElementString(NodeName_TW_TcPhC, TW_TcPhC.ToString());

                    xmlWriter.WriteElementString(NodeName_EnCLE_Curr5, EnCLE_Curr5.ToString());
                    xmlWriter.WriteElementString(NodeName_EnCLE_Curr6, EnCLE_Curr6.ToString());

                    // Arrays are written as their integers, each followed by a space. For example
                    // {0, 255, 0, 0, 0, 0, 0, 0} becomes 0 255 0 0 0 0 0 0 with a trailing space,
                    // which LoadFromXMLFile hands back to Utility.StringToIntArray.
                    string cct_list = "";
                    // The three CLE tables are written only for CLEmode 1.
                    if (CLEmode == 1)
                    {
                        foreach (int x in TW_CCT_CLE)
                            cct_list += x.ToString() + " ";
                        xmlWriter.WriteElementString(NodeName_TW_CCT_CLE, cct_list);

                        cct_list = "";
                        foreach (int x in TW_CurrentWW_CLE)
                            cct_list += x.ToString() + " ";
                        xmlWriter.WriteElementString(NodeName_TW_CurrentWW_CLE, cct_list);
                        cct_list = "";
                        foreach (int x in TW_CurrentCW_CLE)
                            cct_list += x.ToString() + " ";
                        xmlWriter.WriteElementString(NodeName_TW_CurrentCW_CLE, cct_list);
                    }

                    cct_list = "";
                    // Both ConstLumen tables are written even when ConstLumenEnabled is false.
                    foreach (int x in ConstLumenkHours)
                        cct_list += x.ToString() + " ";
                    xmlWriter.WriteElementString(NodeName_ConstLumenkHours, cct_list);
                    cct_list = "";
                    foreach (int x in ConstLumenPercent)
                        cct_list += x.ToString() + " ";
                    xmlWriter.WriteElementString(NodeName_ConstLumenPercent, cct_list);
                    xmlWriter.WriteElementString(NodeName_EndOfLifeEnabled, EndOfLifeEnabled == true ? "1" : "0");
                    xmlWriter.WriteElementString(NodeName_EndOfLifekHours, EndOfLifekHours.ToString());
                    
                    // UseSensorDIM itself is written only inside this block, always as 1, so a
                    // file never records it as 0.
                    if (DimmingEnabled && UseSensorDIM)
                    {
                        xmlWriter.WriteElementString(NodeName_UseSensorDIM, "1");
                        xmlWriter.WriteElementString(NodeName_SensorOnDIMLevel, SensorOnDimLevel.ToString());
                        xmlWriter.WriteElementString(NodeName_SensorOffDIMLevel, SensorOffDimLevel.ToString());
                        xmlWriter.WriteElementString(NodeName_SensorActiveFadeTime, SensorActiveFadeTime.ToString());
                        xmlWriter.WriteElementString(NodeName_SensorInactiveHoldTime, SensorInactiveHoldTime.ToString());
                        xmlWriter.WriteElementString(NodeName_SensorInactiveFadeTime, SensorInactiveFadeTime.ToString());
                        xmlWriter.WriteElementString(NodeName_SensorSwitchOffTime, SensorSwitchOffTime.ToString());
                        xmlWriter.WriteElementString(NodeName_SensorReversePolarity, UseSensorReversePolarity ? "1" : "0");
                        xmlWriter.WriteElementString(NodeName_SensorOutputOff, UseSensorOutputOff ? "1" : "0");
                        if (UseSensorReversePolarity == false)
                            xmlWriter.WriteElementString(NodeName_SensorSwitchOffTime, SensorSwitchOffTime.ToString());
                    }
                    // The Lumi text fields are written as given, while GTIN and ID go out as
                    // decimal unsigned numbers.
                    if (DimmingEnabled && UseLumiDIM)
                    {
                        xmlWriter.WriteElementString(NodeName_UseLumiDIM, "1");
                        xmlWriter.WriteElementString(NodeName_Lumi_GTIN, Lumi_GTIN.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_ID, Lumi_ID.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Info, Lumi_Add_Info);
                        xmlWriter.WriteElementString(NodeName_Lumi_Color, Lumi_Color);
                        xmlWriter.WriteElementString(NodeName_Lumi_Type, Lumi_Light_Dist_Type.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Week, Lumi_Week.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Year, Lumi_Year.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Power, Lumi_Input_Power.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Level, Lumi_Min_Dim_Level.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Min_Vol, Lumi_Min_Voltage.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Max_Vol, Lumi_Max_Voltage.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Light_Output, Lumi_Nom_Light_Output.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Color_Index, Lumi_Color_Index.ToString());
                        xmlWriter.WriteElementString(NodeName_Lumi_Temp, Lumi_Color_Temprature.ToString());
                    }
                    // The DEXAL element is present only when UseDEXAL is set, and then it holds
                    // the text 1.
                    if (UseDEXAL)
                    {
                        xmlWriter.WriteElementString(NodeName_UseDEXAL, "1");
                    }
                    xmlWriter.WriteEndElement();
                }
                // The XML text is passed through Utility.EncryptString before writing, and
                // File.WriteAllText replaces any existing file at the path.
                File.WriteAllText(xmlFileName, Utility.EncryptString(stringBuilder.ToString()));

                // The barcode image is produced only when the save_barcode application setting is
                // on.
                if (Properties.Settings.Default.save_barcode)
                {
                    Barcode b = new Barcode();
                    TYPE bType = TYPE.CODE128B;

                    SaveTypes Save = SaveTypes.PNG;
                    // The name is taken after the last backslash (or slash). For example, C:\p\A1.xml gives
                    // A1.xml, and the barcode encodes A1.
                    string[] fileName_plus_extension = xmlFileName.Split('\\', '/');
                    string filename_plus_extension = fileName_plus_extension[fileName_plus_extension.Length - 1];
                    System.Console.WriteLine("filename_plus_extension: " + filename_plus_extension);
                    string b_string = Path.GetFileNameWithoutExtension(filename_plus_extension);
                    System.Console.WriteLine("barcode save name: " + b_string);
                    // Encodes the base file name as a Code 128 set B barcode, black on white, 500
                    // by 200, before the PNG path is built.
                    b.Encode(bType, b_string, Color.Black, Color.White, 500, 200);

                    // The PNG goes beside the XML file by swapping the file name part of the path.
                    // Example: C:\p\A1.xml becomes C:\p\A1.png.
                    string save_b_name = xmlFileName.Replace(filename_plus_extension, b_string + ".png");
                    System.Console.WriteLine(save_b_name);
                    b.SaveImage(save_b_name, Save);
                }
            }
            catch (Exception ex)
            {
                // An exception in the barcode step also lands here, after the XML file was already
                // written, so false does not mean the file on disk is unchanged.
                retVal = false;
                MessageBox.Show(StringRes.Msg_ProfileSaveError + "\n" + ex.Message, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (retVal)
            {
                // Setting FileFullName raises ModifiedStateChanged. Clearing Modified afterwards
                // raises it again only if the profile was marked modified.
                FileFullName = xmlFileName;
                Modified = false;
                return true;
            }
			else
            	return false;
        }

        /// <summary>
        /// Main "file read" method. Reads an xml file (plain or encrypted) and sets configuration parameters appropriately.
        /// The method also supports reading from text or from a profile stored in the cloud.
        /// </summary>
        /// <param name="xmlFileName">string of xml file fullname</param>
        /// <param name="cloud_search">true if xmlFileName is the ID of the profile to search in the cloud, load_from_text would be none</param>
        /// <param name="load_from_text">true if xmlFileName is given</param>
        /// <returns></returns>
        public bool LoadFromXMLFile(string xmlFileName, bool cloud_search = false, bool load_from_text = false)
        {
            //make sure file exists
            //check if id is correct
            if (!load_from_text && xmlFileName.StartsWith("<"))
                return false; //return if load_from_text is set to false while the text does not represent an xmlFile load
            
            // A path that does not exist is rejected only for plain file loads; cloud lookups and
            // text input skip this check.
            if (!File.Exists(xmlFileName) && !cloud_search && !load_from_text)
            {
                return false;
            }
            
            try
            {

                //load in content of file, convert character map to xml data
                string xmlText;
                RestCommunicator rc;
                // The source is a cloud lookup by ID when the string does not start with '<', then
                // inline text for load_from_text, and otherwise the file at the path. Example:
                // load_from_text true with a string not starting with '<', and cloud_search false,
                // falls through to File.ReadAllText.
                if (cloud_search && !xmlFileName.StartsWith("<")) //search for the profile in the cloud
                {
                    rc = new RestCommunicator();
                    xmlText = rc.get_profile(xmlFileName);
                    // An empty reply from the cloud lookup ends the load with false and leaves
                    // every field unchanged.
                    if (xmlText == "")
                        return false;
                }
                else if (load_from_text && xmlFileName.StartsWith("<"))
                {
                    xmlText = OTProgramTool.utils.GeneralUtils.text_to_xml(xmlFileName);
                }
                else
                    xmlText = File.ReadAllText(xmlFileName);
                // Text that does not start with '<' goes through Utility.EncryptString, the same
                // call SaveToXMLFile uses, before parsing. Text that starts with '<' is parsed as
                // plain XML.
                if (!xmlText.StartsWith("<"))
                    xmlText = Utility.EncryptString(xmlText);
                StringReader stringReader = new StringReader(xmlText);

                //construct open new xml reader
                using (var xmlReader = System.Xml.XmlReader.Create(stringReader))
                {
                    //make sure file format is what we're expected
                    if (!xmlReader.ReadToFollowing(NodeName_OTModel))
                        return false;

                    //make sure this driver OT_ID and profile OT_ID are the same
                    var strID = xmlReader[NodeName_ID];
                    // A missing or non-integer ID attribute returns false before any field
                    // changes.
                    if (strID == null)
                        return false;

                    int tempID;
                    if (!int.TryParse(strID, out tempID))
                        return false;

                    // OT_ID is set before the child elements are read, so a later failure still
                    // leaves the new ID in place. The loader compares it with no model;
                    // ValidateProfile does that.
                    OT_ID = tempID;
                    
                    //now read into C#
                    while (xmlReader.Read())
                    {
                        // Elements absent from the file keep this profile's current values, so
                        // loading over a seeded profile merges rather than replaces. Each
                        // ReadElementContentAs call consumes its element through the end tag, so
                        // the end tag the loop normally meets is the one closing OTMODEL.
                        switch (xmlReader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (xmlReader.Name)
                                {
                                    
                                    case NodeName_SetCurrent:
                                        // ReadElementContentAsInt throws on non-integer text. The
                                        // catch below turns that into a message box and false,
                                        // while fields read earlier keep their new values.
                                        SetCurrent = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SetCurrent2:
                                        SetCurrent2 = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SetVoltageCh1:
                                        SetVoltageCh1 = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SetVoltageCh2:
                                        SetVoltageCh2 = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_EnableDimming:
                                        var boolValEnableDimming = xmlReader.ReadElementContentAsInt();
                                        // Flags are stored as integers: 0 gives false and any
                                        // other integer gives true.
                                        DimmingEnabled = boolValEnableDimming == 0 ? false : true;
                                        break;

                                    case NodeName_DimmingMinLevel:
                                        DimmingMinLevel = xmlReader.ReadElementContentAsDouble();
                                        break;

                                    case NodeName_AbsMinCurrentMode:
                                        AbsMinCurrentMode = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_EnableLEDDerate:
                                        var boolValEnableLEDDerate = xmlReader.ReadElementContentAsInt();
                                        LEDDerateEnabled = boolValEnableLEDDerate == 0 ? false : true;
                                        break;

                                    case NodeName_LEDDerateStartR:
                                        LEDDerateStartR = xmlReader.ReadElementContentAsDouble();
                                        break;

                                    case NodeName_LEDDerateEndR:
                                        LEDDerateEndR = xmlReader.ReadElementContentAsDouble();
                                        break;

                                    case NodeName_LEDDerateMinLevel:
                                        LEDDerateMinLevel = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_EnableInternalNTCDerate:
                                        var boolValEnableInternalNTCDerate = xmlReader.ReadElementContentAsInt();
                                        InternalNTCDerateEnabled = boolValEnableInternalNTCDerate == 0 ? false : true;
                                        break;

                                    case NodeName_InternalNTCDerateStartT:
                                        InternalNTCDerateStartT = xmlReader.ReadElementContentAsDouble();
                                        break;

                                    case NodeName_InternalNTCDerateEndT:
                                        InternalNTCDerateEndT = xmlReader.ReadElementContentAsDouble();
                                        break;

                                    case NodeName_InternalNTCDerateMinLevel:
                                        InternalNTCDerateMinLevel = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_UseLEDSET:
                                        var boolValUseLEDSET = xmlReader.ReadElementContentAsInt();
                                        UseLEDSET = boolValUseLEDSET == 0 ? false : true;
                                        break;

                                    case NodeName_Use0_10VDimming:
                                        var boolVal10VDimming = xmlReader.ReadElementContentAsInt();
                                        Use0_10VDimming = boolVal10VDimming == 0 ? false : true;
                                        break;

                                    case NodeName_UseAstroDIM:
                                        var boolValAstroDim = xmlReader.ReadElementContentAsInt();
                                        UseAstroDIM = boolValAstroDim == 0 ? false : true;
                                        break;

                                    case NodeName_UseSensorDIM:
                                        var boolValSensorDim = xmlReader.ReadElementContentAsInt();
                                        UseSensorDIM = boolValSensorDim == 0 ? false : true;
                                        break;

                                    case NodeName_SensorOnDIMLevel:
                                        SensorOnDimLevel = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SensorOffDIMLevel:
                                        SensorOffDimLevel = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SensorActiveFadeTime:
                                        SensorActiveFadeTime = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SensorInactiveHoldTime:
                                        SensorInactiveHoldTime = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SensorInactiveFadeTime:
                                        SensorInactiveFadeTime = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SensorSwitchOffTime:
                                        SensorSwitchOffTime = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_SensorReversePolarity:
                                        var boolRevPolarity = xmlReader.ReadElementContentAsInt();
                                        UseSensorReversePolarity = boolRevPolarity == 0 ? false : true;
                                        break;

                                    case NodeName_SensorOutputOff:
                                        var boolSetOutputOff = xmlReader.ReadElementContentAsInt();
                                        UseSensorOutputOff = boolSetOutputOff == 0 ? false : true;
                                        break;

                                    case NodeName_DALItype:
                                        DALIdefaultType = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_DALIvalue:
                                        DALIdefaultValue = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_DALIdefaultPower:
                                        DALIdefaultPower = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_as_levnom:
                                        as_levnom = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev1:
                                        as_lev1 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev2:
                                        as_lev2 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev3:
                                        as_lev3 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev4:
                                        as_lev4 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMStart:
                                        as_DIMStart = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMDur1:
                                        as_DIMDur1 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMDur2:
                                        as_DIMDur2 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMDur3:
                                        as_DIMDur3 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_Location:
                                        as_Location = xmlReader.ReadElementContentAsString();
                                        break;

                                    case NodeName_VauxSelection:
                                        VauxSelection = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_VauxEnable:
                                        VauxEnable = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_ConstLumenEnabled:
                                        var boolValConstLumenEnabled = xmlReader.ReadElementContentAsInt();
                                        ConstLumenEnabled = boolValConstLumenEnabled == 0 ? false : true;
                                        break;

                                    case NodeName_ConstLumenkHours:
                                        var strValConstLumenkHours = xmlReader.ReadElementContentAsString();
                                        // The space-separated list is handed to
                                        // Utility.StringToIntArray together with the array passed
                                        // by ref.
                                        Utility.StringToIntArray(strValConstLumenkHours, ref ConstLumenkHours);
                                        break;

                                    case NodeName_ConstLumenPercent:
                                        var strValConstLumenPercent = xmlReader.ReadElementContentAsString();
                                        Utility.StringToIntArray(strValConstLumenPercent, ref ConstLumenPercent);
                                        break;

                                    case NodeName_EndOfLifeEnabled:
                                        var boolValEndOfLifeModeEnabled = xmlReader.ReadElementContentAsInt();
                                        EndOfLifeEnabled = boolValEndOfLifeModeEnabled == 0 ? false : true;
                                        break;

                                    case NodeName_EndOfLifekHours:
                                        EndOfLifekHours = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_UseOTP:
                                        var boolValUseOTP = xmlReader.ReadElementContentAsInt();
                                        UseOTP = boolValUseOTP == 0 ? false : true;
                                        break;

                                    case NodeName_SoftStart:
                                        HasSoftStart = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_DimToOff:
                                        HasDimToOff = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_EMCurrent:
                                        EMCurrent = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_EMOutputVoltage:
                                        EMOutputVoltage = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_CustomHexValue1:
                                        CustomHexValue1 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValue2:
                                        CustomHexValue2 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValue3:
                                        CustomHexValue3 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValueShortAddress:
                                        CustomHexValueShortAddress = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWmode:
                                        TWmode = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWmax_lumens:
                                        TWmaxLumens = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_TW_TcPhW:
                                        TW_TcPhW = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_TcPhC:
                                        TW_TcPhC = xmlReader.ReadElementContentAsInt();
                                        break;
                                    
                                    case NodeName_TWnum_boards:
                                        TWnumBoards = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWSelectedBoardNaed:
                                        TWSelectedBoardNaed = xmlReader.ReadElementContentAsInt();
                                        break;
                                    
                                    case NodeName_Power_Cycle_Mode:
                                        PowerCycleMode = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_CLEmode:
                                        CLEmode = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_VoltWW_CLE:
                                        TW_VoltWW_CLE = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_VoltCW_CLE:
                                        TW_VoltCW_CLE = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_EnCLE_Curr5:
                                        EnCLE_Curr5 = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EnCLE_Curr6:
                                        EnCLE_Curr6 = xmlReader.ReadElementContentAsInt();
                                        break;

                                    case NodeName_TW_CCT_CLE:
                                        var strTW_CCT_CLE = xmlReader.ReadElementContentAsString();
                                        Utility.StringToIntArray(strTW_CCT_CLE, ref TW_CCT_CLE);
                                        break;
                                    case NodeName_TW_CurrentWW_CLE:
                                        var strTW_CurrentWW_CLE = xmlReader.ReadElementContentAsString();
                                        Utility.StringToIntArray(strTW_CurrentWW_CLE, ref TW_CurrentWW_CLE);
                                        break;
                                    case NodeName_TW_CurrentCW_CLE:
                                        var strTW_CurrentCW_CLE = xmlReader.ReadElementContentAsString();
                                        Utility.StringToIntArray(strTW_CurrentCW_CLE, ref TW_CurrentCW_CLE);
                                        break;
                                    case NodeName_PrintCustomField:
                                        PrintCustomField = xmlReader.ReadElementContentAsString();
                                        break;
                                    case NodeName_UseDEXAL:
                                        // Read as an XML boolean, which accepts true, false, 1 and
                                        // 0; any other text throws and ends the load.
                                        EnableDEXAL = xmlReader.ReadElementContentAsBoolean();
                                        break;
                                    case NodeName_UseLumiDIM:
                                        var boolValUseLumiDIM = xmlReader.ReadElementContentAsInt();
                                        UseLumiDIM = boolValUseLumiDIM == 0 ? false : true;
                                        break;
                                    case NodeName_Lumi_GTIN:
                                        // UInt64.Parse throws on empty, negative or overflowing
                                        // text, which ends the load through the catch.
                                        Lumi_GTIN = UInt64.Parse(xmlReader.ReadElementContentAsString());
                                        break;
                                    case NodeName_Lumi_ID:
                                        Lumi_ID = UInt64.Parse(xmlReader.ReadElementContentAsString());
                                        break;
                                    case NodeName_Lumi_Info:
                                        Lumi_Add_Info = xmlReader.ReadElementContentAsString();
                                        break;
                                    case NodeName_Lumi_Color:
                                        Lumi_Color = xmlReader.ReadElementContentAsString();
                                        break;
                                    case NodeName_Lumi_Type:
                                        Lumi_Light_Dist_Type = Byte.Parse(xmlReader.ReadElementContentAsString());
                                        break;
                                    case NodeName_Lumi_Week:
                                        Lumi_Week = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Year:
                                        Lumi_Year = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Power:
                                        Lumi_Input_Power = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Level:
                                        Lumi_Min_Dim_Level = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Min_Vol:
                                        Lumi_Min_Voltage = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Max_Vol:
                                        Lumi_Max_Voltage = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Light_Output:
                                        Lumi_Nom_Light_Output = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Color_Index:
                                        Lumi_Color_Index = xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Temp:
                                        Lumi_Color_Temprature =  xmlReader.ReadElementContentAsInt();
                                        break;
                                    case NodeName_FirmMinorVersion:
                                        FirmMinorVersion = xmlReader.ReadElementContentAsInt();
                                        break;
                                    default:
                                        // Skipping an unknown element by reading its text lets
                                        // files that carry other fields still load.
                                        xmlReader.ReadElementContentAsString(); //to avoid expections
                                        break;
                                }
                                break;

                            // The first end tag reached ends the load: true when it closes
                            // OTMODEL, false for any other element.
                            case System.Xml.XmlNodeType.EndElement:
                                //if we're at the end of our parent element
                                //...then we know we're done...
                                return (xmlReader.Name == NodeName_OTModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from XML parsing, number conversion or the cloud lookup,
                // is shown with its message and returns false. Fields assigned before it keep
                // their new values.
                MessageBox.Show(ex.Message, StringRes.String_ProgramName);
                return false;
            }
            // Reached only if the reader runs out of nodes without returning from the EndElement
            // case; the load still counts as a success.
            Console.WriteLine("end of reading from file: soft:{0} dim{1}", HasSoftStart, HasDimToOff);
            return true;
        }
        #endregion

        #region private members
        /// <summary>
        /// Backing field for Modified; the setter keeps it false while FileName is null.
        /// </summary>
        private bool _Modified;
        #endregion

        /// <summary>
        /// Evaluates a cubic in fixed-point integer arithmetic to turn a CCT into a channel
        /// current. It converts tc to 1,000,000 / tc, scales that by 2^22, subtracts mean scaled by
        /// 2^16 and divides by std. It then applies Horner's scheme with k3..k0, shifting each
        /// product right by 16. The result is read as a value with 14 fractional bits, times 1000,
        /// and rounded; results below 4 become 0.
        /// </summary>
        private int CLEcurrent(int tc, int mean, int std, short k0, short k1, short k2, short k3)
        {
            // Example: tc 2700 gives 1,000,000 / 2700 = 370.37, rounded to 370. A tc of 0 yields
            // infinity, and casting that to int gives an unspecified value.
            int t1 = (int)Math.Round(1000000 / (double)tc);

            // Example continued: 370 << 22 = 1,551,892,480, which still fits in an int. A rounded
            // value of 512 or more, meaning tc of about 1955 or less, exceeds the int range and
            // wraps under C#'s default unchecked arithmetic.
            t1 = (t1 << 22) - (mean << 16);
            // Integer division truncates toward zero, and a std of 0 throws DivideByZeroException.
            t1 = t1 / std;

            // Each step multiplies by t1 and shifts right by 16, keeping the running value on the
            // t1 scale. A right shift of a negative int is arithmetic, so it rounds toward
            // negative infinity, and the int products wrap if they exceed the int range.
            int t2 = (k3 * t1 >> 16) + k2;
            t2 = (t2 * t1 >> 16) + k1;
            t2 = (t2 * t1 >> 16) + k0;

            // t2 * 1000 is computed as an int before the division by 2^14 = 16384. Example: t2 =
            // 8192 gives 8,192,000 / 16384 = 500.
            double r = t2 * 1000 / Math.Pow(2.0, 14.0);

            t2 = (int)Math.Round(r);
            // Results that round to 0..3 become 0. For example, t2 = 57 gives 3.48, which rounds
            // to 3 and is zeroed, while t2 = 58 gives 3.54, which rounds to 4 and is kept.
            // Negative results are zeroed as well.
            if (t2 < 4)
                t2 = 0;

            return t2;
        }
    }
}
