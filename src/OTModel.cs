/*
 * Describes one programmable driver model as a flat set of public settings: feature flags, value
 * ranges, defaults and integer memory addresses, where -1 marks an address or value that has not
 * been set. HasInvalidInfo checks that the flags agree with the fields they depend on and returns
 * true at the first problem it finds. Along the way it clamps DefaultSetCurrent and EMCurrent into
 * their ranges and recomputes HasDimming from the separate dimming flags. CreateClone makes a copy
 * whose four numeric arrays are independent of the original, while other reference fields stay
 * shared. ProfileCompatibility groups the data held in ProfileUpgrade.
 */
using System.Collections.Generic;

namespace OTProgramTool {
    public class OTModel {
        public string Name;
        /// <summary>
        /// The default -1 fails validation until it is set, because HasInvalidInfo accepts only 0
        /// to 65535, the range of an unsigned 16-bit value.
        /// </summary>
        public int IDValue = -1;
        public string NAED = "";

        /// <summary>
        /// Address fields start at -1. HasInvalidInfo treats a negative value as a missing address,
        /// but only for the addresses it checks, and this group is not among them.
        /// </summary>
        public int FirmwareVersionAddress = -1;
        public int FirmwareVersionAddress2 = -1;
        public int FirmwareVersionAddress3 = -1;

        public int FirmwareVersion = -1;
        public int FirmMinorVersion;
        /// <summary>
        /// It must be non-null and have at least one entry, or the model is invalid. CreateClone
        /// gives the copy its own array.
        /// </summary>
        public int[] SupportedFirmwareVersions;
        public string DriverFirmwareVersion = "";
        public bool Visible = true;
        /// <summary>
        /// A null value is the first thing HasInvalidInfo rejects. CreateClone does not copy the
        /// array, so a clone shares it with the original.
        /// </summary>
        public string[] Families;
        /// <summary>
        /// The default is an empty list, ReplacedByID -1 and an empty NAED string. Because this is
        /// a struct, MemberwiseClone copies its fields, but the list inside is still the same
        /// object in both models.
        /// </summary>
        public ProfileCompatibility ProfileUpgrade = new ProfileCompatibility(new List<int>(), -1, "");

        /// <summary>
        /// Validation needs 0 &lt;= CurrentMin &lt;= CurrentMax, with CurrentAddress set. The
        /// defaults of -1 fail until both ends are set.
        /// </summary>
        public int CurrentMin = -1;
        public int CurrentMax = -1;
        /// <summary>
        /// It must stay above zero. A value of 0 or less makes HasInvalidInfo return true.
        /// </summary>
        public int CurrentStep = 50;
        public int CurrentAddress = -1;
        public int CurrentAddress2 = -1;

        public int AbsMinCurrent = -1;
        public int AbsMinCurrentTrue1 = -1;
        public int AbsMinCurrentAddress = -1;

        public int AbsMinCurrent_UserDimLevelAddress = -1;

        public int VoltageMin = -1;
        public int VoltageMax = -1;
        public int TotalPow = -1;
        public int CctMin = -1;
        public int CctMax = -1;

        public int CustomLECurrentMax = -1;
        public int CustomLECurrentMin = -1;
        /// <summary>
        /// The PWM minimum-dimming check only runs when this value is above CurrentMin. With the
        /// default of -1 it is skipped.
        /// </summary>
        public int CurrentUnderPWM = -1;
        public int MinDimmingUnderPWM = -1;

        /// <summary>
        /// HasInvalidInfo overwrites this field. With CurrentMin 350, CurrentMax 700 and the
        /// default -1, the call sets it to 350, and 900 would become 700.
        /// </summary>
        public int DefaultSetCurrent = -1;

        
        /// <summary>
        /// Any value set here is replaced during validation by the OR of Has0_10VDimming,
        /// HasAstroDIM, HasDALI, HasSensorDIM and HasLumiDIM.
        /// </summary>
        public bool HasDimming = false;
        public int DimmingModeAddress = -1;
        public int MinDimmingLevelAddress = 1;
        /// <summary>
        /// With 0-10V dimming these must satisfy 0 &lt;= MinDimmingLimit &lt;= MinDimmingLevel
        /// &lt;= 100.
        /// </summary>
        public int MinDimmingLevel = 1;
        public int MinDimmingLimit = 1;
        public int MinDimmingPercentAddress = -1;
        /// <summary>
        /// The two curve arrays are paired point by point. With 0-10V dimming both must exist, have
        /// the same length and hold at least two points.
        /// </summary>
        public double[] Dimming0_10VCurveX;
        public double[] Dimming0_10VCurveY;
        public bool CanDisableAllDimming = true;

        public bool Has0_10VDimming = false;
        /// <summary>
        /// Only 4095.0, 4096.0 and 32768.0 pass validation. Any other value, even one close to
        /// these, makes the model invalid.
        /// </summary>
        public double Dim_0_10V_100PER_Factor = 4095.0;

        public bool HasAstroDIM = false;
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

        public bool HasSensorDIM = false;
        public bool UseSensorDIMReversePolarity = false;
        public bool UseSensorDIMOutputOff = false;

        public bool HasLumiDIM = false;

        public bool HasDALI = false;
        public int DaliDimmingValueAddress = -1;
        public int DaliDimmingTypeAddress = -1;
        public int DALIdefaultValue = 0;
        public int DALIdefaultType = -1;
        public int DALIModFlagAddress = -1;
        public int DALIdefaultPower = -1;

        public bool HasDEXAL = false;

        public bool HasNTCDerating = false;
        public int AsLevnomAddress = -1;
        public int AsLev1Address = -1;
        public int AsLev2Address = -1;
        public int AsLev3Address = -1;
        public int AsLev4Address = -1;
        public int AsDIMStartAddress = -1;
        public int AsDIMDur1Address = -1;
        public int AsDIMDur2Address = -1;
        public int AsDIMDur3Address = -1;
        public int NTCDerateEnableAddress = -1;
        public int NTCDerateStartAddress = -1;
        public int NTCDerateEndAddress = -1;
        public int NTCDerateMinLevelAddress = -1;
        public bool NTCDerate_ShowWarning = false;

        public bool HasInternalNTCDerating = false;
        public int InternalNTCDerateEnableAddress = -1;
        public int InternalNTCDerateStartAddress = -1;
        public int InternalNTCDerateEndAddress = -1;
        public int InternalNTCDerateMinLevelAddress = -1;
        public int InternalNTCDerateMinLevel = 40;
        public double InternalNTCDerateStartT = 60;
        public double InternalNTCDerateEndT = 80;
        public double InternalNTCDerateMinT = 55;
        public double InternalNTCDerateMaxT = 100;

        public int InternalNTCTopMinOutputLevel = 10;
        public int InternalNTCTopMaxOutputLevel = 75;

        /// <summary>
        /// With NTC derating the resistances must be ordered MinR &lt;= EndR &lt; StartR &lt;=
        /// MaxR, with MinR &gt;= 0 and PullupR &gt; 0. Both StartR and EndR default to -1, so
        /// StartR &lt;= EndR rejects them until they are set. For example, MinR 0, EndR 2, StartR 5
        /// and MaxR 100 pass.
        /// </summary>
        public int NTCDerateMinLevel = 10;
        public double NTCDerateMinR = 0;
        public double NTCDerateStartR = -1;
        public double NTCDerateEndR = -1;
        public double NTCDerateMaxR = 100;
        public double NTCDeratePullupR = 10;
        public int NTCDefaultState = 1;
        /// <summary>
        /// Only the values 0 to 3 are accepted.
        /// </summary>
        public int NTCDeratingBehavior = 0;
        public bool HasShortDeratingRange = false;
        public int NTCTopMinOutputLevel = 99;

        /// <summary>
        /// This flag selects which checks HasInvalidInfo runs. When set, each enabled feature must
        /// have a non-negative bit index. When cleared, dimming and NTC derating need their own
        /// addresses instead.
        /// </summary>
        public bool UseEnableByte1 = false;
        public bool UseEnableByte2 = false;
        public int EnableByte1Address = -1;
        public int EnableByte1Default = 0;
        public int EnableByte2Default = 0;
        public int EnableBit0_10VDimming = 0;
        public int EnableBitFixedOutput = 1;
        public int EnableBitSoftStart = -1;
        public int EnableBitDimToOff = -1;
        public int EnableBitEM = -1;
        public int EnableBitNTCDerate = 2;
        public int EnableBitConstLumen = 4;
        public int EnableBitInternalNTCDerate = 13;
        public int EnableBitVaux = -1;
        public int EnableBitLumi = -1;
        public int EnableBitLEDSET = 3;
        public int EnableBitAstroDIM = -1;
        public int EnableBitSensorDIM = 13;
        public int EnableSensorDIMByte1Address = -1;
        public int SensorDIMOptionBit_ReversePolarity = -1;
        public int SensorDIMOptionBit_OutputOff = -1;
        public int EnableBitEndOfLife = 7;
        public int EnableBitOTP = 5;
        public int EnableBitDALIPower = -1;
        public int EnableBitDALIMode = -1;
        public int EnableBitTW = -1;
        public int EnableBitCLE = -1;

        public bool HasVaux = false;
        public int VauxVoltageAddress = -1;
        public int VauxEnable = -1;
        /// <summary>
        /// It must be non-empty when HasVaux is set. VauxDefaultSelection is used as an index into
        /// this array.
        /// </summary>
        public int[] VauxVoltages;
        public int VauxDefaultSelection = 0;
        // 0 = Vaux options under 'Dimming', 1 = Vaux independant option, 2 = Vaux option after push buttons
        public int VauxBehavior = 0;

        public bool HasConstLumen = false;
        public int ConstLumenTableAddress = -1;
        /// <summary>
        /// It must be above zero when HasConstLumen is set.
        /// </summary>
        public int ConstLumenWordSize = 2;
        public bool HasRunTime = false;
        /// <summary>
        /// Only this address is required when HasRunTime is set. The kHr, minute and hour addresses
        /// are not checked.
        /// </summary>
        public int RunTimeAddress = -1;
        public int RunTimeAddressKhr = -1;
        public int RunTimeAddressMin = -1;
        public int RunTimeAddressHr = -1;
        public int[] ConstLumenDefaultkHours;
        public int[] ConstLumenDefaultPercent;

        public bool HasEndOfLifeIndicator = false;
        public int EndOfLifekHoursAddress = -1;
        public int EndOfLifeDimAddress = -1;
        public int EndOfLifeDimValue = -1;

        public bool HasLEDSET = false;

        public int DateCodeAddress = -1;
        public bool HasEMmode = false;
        public bool EM_Has3YearWarranty = false;

        public int HasDimToOff = -1;
        public int HasSoftStart = -1;

        public int TempAddressLog1 = -1;
        public int TempAddressLog2 = -1;
        public int TempAddressLog3 = -1;

        public bool HasDriverThermalProtection = false;
        public int DriverThermalProtectionDefaultState = 0;
        public int OTPcounterAddress = -1;

        /// <summary>
        /// In EM mode, EMCurrent is clamped into EMCurrentMin to EMCurrentMax before those limits
        /// are themselves checked. EMOutputVoltageAddress must be at least 1, so 0 is rejected
        /// here, unlike the addresses that only reject negative values.
        /// </summary>
        public int EMCurrentAddress = -1;
        public int EMCurrent = -1;
        public int EMOutputVoltageAddress = -1;
        public int EMOutputVoltage = -1;
        public int EMCurrentMin = -1;
        public int EMCurrentMax = -1;
        public double EM_3YearWarrantyMaxPwr = -1;
        public double EM_5YearWarrantyMaxPwr = -1;
        
        public int SaveAddress = -1;
        public bool HasCustomHexFields = false;
        public int CustomHexField1Address = -1;
        public int CustomHexField2Address = -1;
        public int CustomHexField3Address = -1;
        public int CustomHexFieldShortAddressAddress = -1;

        public int CustomHexValue1 = 0;
        public int CustomHexValue2 = 0;
        public int CustomHexValue3 = 0;
        /// <summary>
        /// HasInvalidInfo accepts only 0 to 63.
        /// </summary>
        public int CustomHexValueShortAddress = 0;

        public int PowerCycleModeAddress = -1; 

        public int OT_Programmer_FlagAddress = -1;
        public int OT_Programmer_CounterAddress = -1;

        public int TW_K0_WW_CLEAddress = -1;
        public int TW_K1_WW_CLEAddress = -1;
        public int TW_K2_WW_CLEAddress = -1;
        public int TW_K3_WW_CLEAddress = -1;

        public int TW_K0_CW_CLEAddress = -1;
        public int TW_K1_CW_CLEAddress = -1;
        public int TW_K2_CW_CLEAddress = -1;
        public int TW_K3_CW_CLEAddress = -1;

        public int TW_Mean_CLEAddress = -1;
        public int TW_Std_CLEAddress = -1;

        public int TW_TcPhWAddress = -1;
        public int TW_TcPhCAddress = -1;

        public int TW_CxwwAddress = -1;
        public int TW_CywwAddress = -1;
        public int TW_LFwwAddress = -1;
        public int TW_I2_wwAddress = -1;
        public int TW_I1_wwAddress = -1;

        public int TW_CxcwAddress = -1;
        public int TW_CycwAddress = -1;
        public int TW_LFcwAddress = -1;
        public int TW_I2_cwAddress = -1;
        public int TW_I1_cwAddress = -1;

        public int TW_LgAddress = -1;

        public int TW_NumberStrAddress = -1;

        public int TW_AbsMinCurrentAddress = -1;
        public int TW_MaxLumenAddress = -1;

        public int LE_NeadAddress = -1;
        public int TW_CLE_Tc0Address = -1;
        public int TW_CLE_Tc1Address = -1;
        public int TW_CLE_Tc2Address = -1;
        public int TW_CLE_Tc3Address = -1;
        public int TW_CLE_Tc4Address = -1;
        public int TW_CLE_Tc5Address = -1;

        public int SensorDIMOptionAddress = -1;
        public int SensorOnDIMLevelAddress = -1;
        public int SensorOffDIMLevelAddress = -1;
        public int SensorActiveFadeTimeAddress = -1;
        public int SensorInactiveFadeTimeAddress = -1;
        public int SensorInactiveHoldTimeAddress = -1;
        public int SensorSwitchOffTimeAddress = -1;

        public int LumiGTINAddress = -1;
        public int LumiIDAddress = -1;
        public int LumiAdditionalInfoAddress = -1;
        public int LumiColorAddress = -1;
        public int LumiLightDistTypeAddress = -1;
        public int LumiYearAddress = -1;
        public int LumiWeekAddress = -1;
        public int LumiInputPowerAddress = -1;
        public int LumiMinDimLevelAddress = -1;
        public int LumiMinVoltageAddress = -1;
        public int LumiMaxVoltageAddress = -1;
        public int LumiLightOutputAddress = -1;
        public int LumiColorIndexAddress = -1;
        public int LumiColorTempratureAddress = -1;
        public int LumiContentFormatIDAddress = -1;
        public int LumiFirwareMinorAddress = -1;

        public string PicFile;
        public string OrderCode = "{0}";

        public OTModel() {
        }
        /// <summary>
        /// MemberwiseClone copies every field but leaves array references pointing at the same
        /// objects. Each non-null numeric array is therefore cloned again so that changing an
        /// element in the copy leaves the original alone. Families, the constant-lumen default
        /// arrays and the list in ProfileUpgrade are not cloned again.
        /// </summary>
        public OTModel CreateClone() {
            OTModel clone = (OTModel)MemberwiseClone();
            if (SupportedFirmwareVersions != null) {
                clone.SupportedFirmwareVersions = (int[])SupportedFirmwareVersions.Clone();
            }
            if (Dimming0_10VCurveX != null) {
                clone.Dimming0_10VCurveX = (double[])Dimming0_10VCurveX.Clone();
            }
            if (Dimming0_10VCurveY != null) {
                clone.Dimming0_10VCurveY = (double[])Dimming0_10VCurveY.Clone();
            }
            if (VauxVoltages != null) {
                clone.VauxVoltages = (int[])VauxVoltages.Clone();
            }
            return clone;
        }

        /// <summary>
        /// Returns true if the model has invalid info
        /// </summary>
        public bool HasInvalidInfo() {
            // The checks run in a fixed order and the first failure returns true. The two early
            // returns here happen before any clamping, so on those inputs DefaultSetCurrent,
            // HasDimming and EMCurrent are left unchanged.
            if (Families == null) {
                return true;
            }
            if (CustomHexValueShortAddress > 63 || CustomHexValueShortAddress < 0) {
                return true;
            }
            // The current is clamped before the range itself is checked. If CurrentMin is still
            // -1, a default of -1 is left as it is and the range check below rejects the model.
            if (DefaultSetCurrent < CurrentMin) {
                DefaultSetCurrent = CurrentMin;
            } else if (DefaultSetCurrent > CurrentMax) {
                DefaultSetCurrent = CurrentMax;
            }

            // HasDimming must be recomputed before the check without an enable byte, which reads
            // it to decide whether DimmingModeAddress is required.
            HasDimming = Has0_10VDimming || HasAstroDIM || HasDALI || HasSensorDIM || HasLumiDIM;
            if (Name == null
                    || CurrentMin < 0 || CurrentMax < CurrentMin || CurrentStep <= 0
                    || IDValue < 0 || IDValue > 65535 || CurrentAddress < 0) {
                return true;
            }

            if (SupportedFirmwareVersions == null || SupportedFirmwareVersions.Length == 0) {
                return true;
            }

            //Enable byte 1 carries many options, so check which options are present and whether their bits are available
            if (UseEnableByte1) {
                // The defaults for both enable bytes must fit in one byte, 0 to 255.
                if (EnableByte1Address < 0) {
                    return true;
                }
                if (EnableByte1Default > 255 || EnableByte1Default < 0) {
                    return true;
                }
                if (EnableByte2Default > 255 || EnableByte2Default < 0) {
                    return true;
                }

                if (Has0_10VDimming && EnableBit0_10VDimming < 0) {
                    return true;
                }
                if (HasAstroDIM && EnableBitAstroDIM < 0) {
                    return true;
                }
                if (HasSensorDIM && EnableBitSensorDIM < 0) {
                    return true;
                }
                // DALI power counts as in use when DALIdefaultPower has been raised above its
                // default of -1, not through a Has flag.
                if (DALIdefaultPower > -1 && EnableBitDALIPower < 0) {
                    return true;
                }
                if (HasDriverThermalProtection && EnableBitOTP < 0) {
                    return true;
                }
                if (HasConstLumen && EnableBitConstLumen < 0) {
                    return true;
                }
                if (HasEndOfLifeIndicator && EnableBitEndOfLife < 0) {
                    return true;
                }
                if (HasNTCDerating && EnableBitNTCDerate < 0) {
                    return true;
                }
                if (HasLEDSET && EnableBitLEDSET < 0) {
                    return true;
                }

            } else {//without the enable byte
                if (HasDimming && DimmingModeAddress < 0) {
                    return true;
                }
                if (HasNTCDerating && NTCDerateEnableAddress < 0) {
                    return true;
                }
            }

            if (CurrentUnderPWM > CurrentMin) {
                // The PWM minimum dimming level must lie in MinDimmingLimit to 100. For example,
                // with MinDimmingLimit 1, a value of 0 or 101 fails.
                if (MinDimmingUnderPWM < MinDimmingLimit || MinDimmingUnderPWM > 100) {
                    return true;
                }
            }

            //Dimming:
            if (Has0_10VDimming) {
                if (
                    MinDimmingLimit < 0
                    || MinDimmingLevel > 100
                    || MinDimmingLevel < MinDimmingLimit
                ) {
                    return true;
                }
                // The conditions run in order, so Length is only read once both arrays are known
                // to be non-null.
                if (Dimming0_10VCurveX == null || Dimming0_10VCurveY == null) {
                    return true;
                } else if (Dimming0_10VCurveX.Length != Dimming0_10VCurveY.Length) {
                    return true;
                } else if (Dimming0_10VCurveX.Length < 2) {
                    return true;
                }
            }

            //NTC Derating
            if (HasNTCDerating) {
                if (
                    NTCDerateStartAddress < 0 || NTCDerateEndAddress < 0 ||
                    NTCDerateMinLevelAddress < 0 || NTCDerateMinR < 0 ||
                    NTCDerateMaxR <= NTCDerateMinR ||
                    NTCDerateEndR < NTCDerateMinR ||
                    NTCDerateStartR <= NTCDerateEndR ||
                    NTCDerateStartR > NTCDerateMaxR || 
                    NTCDeratePullupR <= 0 ||
                    NTCDerateMinLevel < 0 ||
                    NTCDerateMinLevel > 100
                ) {
                    return true;
                }
            }

            //Internal NTC derate
            if (HasInternalNTCDerating) {
                // The temperatures need MinT <= EndT, StartT < EndT and MaxT > MinT. StartT is not
                // compared with MinT. The defaults 55, 60, 80 and 100 pass.
                if (
                    InternalNTCDerateMaxT <= InternalNTCDerateMinT ||
                    InternalNTCDerateEndT < InternalNTCDerateMinT ||
                    InternalNTCDerateStartT >= InternalNTCDerateEndT ||
                    InternalNTCDerateMinLevel < 0 ||
                    InternalNTCDerateMinLevel > 100
                ) {
                    return true;
                }
            }

            //Const Lumen
            if (HasConstLumen) {
                if(ConstLumenTableAddress < 0 || ConstLumenWordSize <= 0) {
                    return true;
                }
            }

            //EOL:
            if (HasEndOfLifeIndicator) {
                if (EndOfLifekHoursAddress < 0) {
                    return true;
                }
            }

            //Vaux
            if (HasVaux) {
                if (VauxVoltages == null || VauxVoltages.Length <= 0) {
                    return true;
                } else if(VauxBehavior == 0 || VauxBehavior == 1) {//Vaux options under 'Dimming header' or indepenedant set of options
                    // For behavior 0 or 1 the default must be a valid index. With voltages {12,
                    // 24}, a selection of 2 fails because 2 >= 2. A negative selection is not
                    // caught here.
                    if (VauxDefaultSelection >= VauxVoltages.Length || VauxVoltageAddress < 0) {
                        return true;
                    }
                } else if (VauxBehavior == 2) {//Vaux option after push buttons
                    // Behavior 2 needs exactly one voltage and a selection of 0 or less. Any other
                    // behavior value is rejected.
                    if (VauxDefaultSelection > 0 || VauxVoltages.Length != 1) {
                        return true;
                    }
                } else {
                    return true;
                }
            }

            //Runtime monitor:
            if (HasRunTime && RunTimeAddress < 0) {
                return true;
            }

            // Every model must have a date code address, whatever features it has.
            if (DateCodeAddress < 0) {
                return true;
            }

            if (
                Dim_0_10V_100PER_Factor != 4095.0
                && Dim_0_10V_100PER_Factor != 4096.0
                && Dim_0_10V_100PER_Factor != 32768.0//15 bit resolution
            ) {
                return true;
            }

            if (
                NTCDeratingBehavior != 0
                && NTCDeratingBehavior != 1
                && NTCDeratingBehavior != 2
                && NTCDeratingBehavior != 3
            ) {
                return true;
            }

            if (HasEMmode) {
                if (EMCurrent < EMCurrentMin) {
                    EMCurrent = EMCurrentMin;
                } else if (EMCurrent > EMCurrentMax) {
                    EMCurrent = EMCurrentMax;
                }

                // && binds tighter than ||, so the 3-year power limit is required only when
                // EM_Has3YearWarranty is set, while the 5-year limit is always required in EM
                // mode.
                if(
                    EM_3YearWarrantyMaxPwr < 0 && EM_Has3YearWarranty
                    || EM_5YearWarrantyMaxPwr < 0
                ) {
                    return true;
                }
                if (EMCurrentAddress < 0 || EMCurrentMin < 0 || EMCurrentMax < EMCurrentMin) {
                    return true;
                }
                if (EMOutputVoltageAddress < 1 || EMOutputVoltage < 0) {
                    return true;
                }
            }

            // False is returned only after every enabled feature has passed its checks.
            return false;
        }

        /// <summary>
        /// Holds the data kept in OTModel.ProfileUpgrade: a list of compatible IDs, a replacement
        /// ID and a string of compatible NAEDs.
        /// </summary>
        public struct ProfileCompatibility {

            public List<int> CompatibleIDList;
            public int ReplacedByID;
            public string CompatibleNAEDs;

            public ProfileCompatibility(List<int> CompatibleIDList, int ReplacedByID, string CompatibleNAEDs) {
                this.CompatibleIDList = CompatibleIDList;
                this.ReplacedByID = ReplacedByID;
                this.CompatibleNAEDs = CompatibleNAEDs;
            }
        }
    }
}
