/*
 * Programs a connected driver from the loaded profile by writing a long series of bytes and words
 * through comPort. It also records what was programmed in the shared programming_options
 * dictionary for logging and CSV export. ProgramOTFromProfile reads device capabilities and memory
 * addresses from OTSelected, and user choices from Profile and several form controls. It then
 * writes tunable-white data, the counter, enable bitfields, currents, dimming, derating, auxiliary
 * output, end-of-life, constant-lumen, DALI, astro, sensor and luminaire data, custom hex fields
 * and finally the save flag. Any failed read or write, and several capability mismatches, make it
 * return false at once and leave the remaining steps unwritten. otData receives comPort.memory_map
 * and programming_options once before any hardware write, and again after otData.clear only when
 * every step has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using OTProgramTool.utils;
using System.Dynamic;
using System.Globalization;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Program Software
        /// </summary>
        private bool ProgramOTFromProfile()
        {
            DateTime beginTime = DateTime.Now;
            // Clearing comPort.memory_map here means the first otData handoff below is taken from
            // an empty map rather than one left over from an earlier run.
            comPort.memory_map.Clear();

            Logger logger = new Logger();

            // get date code
            // Moved to top to allow pulling serial number into programming_options
            // but still writing to hardware after other operations
            string serial_number = DataCode.GetDateCode(this, OTSelected.DateCodeAddress);

            // Initializing programming_options dictionary
            programming_options.Clear();

            // Output of programming options (into a log)
            programming_options.Add("Serial Number", serial_number);
            // Add throws ArgumentException on a duplicate key, so the Clear above is what lets the
            // same keys be added again on each run. Later steps change entries only through the
            // indexer. A key that is never added here, such as "SensorDim" or "Enable Lumi",
            // therefore appears only when its feature is actually programmed.
            programming_options.Add("NAED", labelNAED.Text);
            // The model combo box must have a selection; calling ToString on a null SelectedItem
            // throws NullReferenceException before anything is written to the device.
            programming_options.Add("Device Name", cbboxOTModels.SelectedItem.ToString());
            programming_options.Add("Profile Name", "");

            // A null file name is logged as "empty". Otherwise every occurrence of ".otprofile" is
            // removed, so "Street.otprofile" is logged as "Street", and a name without that text
            // is kept unchanged.
            if (Profile.FileName == null)
            {
                programming_options["Profile Name"] = "empty";
            }
            else if (Profile.FileName.Contains(".otprofile"))
            {
                programming_options["Profile Name"] = Profile.FileName.Replace(".otprofile", "");
            }
            else
            {
                programming_options["Profile Name"] = Profile.FileName;
            }

            // These entries are defaults. The programming steps below overwrite only the entries
            // for features they actually write, so a value left at "N/A" or "No" in the log means
            // that step was skipped or is not supported by the device.
            programming_options.Add("Output Current", "N/A");
            programming_options.Add("Dimming Enabled", "No");
            programming_options.Add("Dimming Min Level", "N/A");
            programming_options.Add("Auxilary Output (V)", "N/A");
            programming_options.Add("Thermal Protection", "No");
            programming_options.Add("Derating Start (Kohm)", "N/A");
            programming_options.Add("Derating End (Kohm)", "N/A");
            programming_options.Add("Derating Level", "N/A");
            programming_options.Add("Constant Lumen", "No");
            programming_options.Add("End of Life", "No");
            programming_options.Add("End of Life khours", "N/A");
            programming_options.Add("AstroDim", "No");
            programming_options.Add("ADim Level1", "N/A");
            programming_options.Add("ADim Level2", "N/A");
            programming_options.Add("ADim Level3", "N/A");
            programming_options.Add("ADim Level4", "N/A");
            programming_options.Add("ADim Duration1", "N/A");
            programming_options.Add("ADim Duration2", "N/A");
            programming_options.Add("ADim Duration3", "N/A");
            programming_options.Add("ADim On Level", "N/A");
            programming_options.Add("ADim Start time", "N/A");
            programming_options.Add("Dimming Mode", "N/A");

            // A HasDimToOff or HasSoftStart value above -1 gives a default of "No", which the
            // enable-byte steps change to "Yes" when they set the matching bit; a value of -1
            // leaves "N/A".
            if (OTSelected.HasDimToOff > -1)
                programming_options.Add("DimToOff", "No");
            else
                programming_options.Add("DimToOff", "N/A");

            if (OTSelected.HasSoftStart > -1)
                programming_options.Add("SoftStart", "No");
            else
                programming_options.Add("SoftStart", "N/A");

            programming_options.Add("DEXAL Enabled", "No");
            programming_options.Add("Enable VAux", "N/A");

            // Only an explicit VauxEnable of 0 on a Vaux-capable device turns the default into
            // "No". The enable-byte code later sets "Yes" when VauxEnable is 1, and any other
            // value leaves "N/A".
            if (OTSelected.HasVaux && Profile.VauxEnable == 0)
            {
                programming_options["Enable VAux"] = "No";
            }

            programming_options.Add("EM Current", "N/A");
            programming_options.Add("EM Voltage", "N/A");
            // The timestamp uses a fixed en-US culture with a 12-hour clock and AM/PM designator,
            // so the logged format does not depend on the machine's regional settings.
            programming_options.Add("Timestamp", DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt", new CultureInfo("en-US")));
            programming_options.Add("HEX1", "N/A");
            programming_options.Add("HEX2", "N/A");
            programming_options.Add("HEX3", "N/A");
            programming_options.Add("Short Address", "N/A");
            programming_options.Add("Dimming Performance Mode", "N/A");
            // bool.ToString yields "True" or "False". The output-current step further down
            // compares "TWMode" with the exact string "True", so it follows the checkbox rather
            // than Profile.TWmode.
            programming_options.Add("TWMode", ckboxTunableWhite.Checked.ToString());
            programming_options.Add("CLEMode", ckboxTW_CustomLE.Checked.ToString());

            // Write values to relevant API tags in order to be saved to CSV file
            otData.clone_memory_map(comPort.memory_map);
            // otData receives the memory map and options here, before any hardware write. Every
            // early return below skips the refresh at the end of the method, so otData is updated
            // again only after full success.
            otData.clone_programming_options(programming_options);

            {
                // Board calibration for tunable white is written only for two-channel devices
                // (CurrentAddress2 above -1) with TWmode 1 and CLEmode 0; when CLEmode is 1 the
                // next block writes its own values instead. Each write failure logs a message and
                // returns false, leaving every later address unwritten.
                if (OTSelected.CurrentAddress2 > -1 && Profile.TWmode == 1 && Profile.CLEmode == 0)
                {
                    // The board is found by comparing the NAED combo box text with each dictionary
                    // key. The loop does not stop at a match, and if no key matches,
                    // selected_board keeps whatever value it held before this call.
                    foreach (KeyValuePair<string, LEDboardDetails> kvp in led_board_list_obj.boards_dict)
                    {
                        if (cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString().Equals(kvp.Key))
                        {
                            selected_board = kvp.Value;
                        }
                    }
                    // Chromaticity and luminous values pass through GeneralUtils.q with a second
                    // argument of 16, or 8 for the Y values, before being written as words. The I1
                    // and I2 currents are divided by 1000 first.
                    if (!comPort.WriteWord(OTSelected.TW_CxwwAddress, GeneralUtils.q(selected_board.x_ww, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CywwAddress, GeneralUtils.q(selected_board.y_ww, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_LFwwAddress, GeneralUtils.q(selected_board.Y_ww, 8)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }

                    if (!comPort.WriteWord(OTSelected.TW_I2_wwAddress, GeneralUtils.q(selected_board.I2_ww / 1000, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_I1_wwAddress, GeneralUtils.q(selected_board.I1_ww / 1000, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CxcwAddress, GeneralUtils.q(selected_board.x_cw, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CycwAddress, GeneralUtils.q(selected_board.y_cw, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_LFcwAddress, GeneralUtils.q(selected_board.Y_cw, 8)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_I2_cwAddress, GeneralUtils.q(selected_board.I2_cw / 1000, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_I1_cwAddress, GeneralUtils.q(selected_board.I1_cw / 1000, 16)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }

                    double lg = 0;
                    // NSTR is the string count per colour multiplied by the number of boards; for
                    // example, 2 boards with 3 strings each give 6. It is written as a plain word,
                    // not through GeneralUtils.q. The drive value is the smaller of the warm and
                    // cool Y values.
                    int NSTR = Profile.TWnumBoards * selected_board.numStringsPerColor;
                    double ydrive = selected_board.Y_ww < selected_board.Y_cw ?
                        selected_board.Y_ww :
                        selected_board.Y_cw;
                    // lg divides TWmaxLumens by 90% of the LEDs per colour on all boards, then by
                    // the drive value. For example, 5000 lumens, 20 LEDs, 2 boards and a drive of
                    // 100 give 5000 / 36 / 100, about 1.39.
                    lg = (Profile.TWmaxLumens / ((0.9 * selected_board.numLedPerColor) * Profile.TWnumBoards)) / ydrive;
                    if (!comPort.WriteWord(OTSelected.TW_LgAddress, GeneralUtils.q(lg, 8)))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_NumberStrAddress, NSTR))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    // The absolute minimum current is the string count times the board's minimum
                    // LED current, clamped to at least 4; with 6 strings and a minimum of 0, the
                    // computed 0 becomes 4.
                    int absmincurrentonboard = ((NSTR * selected_board.minLedCurrent));
                    if (absmincurrentonboard < 4)
                    {
                        absmincurrentonboard = 4;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_AbsMinCurrentAddress, absmincurrentonboard))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    // naed programming
                    int nead_circuitboard = (int)Math.Truncate(selected_board.naed / Math.Pow(10, 1));
                    if (!comPort.WriteWord(OTSelected.LE_NeadAddress, nead_circuitboard))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    if (!comPort.WriteByte(OTSelected.LE_NeadAddress + 2, selected_board.naed % 10))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                    // maxlumens
                    if (!comPort.WriteWord(OTSelected.TW_MaxLumenAddress, Profile.TWmaxLumens))
                    {
                        Console.WriteLine("write error code TW");
                        return false;
                    }
                }

                // When CLE and TW modes are both on, the minimum current is fixed at 4, and the
                // profile's coefficients, mean, standard deviation and colour-temperature points
                // are written as stored. This block does not check CurrentAddress2.
                if (Profile.CLEmode == 1 && Profile.TWmode == 1)
                {
                    int absmincurrentonboard = 4;
                    if (!comPort.WriteWord(OTSelected.TW_AbsMinCurrentAddress, absmincurrentonboard))
                    {
                        Console.WriteLine("write error code CLE");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K0_WW_CLEAddress, Profile.TW_K0_WW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K1_WW_CLEAddress, Profile.TW_K1_WW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K2_WW_CLEAddress, Profile.TW_K2_WW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K3_WW_CLEAddress, Profile.TW_K3_WW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K0_CW_CLEAddress, Profile.TW_K0_CW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K1_CW_CLEAddress, Profile.TW_K1_CW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K2_CW_CLEAddress, Profile.TW_K2_CW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_K3_CW_CLEAddress, Profile.TW_K3_CW_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_Mean_CLEAddress, Profile.TW_Mean_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_Std_CLEAddress, Profile.TW_Std_CLE))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    // TW_CCT_CLE must hold at least four entries, because indexes 0 to 3 are read
                    // unconditionally and a shorter array throws IndexOutOfRangeException.
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc0Address, Profile.TW_CCT_CLE[0]))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc1Address, Profile.TW_CCT_CLE[1]))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc2Address, Profile.TW_CCT_CLE[2]))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc3Address, Profile.TW_CCT_CLE[3]))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }

                    {
                        // Points 4 and 5 depend on the array length. With six or more entries both
                        // come from the profile; with five, Tc4 is written and Tc5 is zeroed; with
                        // exactly four, both are zeroed. Either way no earlier value remains at
                        // those addresses.
                        if (Profile.TW_CCT_CLE.Length > 4)
                        {
                            if (!comPort.WriteWord(OTSelected.TW_CLE_Tc4Address, Profile.TW_CCT_CLE[4]))
                            {
                                Console.WriteLine("write error code CLE Mode ");
                                return false;
                            }
                        }
                        if (Profile.TW_CCT_CLE.Length > 5)
                        {
                            if (!comPort.WriteWord(OTSelected.TW_CLE_Tc5Address, Profile.TW_CCT_CLE[5]))
                            {
                                Console.WriteLine("write error code CLE Mode ");
                                return false;
                            }
                        }
                        else if (Profile.TW_CCT_CLE.Length == 5)
                        {
                            if (!comPort.WriteWord(OTSelected.TW_CLE_Tc5Address, 0))
                            {
                                Console.WriteLine("write error code CLE Mode ");
                                return false;
                            }
                        }
                        else if (Profile.TW_CCT_CLE.Length == 4)
                        {
                            if (!comPort.WriteWord(OTSelected.TW_CLE_Tc4Address, 0))
                            {
                                Console.WriteLine("write error code CLE Mode ");
                                return false;
                            }
                            if (!comPort.WriteWord(OTSelected.TW_CLE_Tc5Address, 0))
                            {
                                Console.WriteLine("write error code CLE Mode ");
                                return false;
                            }
                        }
                    }
                }
            }

            // standard TW programming
            if (Profile.TWmode == 1 && OTSelected.CurrentAddress2 > 0)
            {
                // This block needs CurrentAddress2 strictly above 0, while the blocks above accept
                // 0. It runs whenever TW mode is on, whatever the CLE setting.
                if (!comPort.WriteWord(OTSelected.TW_TcPhWAddress, Profile.TW_TcPhW))
                {
                    Console.WriteLine("write error code TW Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_TcPhCAddress, Profile.TW_TcPhC))
                {
                    Console.WriteLine("write error code TW Mode ");
                    return false;
                }
            }

            // Moved out of Driver Configuration Flags to avoid skipping on power cycle modes
            if (OTSelected.CurrentAddress2 > -1)
            {
                // Power cycle mode and the programmer counter are written for every two-channel
                // device, whichever enable-byte layout it uses. The counter is read, raised by one
                // and written back, stopping at 255: a counter of 254 becomes 255, and 255 stays
                // 255 instead of wrapping to 0.
                if (!comPort.WriteByte(OTSelected.PowerCycleModeAddress, Profile.PowerCycleMode))
                {
                    Console.WriteLine("write error power cycle mode");
                    return false;
                }

                // read the current counter
                if (!comPort.GetByte(OTSelected.OT_Programmer_CounterAddress, out byte programmer_counter))
                {
                    Console.WriteLine("\rread error OT Programmer Counter\n");
                    return false;
                }

                // increment if it is not 255 already
                if (programmer_counter < 255)
                    programmer_counter += 1;

                // write the counter
                if (!comPort.WriteByte(OTSelected.OT_Programmer_CounterAddress, programmer_counter))
                {
                    Console.WriteLine("\nwrite error OT Programmer Counter\n");
                    return false;
                }
            }


            // Calculate wether standard or 1% Minimum Dim EXP
            int AbsMinCurrent_to_write = OTSelected.AbsMinCurrent;
            // The device's standard AbsMinCurrent is the default. On devices with an
            // AbsMinCurrentAddress, AbsMinCurrentMode 1 selects AbsMinCurrentTrue1 instead. The
            // chosen value is written below and also sets the minimum dimming percentage later on.
            if (OTSelected.AbsMinCurrentAddress > -1 && Profile.AbsMinCurrentMode == 1)
            { // True 1%, then use different address or EXP value
                AbsMinCurrent_to_write = OTSelected.AbsMinCurrentTrue1;
            }


            // Driver Configuration Flags
            {
                // The dictionary maps device IDs 25 and 40 to dynamic objects whose data member
                // carries a date_limit. The lookup below is resolved at run time through the
                // dynamic binder.
                Dictionary<int, dynamic> data = new Dictionary<int, dynamic>();
                data[25] = new ExpandoObject();
                data[40] = new ExpandoObject();
                data[25].data = new { date_limit = 1626 };
                data[40].data = new { date_limit = 1608 };

                // should_program starts true. It is cleared only for IDs 25 and 40 when the serial
                // number begins with four digits at or below that ID's limit.
                bool should_program = true; // NOT flag for lower than min_current
                // is_below_min_current compares the requested minimum dimmed current with the
                // device minimum; a 1% minimum at a SetCurrent of 700 gives 7, which is below a
                // device minimum of 10.
                bool is_below_min_current = Profile.DimmingMinLevel * Profile.SetCurrent / 100 < OTSelected.AbsMinCurrent;
                if (OTSelected.IDValue == 25 || OTSelected.IDValue == 40)
                {
                    try
                    {
                        // A serial number shorter than four characters, or one whose first four
                        // characters are not an integer, throws here. The exception is only
                        // logged, so should_program stays true and programming continues.
                        if (Convert.ToInt32(serial_number.Substring(0, 4)) <= data[OTSelected.IDValue].data.date_limit)
                        { should_program = false; }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }

                if (OTSelected.AbsMinCurrentAddress > -1)
                {
                    // The absolute minimum current is written only when the date check passed and
                    // 0-10 V dimming is enabled on a dimming device. Only then is the "Dimming
                    // Performance Mode" entry changed from "N/A".
                    if (should_program && OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming) // dim to output (1-10) (0-10)
                    {
                        if (!comPort.WriteWord(OTSelected.AbsMinCurrentAddress, AbsMinCurrent_to_write))
                        {
                            Console.WriteLine("write error one_percent_drivers");
                            return false;
                        }

                        programming_options["Dimming Performance Mode"] = (Profile.AbsMinCurrentMode == 1) ? "TRUE 1%" : "Standard";
                    }
                }

                // && binds tighter than ||, so the warning is raised in either of two cases. The
                // first is a device with an AbsMinCurrentAddress that failed the date check while
                // 0-10 V dimming is on. The second is a gen1 device in mode 1 with 0-10 V dimming
                // on and a requested minimum below the device minimum. This method only sets the
                // flag, never clears it.
                if (OTSelected.AbsMinCurrentAddress > -1 && !should_program && OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming || gen1.Contains(OTSelected.IDValue) && Profile.AbsMinCurrentMode == 1 && OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming && is_below_min_current != false)
                {
                    program_warning_1 = true;
                }
            }

            // new enable control
            if (OTSelected.UseEnableByte1)
            {
                // The byte starts from the device default, and each supported, requested feature
                // ORs in its bit, so bits already set in the default stay set whatever the profile
                // says. Bit numbers 8 and above belong to the second enable byte and are skipped
                // here.
                byte enableByte = (byte)OTSelected.EnableByte1Default;

                // this will reset all value with default value
                Console.WriteLine("EnableByte1Default:" + OTSelected.EnableByte1Default.ToString());
                Console.WriteLine("EnableByte:" + enableByte.ToString());

                // Convert.ToString with base 2 drops leading zeros, and PadLeft restores them to
                // eight digits, so a byte of 5 is logged as 00000101.
                string binary_ser_num = Convert.ToString(enableByte, 2).PadLeft(8, '0');
                Console.WriteLine(
                    "Address:{0} Value:{1} binary_ser_num:{2}",
                    OTSelected.EnableByte1Address,
                    enableByte,
                    binary_ser_num
                );

                // dimming 0-10v
                if (OTSelected.Has0_10VDimming && Profile.Use0_10VDimming && Profile.DimmingEnabled)
                {
                    // Each feature's bit number comes from the device description; a bit number of
                    // 3, for example, ORs in 0x08.
                    if (OTSelected.EnableBit0_10VDimming < 8)
                        enableByte |= (byte)(1 << OTSelected.EnableBit0_10VDimming);
                }

                if (OTSelected.HasAstroDIM && Profile.UseAstroDIM)
                {
                    if (OTSelected.EnableBitAstroDIM < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitAstroDIM);
                        // Log entries follow the bit actually set, so a feature whose bit is
                        // numbered above 7 gets its "Yes" from the second-byte block instead.
                        programming_options["AstroDim"] = "Yes";
                    }
                }

                // constant lumen
                if (OTSelected.HasConstLumen && Profile.ConstLumenEnabled)
                {
                    if (OTSelected.EnableBitConstLumen < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitConstLumen);
                        programming_options["Constant Lumen"] = "Yes";
                    }
                }
                // end of life indicator
                if (OTSelected.HasEndOfLifeIndicator && Profile.EndOfLifeEnabled)
                {
                    if (OTSelected.EnableBitEndOfLife < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitEndOfLife);
                        programming_options["End of Life"] = "Yes";
                    }
                }
                // NTC derating
                if (OTSelected.HasNTCDerating && Profile.LEDDerateEnabled)
                {
                    if (OTSelected.EnableBitNTCDerate < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitNTCDerate);
                        programming_options["Thermal Protection"] = "Yes";
                    }
                }

                // LED SET
                if (OTSelected.HasLEDSET && Profile.UseLEDSET)
                {
                    if (OTSelected.EnableBitLEDSET < 8)
                        enableByte |= (byte)(1 << OTSelected.EnableBitLEDSET);
                }

                // DALI default power on
                if (Profile.DALIdefaultPower == 1)
                {
                    // The DALI default-power bit depends only on the profile, not on any device
                    // capability flag, and it is logged under the "DEXAL Enabled" key.
                    if (OTSelected.EnableBitDALIPower < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitDALIPower);
                        programming_options["DEXAL Enabled"] = "Yes";
                    }
                }

                // Dim-to-Off
                if (OTSelected.HasDimToOff > -1 && Profile.HasDimToOff == 1)
                {
                    if (OTSelected.EnableBitDimToOff < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitDimToOff);
                        programming_options["DimToOff"] = "Yes";
                    }
                }

                // Soft-Start
                if (OTSelected.HasSoftStart > -1 && Profile.HasSoftStart == 1)
                {
                    if (OTSelected.EnableBitSoftStart < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitSoftStart);
                        programming_options["SoftStart"] = "Yes";
                    }
                }

                // driver thermal protection
                if (OTSelected.HasDriverThermalProtection && Profile.UseOTP)
                {
                    if (OTSelected.EnableBitOTP < 8)
                        enableByte |= (byte)(1 << OTSelected.EnableBitOTP);
                }

                // VAux
                if (OTSelected.HasVaux && Profile.VauxEnable == 1)
                {
                    if (OTSelected.EnableBitVaux < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitVaux);
                        programming_options["Enable VAux"] = "Yes";
                    }
                }

                // LumiDIM
                if (OTSelected.HasLumiDIM && Profile.UseLumiDIM)
                {
                    if (OTSelected.EnableBitLumi < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitLumi);
                        // "Enable Lumi" is not among the keys added at the start, so it appears in
                        // the log only when this bit, or its second-byte counterpart, is set.
                        programming_options["Enable Lumi"] = "Yes";
                    }
                }
                // program Tunable White mode
                if (OTSelected.CurrentAddress2 > -1 && Profile.TWmode == 1)
                {
                    // TW and CLE bits are handled only in this first byte; the second-byte block
                    // has no TW or CLE step, so bit numbers above 7 for them are never set.
                    if (OTSelected.EnableBitTW < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitTW);
                    }
                }
                if (OTSelected.CurrentAddress2 > -1 && Profile.CLEmode == 1)
                {
                    if (OTSelected.EnableBitCLE < 8)
                    {
                        enableByte |= (byte)(1 << OTSelected.EnableBitCLE);
                    }
                }

                // These checks return false after the earlier writes have already reached the
                // device but before this enable byte is written. The cases are: dim-to-off or
                // soft-start requested on an ID in gen1 or gen15 that lacks them, internal NTC
                // derating requested on a device without it, or LumiDIM requested on a device
                // without it. They run only for devices that use the first enable byte.
                if ((OTSelected.HasDimToOff == -1 && Profile.HasDimToOff == 1) || (OTSelected.HasSoftStart == -1 && Profile.HasSoftStart == 1))
                {
                    if (gen1.Contains(OTSelected.IDValue) || gen15.Contains(OTSelected.IDValue)) // include only G1 and G1.5
                        return false;
                }

                if (Profile.InternalNTCDerateEnabled && !OTSelected.HasInternalNTCDerating)
                    return false;

                if (Profile.UseLumiDIM && !OTSelected.HasLumiDIM)
                    return false;

                Console.WriteLine("****** EnableByte:" + enableByte.ToString());

                string binary_ser_num1 = Convert.ToString(enableByte, 2).PadLeft(8, '0');
                Console.WriteLine(
                    "Address:{0} Value:{1} binary_ser_num:{2}",
                    OTSelected.EnableByte1Address,
                    enableByte,
                    binary_ser_num1
                );

                // this is the final operation
                if (!comPort.WriteByte(OTSelected.EnableByte1Address, enableByte))
                {
                    Console.WriteLine("write error code 2");
                    return false;
                }

            }
            else
            {
                // Devices without the first enable byte get separate flag bytes instead: 1 or 0 at
                // DimmingModeAddress for dimming and at NTCDerateEnableAddress for LED derating.
                // The log records Yes or No from the profile for each.
                if (OTSelected.HasDimming)
                {
                    programming_options["Dimming Enabled"] = (Profile.DimmingEnabled) ? "Yes" : "No";
                    if (!comPort.WriteByte(OTSelected.DimmingModeAddress, Profile.DimmingEnabled ? 1 : 0))
                    {
                        Console.WriteLine("write error code 3");
                        return false;
                    }
                }


                if (OTSelected.HasNTCDerating)
                {
                    programming_options["Thermal Protection"] = Profile.LEDDerateEnabled ? "Yes" : "No";
                    if (!comPort.WriteByte(OTSelected.NTCDerateEnableAddress, Profile.LEDDerateEnabled ? 1 : 0))
                    {
                        Console.WriteLine("write error code 4");
                        return false;
                    }
                }
            }

            // second enable control
            if (OTSelected.UseEnableByte2)
            {
                // The second enable byte starts from EnableByte2Default and is written to the
                // address right after the first enable byte, even when UseEnableByte1 is false.
                // Bit numbers 8 to 15 map to bits 0 to 7 by subtracting 8, so a bit number of 10
                // sets 0x04. Unlike the first byte, it also covers sensor dimming, internal NTC
                // derating and the DALI mode bit.
                byte enableByte = (byte)OTSelected.EnableByte2Default;

                // this will reset all value with default value
                Console.WriteLine("EnableByte2Default:" + OTSelected.EnableByte2Default.ToString());
                Console.WriteLine("EnableByte:" + enableByte.ToString());

                string binary_ser_num = Convert.ToString(enableByte, 2).PadLeft(8, '0');
                Console.WriteLine(
                    "Address:{0} Value:{1} binary_ser_num:{2}",
                    OTSelected.EnableByte1Address + 1,
                    enableByte,
                    binary_ser_num
                );

                // dimming 0-10v
                if (OTSelected.Has0_10VDimming && Profile.Use0_10VDimming && Profile.DimmingEnabled)
                {
                    if (OTSelected.EnableBit0_10VDimming > 7)
                        enableByte |= (byte)(1 << (OTSelected.EnableBit0_10VDimming - 8));
                }

                if (OTSelected.HasSensorDIM && Profile.UseSensorDIM)
                {
                    if (OTSelected.EnableBitSensorDIM > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitSensorDIM - 8));
                        // "SensorDim" is set only here, so it shows up in the log only for devices
                        // whose sensor bit lives in the second byte.
                        programming_options["SensorDim"] = "Yes";
                    }
                }

                if (OTSelected.HasAstroDIM && Profile.UseAstroDIM)
                {
                    if (OTSelected.EnableBitAstroDIM > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitAstroDIM - 8));
                        programming_options["AstroDim"] = "Yes";
                    }
                }

                // constant lumen
                if (OTSelected.HasConstLumen && Profile.ConstLumenEnabled)
                {
                    if (OTSelected.EnableBitConstLumen > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitConstLumen - 8));
                        programming_options["Constant Lumen"] = "Yes";
                    }
                }
                // end of life indicator
                if (OTSelected.HasEndOfLifeIndicator && Profile.EndOfLifeEnabled)
                {
                    if (OTSelected.EnableBitEndOfLife > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitEndOfLife - 8));
                        programming_options["End of Life"] = "Yes";
                    }
                }
                // NTC derating
                if (OTSelected.HasNTCDerating && Profile.LEDDerateEnabled)
                {
                    if (OTSelected.EnableBitNTCDerate > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitNTCDerate - 8));
                        programming_options["Thermal Protection"] = "Yes";
                    }
                }
                // internal NTC derating
                if (OTSelected.HasInternalNTCDerating && Profile.InternalNTCDerateEnabled)
                {
                    if (OTSelected.EnableBitInternalNTCDerate > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitInternalNTCDerate - 8));
                        programming_options["Internal Thermal Protection"] = "Yes";
                    }
                }

                // LED SET
                if (OTSelected.HasLEDSET && Profile.UseLEDSET)
                {
                    if (OTSelected.EnableBitLEDSET > 7)
                        enableByte |= (byte)(1 << (OTSelected.EnableBitLEDSET - 8));
                }


                // DALI default power on
                if (Profile.DALIdefaultPower == 1)
                {
                    if (OTSelected.EnableBitDALIPower > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitDALIPower - 8));
                        programming_options["DEXAL Enabled"] = "Yes";
                    }
                }

                // Dim-to-Off
                if (OTSelected.HasDimToOff > -1 && Profile.HasDimToOff == 1)
                {
                    if (OTSelected.EnableBitDimToOff > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitDimToOff - 8));
                        programming_options["DimToOff"] = "Yes";
                    }
                }

                // Soft-Start
                if (OTSelected.HasSoftStart > -1 && Profile.HasSoftStart == 1)
                {
                    if (OTSelected.EnableBitSoftStart > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitSoftStart - 8));
                        programming_options["SoftStart"] = "Yes";
                    }
                }

                // driver thermal protection
                if (OTSelected.HasDriverThermalProtection && Profile.UseOTP)
                {
                    if (OTSelected.EnableBitOTP > 7)
                        enableByte |= (byte)(1 << (OTSelected.EnableBitOTP - 8));
                }

                // DALI default type
                if (OTSelected.HasDALI && Profile.DALIdefaultType == 1)
                {
                    // DALIdefaultType 1 is the type the DALI step below logs as linear; only that
                    // type sets this mode bit.
                    if (OTSelected.EnableBitDALIMode > 7)
                        enableByte |= (byte)(1 << (OTSelected.EnableBitDALIMode - 8));
                }

                // VAux
                if (OTSelected.HasVaux && Profile.VauxEnable == 1)
                {
                    if (OTSelected.EnableBitVaux > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitVaux - 8));
                        programming_options["Enable VAux"] = "Yes";
                    }
                }

                // LumiDIM
                if (OTSelected.HasLumiDIM && Profile.UseLumiDIM)
                {
                    if (OTSelected.EnableBitLumi > 7)
                    {
                        enableByte |= (byte)(1 << (OTSelected.EnableBitLumi - 8));
                        programming_options["Enable Lumi"] = "Yes";
                    }
                }

                string binary_ser_num1 = Convert.ToString(enableByte, 2).PadLeft(8, '0');
                Console.WriteLine(
                    "Address:{0} Value:{1} binary_ser_num:{2}",
                    OTSelected.EnableByte1Address + 1,
                    enableByte,
                    binary_ser_num1
                );

                // this is the final operation
                if (!comPort.WriteByte(OTSelected.EnableByte1Address + 1, enableByte))
                {
                    Console.WriteLine("write error code 2.1");
                    return false;
                }
            }

            // two pages for two channel current
            if (programming_options["TWMode"] == "True")
            {
                // With the TW checkbox ticked, the single output current is logged as an empty
                // string, but SetCurrent is still written to CurrentAddress in either case.
                programming_options["Output Current"] = "";
            }
            else
            {
                programming_options["Output Current"] = Profile.SetCurrent.ToString();
            }

            // CurrentAddress always receives SetCurrent. CurrentAddress2 receives SetCurrent2 only
            // on two-channel devices with TWmode 0, so in TW mode the second channel's current is
            // left untouched.
            if (!comPort.WriteWord(OTSelected.CurrentAddress, Profile.SetCurrent))
            {
                Console.WriteLine("write error code 1");
                return false;
            }

            if (OTSelected.CurrentAddress2 > -1)
            {
                // write for single mode
                if (Profile.TWmode == 0)
                {
                    if (!comPort.WriteWord(OTSelected.CurrentAddress2, Profile.SetCurrent2))
                    {
                        Console.WriteLine("write error code 1.1");
                        return false;
                    }
                }
            }


            // dim to output (1-10) (0-10)
            if (OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming)
            {
                // For 0-10 V dimming, the mode and minimum level are logged first. The minimum is
                // then written as a scaled level and, where the device has the address, as a whole
                // percentage.
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Mode"] = "0-10";
                programming_options["Dimming Min Level"] = Profile.DimmingMinLevel.ToString();

                // The scaled-level writes run only when MinDimmingLevelAddress is above 1.
                if (OTSelected.MinDimmingLevelAddress > 1)
                {
                    // Calculates the minimum dim level with the Absolute Minimum Current factor (lower than 0,1% in OT LE will cause to dim no more than 0,1%)
                    int factored_min_dimming_level = 0;
                    int factored_min_dimming_level_ul = 0;
                    try
                    {
                        // The minimum level is scaled so that 100% equals Dim_0_10V_100PER_Factor,
                        // then rounded half away from zero; for example, 10% with a factor of 1000
                        // gives 100, and a midpoint such as 2.5 becomes 3.
                        factored_min_dimming_level = (int)Math.Round(
                            Profile.DimmingMinLevel * OTSelected.Dim_0_10V_100PER_Factor / 100,
                            MidpointRounding.AwayFromZero
                        );

                        factored_min_dimming_level_ul = factored_min_dimming_level;
                        // In standard mode, on devices with both minimum-current addresses, the
                        // lowest reachable level is AbsMinCurrent as a percentage of SetCurrent.
                        // If that is at least 0.01 points above the requested minimum, it replaces
                        // the requested value for MinDimmingLevelAddress only. With AbsMinCurrent
                        // 14, SetCurrent 700 and a requested 1%, the reachable level is 2%, so at
                        // a factor of 1000 it writes 20 instead of 10.
                        if (OTSelected.AbsMinCurrent > 0 &&
                            OTSelected.AbsMinCurrentAddress > 0 &&
                            OTSelected.AbsMinCurrent_UserDimLevelAddress > 0 &&
                            Profile.AbsMinCurrentMode == 0
                            )
                        {
                            // 1% current dimming with standard dim mode, we should also calculate the new user_dimming_level according to current settings
                            double new_user_dimming_level = OTSelected.AbsMinCurrent * 100.0 / Profile.SetCurrent;
                            if (new_user_dimming_level - Profile.DimmingMinLevel >= 0.01)
                            {
                                factored_min_dimming_level_ul = (int)Math.Round(
                                    new_user_dimming_level * OTSelected.Dim_0_10V_100PER_Factor / 100,
                                    MidpointRounding.AwayFromZero
                                );
                                Console.WriteLine(
                                    "Standard dim profile detected - dim % is now {0}, factor {1}",
                                    new_user_dimming_level,
                                    factored_min_dimming_level_ul);
                            }
                        }
                    }
                    catch (ArithmeticException)
                    {
                        Console.WriteLine("write error code 5-1");
                        return false;
                    }

                    // MinDimmingLevelAddress gets the possibly raised level, while the user
                    // dimming level below always gets the level scaled from the profile alone.
                    if (!comPort.WriteWord(OTSelected.MinDimmingLevelAddress, factored_min_dimming_level_ul))
                    {
                        Console.WriteLine("write error code 5");
                        return false;
                    }

                    if (OTSelected.AbsMinCurrent_UserDimLevelAddress > -1)
                    {
                        // Standard dim absolute minimum may exceed the minimum dim level, which could cause problems with SL 9000
                        // Documentation specifies to always write factored level to user_dimming_level
                        if (!comPort.WriteWord(OTSelected.AbsMinCurrent_UserDimLevelAddress, factored_min_dimming_level))
                        {
                            Console.WriteLine("write error code 5-1-1");
                            return false;
                        }
                    }
                }

                if (OTSelected.MinDimmingPercentAddress > -1)
                {
                    // The percentage written is the whole-number share of SetCurrent that the
                    // chosen absolute minimum current represents, but never below the device's
                    // MinDimmingLevel. Integer division truncates, so 10 out of 700 gives 1. An
                    // AbsMinCurrent_to_write of -1 leaves the profile's own minimum in place,
                    // rounded half away from zero.
                    double set_min = Profile.DimmingMinLevel;
                    if (AbsMinCurrent_to_write > -1)
                    {
                        // let set the minimum dimming level according to the absolute minimum current
                        int min_dimming_percent = (AbsMinCurrent_to_write * 100) / Profile.SetCurrent;
                        set_min = min_dimming_percent > OTSelected.MinDimmingLevel ? min_dimming_percent : OTSelected.MinDimmingLevel;
                    }

                    if (!comPort.WriteByte(OTSelected.MinDimmingPercentAddress, (int)Math.Round(set_min, MidpointRounding.AwayFromZero)))
                    {
                        Console.WriteLine("write error code 5.1 MinDimmingPercentAddress");
                        return false;
                    }
                }

            }

            // NTC derating
            if (OTSelected.HasNTCDerating && Profile.LEDDerateEnabled)
            {
                // The derating log entries record the profile values as entered, before any
                // conversion to device units.
                programming_options["Derating Start (Kohm)"] = Profile.LEDDerateStartR.ToString();
                programming_options["Derating End (Kohm)"] = Profile.LEDDerateEndR.ToString();
                programming_options["Derating Level"] = Profile.LEDDerateMinLevel.ToString();

                // Behaviors 0 to 3 each convert the start and end resistances and the minimum
                // level differently. Any other behavior value logs the settings but writes nothing
                // to the device.
                if (OTSelected.NTCDeratingBehavior == 0)
                {
                    int derate_start = 0;
                    int derate_end = 0;
                    int derate_minlevel = 0;
                    try
                    {
                        // Behavior 0 takes each resistance's share of itself plus the pull-up,
                        // scales it to 0..1023, and shifts it left by 6. For example, 10 against a
                        // pull-up of 47 gives 10/57 × 1023, about 179, which is written as 11456.
                        derate_start = (int)Math.Round(Profile.LEDDerateStartR / (Profile.LEDDerateStartR + OTSelected.NTCDeratePullupR) * 1023);
                        derate_end = (int)Math.Round(Profile.LEDDerateEndR / (Profile.LEDDerateEndR + OTSelected.NTCDeratePullupR) * 1023);
                    }
                    catch (ArithmeticException)
                    {
                        Console.WriteLine("write error code 6");
                        return false;
                    }
                    derate_start = derate_start << 6;
                    derate_end = derate_end << 6;
                    derate_minlevel = (int)Math.Round((double)(Profile.LEDDerateMinLevel * 1023 / 100));

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, derate_start))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, derate_end))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, derate_minlevel))
                        return false;
                    // workaround for amplitude derating with profile without low lumen experience. due to wrong formula
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress + 4, derate_minlevel))
                        return false;
                }
                else if (OTSelected.NTCDeratingBehavior == 1)
                {
                    int derate_start = 0;
                    int derate_end = 0;
                    int derate_minlevel = 0;
                    try
                    {
                        // Behavior 1 maps each resistance through 2277 + 33683.7 / R, so 10 gives
                        // about 5645. It scales the minimum level so that 100% is 32768, so 50%
                        // gives 16384.
                        derate_start = (int)Math.Round(2277 + 33683.7 / Profile.LEDDerateStartR);
                        derate_end = (int)Math.Round(2277 + 33683.7 / Profile.LEDDerateEndR);
                    }
                    catch (ArithmeticException)
                    {
                        return false;
                    }

                    derate_minlevel = (int)Math.Round((double)(32768 * Profile.LEDDerateMinLevel / 100));

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, derate_start))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, derate_end))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, derate_minlevel))
                        return false;
                }
                else if (OTSelected.NTCDeratingBehavior == 2)
                {
                    int derate_start = 0;
                    int derate_end = 0;
                    int derate_minlevel = 0;
                    try
                    {
                        // Behavior 2 uses the same divider share as behavior 0, scaled to 0..65535
                        // with no shift, and scales the minimum level so that 100% is 2^15. For
                        // example, 10 against 47 gives about 11497, and 50% gives 16384.
                        derate_start = (int)Math.Round(Profile.LEDDerateStartR / (Profile.LEDDerateStartR + OTSelected.NTCDeratePullupR) * 65535);
                        derate_end = (int)Math.Round(Profile.LEDDerateEndR / (Profile.LEDDerateEndR + OTSelected.NTCDeratePullupR) * 65535);
                        derate_minlevel = (int)Math.Round(0.01 * Profile.LEDDerateMinLevel * Math.Pow(2, 15));
                    }
                    catch (ArithmeticException)
                    {
                        return false;
                    }

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, derate_start))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, derate_end))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, derate_minlevel))
                        return false;
                }
                else if (OTSelected.NTCDeratingBehavior == 3)
                {
                    int derate_start = 0;
                    int derate_end = 0;
                    int derate_minlevel = 0;
                    try
                    {
                        // Behavior 3 multiplies behavior 2's scaled share by a further 1.48, so
                        // the same 10 against 47 gives about 17016. The minimum level is computed
                        // exactly as in behavior 2.
                        derate_start = (int)Math.Round(Profile.LEDDerateStartR / (Profile.LEDDerateStartR + OTSelected.NTCDeratePullupR) * 65535 * 1.48);
                        derate_end = (int)Math.Round(Profile.LEDDerateEndR / (Profile.LEDDerateEndR + OTSelected.NTCDeratePullupR) * 65535 * 1.48);
                        derate_minlevel = (int)Math.Round(0.01 * Profile.LEDDerateMinLevel * Math.Pow(2, 15));
                    }
                    catch (ArithmeticException)
                    {
                        return false;
                    }

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, derate_start))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, derate_end))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, derate_minlevel))
                        return false;
                }
            }


            // internal NTC derating

            if (OTSelected.HasInternalNTCDerating && Profile.InternalNTCDerateEnabled)
            {
                // Internal derating logs its temperatures under separate °C keys but shares the
                // "Derating Level" key, so this value overwrites the external NTC level when both
                // are enabled.
                programming_options["Derating Start (°C)"] = Profile.InternalNTCDerateStartT.ToString();
                programming_options["Derating End (°C)"] = Profile.InternalNTCDerateEndT.ToString();
                programming_options["Derating Level"] = Profile.InternalNTCDerateMinLevel.ToString();

                int derate_start = -1, derate_end = -1, derate_minlevel = -1;
                try
                {
                    // Temperatures are cast to int, which drops any fraction toward zero, so 85.7
                    // becomes 85. The minimum level is scaled so that 100% is 32768, giving 9830
                    // for 30%.
                    derate_start = (int)Profile.InternalNTCDerateStartT;
                    derate_end = (int)Profile.InternalNTCDerateEndT;
                    derate_minlevel = (int)Math.Round(0.01 * Profile.InternalNTCDerateMinLevel * Math.Pow(2, 15));
                }
                catch (ArithmeticException)
                {
                    return false;
                }

                // Each write is skipped when its value is -1. After the assignments above, that
                // happens only when the profile value itself works out to -1. The
                // InternalNTCDerateEnabled test repeats the condition of the enclosing block.
                if (derate_start != -1 && Profile.InternalNTCDerateEnabled && !comPort.WriteWord(OTSelected.InternalNTCDerateStartAddress, derate_start))
                    return false;
                if (derate_end != -1 && Profile.InternalNTCDerateEnabled && !comPort.WriteWord(OTSelected.InternalNTCDerateEndAddress, derate_end))
                    return false;
                if (derate_minlevel != -1 && Profile.InternalNTCDerateEnabled && !comPort.WriteWord(OTSelected.InternalNTCDerateMinLevelAddress, derate_minlevel))
                    return false;
            }

            // aux output
            if(OTSelected.HasVaux)
            {
                // Vaux settings are written when VauxEnable is 1 or -1; a value of 0 writes
                // nothing here. A VauxSelection at or past the end of VauxVoltages returns false
                // before any Vaux write.
                if (Profile.VauxEnable == 1 || Profile.VauxEnable == -1)
                {
                    if (Profile.VauxSelection < OTSelected.VauxVoltages.Length)
                        programming_options["Auxilary Output (V)"] = OTSelected.VauxVoltages[Profile.VauxSelection].ToString();
                    else
                        return false;
                    if (OTSelected.VauxBehavior == 0)
                    {
                        if (!comPort.WriteByte(OTSelected.VauxVoltageAddress, (byte)Profile.VauxSelection))
                            return false;
                    }
                    else if (OTSelected.VauxBehavior == 1)
                    {
                        // Behavior 1 writes the selected voltage scaled by 255/33 using integer
                        // arithmetic, so 12 gives 3060 / 33, truncated to 92. Behavior 0 writes
                        // the selection index itself, and any other behavior writes nothing.
                        int value = 0;
                        if (Profile.VauxSelection < OTSelected.VauxVoltages.Length)
                            value = OTSelected.VauxVoltages[Profile.VauxSelection];
                        else
                            return false;
                        value = value * 255 / 33;
                        if (!comPort.WriteByte(OTSelected.VauxVoltageAddress, (byte)value))
                            return false;
                    }
                }
            }

            // end of life indicator
            if (OTSelected.HasEndOfLifeIndicator && Profile.EndOfLifeEnabled)
            {
                // The cast to byte keeps only the low eight bits in the default unchecked context,
                // so kHours values above 255 wrap around. The end-of-life dim value is written
                // only when neither its address nor its value is -1.
                if (!comPort.WriteByte(OTSelected.EndOfLifekHoursAddress, (byte)Profile.EndOfLifekHours))
                    return false;
                programming_options["End of Life khours"] = Profile.EndOfLifekHours.ToString();

                if (OTSelected.EndOfLifeDimAddress != -1 && OTSelected.EndOfLifeDimValue != -1)
                {
                    if (!comPort.WriteByte(OTSelected.EndOfLifeDimAddress, (byte)OTSelected.EndOfLifeDimValue))
                        return false;
                }
            }

            // constant lumen
            if (OTSelected.HasConstLumen && Profile.ConstLumenEnabled)
            {
                // The table interleaves hours and percentages: entry i puts kHours in slot 2i and
                // the percentage in slot 2i+1, with slots ConstLumenWordSize address units apart.
                // With a word size of 2, entry 1 writes at base+4 and base+6. The loop ends after
                // writing the first entry whose kHours reaches ConstLumenEndkHours, so that
                // closing entry is itself written; otherwise all ConstLumenTableSize entries are
                // written.
                for (int i = 0; i < OTConfigProfile.ConstLumenTableSize; i++)
                {
                    Console.WriteLine("constant lumen percent: " + Profile.ConstLumenPercent[i]);

                    if (!comPort.WriteByte(OTSelected.ConstLumenTableAddress + i * 2 * OTSelected.ConstLumenWordSize, (byte)Profile.ConstLumenkHours[i]))
                        return false;

                    if (!comPort.WriteByte(OTSelected.ConstLumenTableAddress + (i * 2 + 1) * OTSelected.ConstLumenWordSize, (byte)Profile.ConstLumenPercent[i]))
                        return false;

                    // to terminate column B
                    if (Profile.ConstLumenkHours[i] >= OTConfigProfile.ConstLumenEndkHours)
                        break;
                }
            }

            // The DALI default level is programmed only when dimming is on and neither astro nor
            // 0-10 V dimming is chosen. The colour-temperature range log reads TW_CCT_CLE even
            // outside TW mode, pairing entry 0 with the last present of entries 5, 4 or 3, so five
            // entries from 2700 to 5000 log "2700-5000".
            if (OTSelected.HasDALI && Profile.DimmingEnabled && !Profile.UseAstroDIM && !Profile.Use0_10VDimming)
            {
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Min Level"] = Profile.DALIdefaultValue.ToString();

                int minCCT = Profile.TW_CCT_CLE[0];
                programming_options["cct_minmax"] = minCCT.ToString() + "-" + (Profile.TW_CCT_CLE.Length > 5 ? Profile.TW_CCT_CLE[5] : Profile.TW_CCT_CLE.Length > 4 ? Profile.TW_CCT_CLE[4] : Profile.TW_CCT_CLE[3]);

                int userchoice = Profile.DALIdefaultValue;

                double daliLevel = 0;
                // The logarithmic mapping sends 100% to (2 + 1) × 253 / 3 + 1 = 254, 10% to about
                // 169.7 and 1% to about 85.3. Convert.ToInt32 below rounds to the nearest integer
                // with ties to even, giving 254, 170 and 85.
                if (Profile.DALIdefaultType == 0)
                {
                    programming_options["Dimming Mode"] = "DALI-Log";
                    daliLevel = (Math.Log(userchoice, 10) + 1) * 253 / 3 + 1;
                    Console.WriteLine("DALI calculating for Log");
                }
                else if (Profile.DALIdefaultType == 1)
                {
                    // The linear mapping scales 0..100 onto 0..254 with ties rounded away from
                    // zero, so 50% gives 127 and 1% gives 2.54, which rounds to 3. A
                    // DALIdefaultType other than 0 or 1 leaves the level at 0.
                    programming_options["Dimming Mode"] = "DALI-Linear";
                    Console.WriteLine("DALI calculating for Linear");
                    daliLevel = Math.Round(254.0 * userchoice / 100.0, MidpointRounding.AwayFromZero);
                }
                Console.WriteLine("Calculated DALI level: " + daliLevel);

                // DaliDimmingTypeAddress is written only when it is above 0, but the level byte is
                // always written whenever this block runs.
                if (OTSelected.DaliDimmingTypeAddress > 0)
                {
                    if (!comPort.WriteByte(OTSelected.DaliDimmingTypeAddress, (byte)Profile.DALIdefaultType))
                        return false;
                }
                if (!comPort.WriteByte(OTSelected.DaliDimmingValueAddress, (byte)Convert.ToInt32(daliLevel)))
                    return false;
            }

            if (OTSelected.HasAstroDIM && Profile.UseAstroDIM)
            {
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Mode"] = "Astro";

                // Astro levels are cast to byte, so only their low eight bits reach the device.
                if (!comPort.WriteByte(OTSelected.AsLevnomAddress, (byte)Profile.as_levnom))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev1Address, (byte)Profile.as_lev1))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev2Address, (byte)Profile.as_lev2))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev3Address, (byte)Profile.as_lev3))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev4Address, (byte)Profile.as_lev4))
                    return false;

                // The start word is 65536 plus the profile's start minutes, for example 65566 for
                // 30. Durations are halved with integer division before being written as bytes, so
                // 45 becomes 22, while the log keeps the unhalved minutes.
                int astart = 65536;
                astart = astart + Profile.as_DIMStart;
                if (!comPort.WriteWord(OTSelected.AsDIMStartAddress, astart))
                    return false;

                int adur = Profile.as_DIMDur1 / 2;
                if (!comPort.WriteByte(OTSelected.AsDIMDur1Address, (byte)adur))
                    return false;
                adur = Profile.as_DIMDur2 / 2;
                if (!comPort.WriteByte(OTSelected.AsDIMDur2Address, (byte)adur))
                    return false;
                adur = Profile.as_DIMDur3 / 2;
                if (!comPort.WriteByte(OTSelected.AsDIMDur3Address, (byte)adur))
                    return false;

                programming_options["ADim Level1"] = Profile.as_lev1.ToString() + "%";
                programming_options["ADim Level2"] = Profile.as_lev2.ToString() + "%";
                programming_options["ADim Level3"] = Profile.as_lev3.ToString() + "%";
                programming_options["ADim Level4"] = Profile.as_lev4.ToString() + "%";
                programming_options["ADim Duration1"] = Profile.as_DIMDur1.ToString() + "min";
                programming_options["ADim Duration2"] = Profile.as_DIMDur2.ToString() + "min";
                programming_options["ADim Duration3"] = Profile.as_DIMDur3.ToString() + "min";
                programming_options["ADim On Level"] = Profile.as_levnom.ToString() + "%";
                // The logged start time adds the start minutes to tomorrow's midnight and keeps
                // only the time of day. So 90 logs 01:30:00, 1500 wraps past a full day to
                // 01:00:00, and -60 gives 23:00:00.
                DateTime dt = DateTime.Today;
                dt = dt.AddDays(1);
                DateTime dt2eff = dt.AddMinutes(Profile.as_DIMStart);
                programming_options["ADim Start time"] = dt2eff.TimeOfDay.ToString();
            }


            // sensor dim
            if (OTSelected.HasSensorDIM && Profile.UseSensorDIM)
            {
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Mode"] = "Sensor";

                // The option word combines two flags, each shifted to its device-defined bit
                // position. With positions 0 and 1 and both flags on, it is 3; with both off, it
                // is 0.
                int dimmingOptions = 0;
                dimmingOptions |= ((Profile.UseSensorReversePolarity ? 1 : 0) << OTSelected.SensorDIMOptionBit_ReversePolarity);
                dimmingOptions |= ((Profile.UseSensorOutputOff ? 1 : 0) << OTSelected.SensorDIMOptionBit_OutputOff);

                if (!comPort.WriteWord(OTSelected.SensorDIMOptionAddress, dimmingOptions))
                    return false;

                // Levels and fade times are cast to byte, while the inactive hold time and
                // switch-off time are written as words.
                if (!comPort.WriteByte(OTSelected.SensorOnDIMLevelAddress, (byte)Profile.SensorOnDimLevel))
                    return false;
                if (!comPort.WriteByte(OTSelected.SensorOffDIMLevelAddress, (byte)Profile.SensorOffDimLevel))
                    return false;
                if (!comPort.WriteByte(OTSelected.SensorActiveFadeTimeAddress, (byte)Profile.SensorActiveFadeTime))
                    return false;
                if (!comPort.WriteByte(OTSelected.SensorInactiveFadeTimeAddress, (byte)Profile.SensorInactiveFadeTime))
                    return false;
                if (!comPort.WriteWord(OTSelected.SensorInactiveHoldTimeAddress, Profile.SensorInactiveHoldTime))
                    return false;

                // The switch-off time is written only when output-off is selected, so otherwise
                // the device keeps whatever value that address already held.
                if (Profile.UseSensorOutputOff)
                {
                    if (!comPort.WriteWord(OTSelected.SensorSwitchOffTimeAddress, Profile.SensorSwitchOffTime))
                        return false;
                }
            }
            // Luminare
            if (OTSelected.HasLumiDIM && Profile.UseLumiDIM)
            {
                // Each luminaire field is written with a fixed size passed to its comPort call: 6
                // and 8 bytes for the two numeric identifiers, 60 and 24 for the two strings, 2
                // for most integers and 3 for the nominal light output. The "Luminaire Enabled"
                // log entry appears only here.
                programming_options["Luminaire Enabled"] = "Yes";
                if (!comPort.WriteULONG(OTSelected.LumiGTINAddress, 6 /*6 byte long*/, Profile.Lumi_GTIN))
                    return false;

                if (!comPort.WriteULONG(OTSelected.LumiIDAddress, 8 /*8 byte long*/, Profile.Lumi_ID))
                    return false;

                if (!comPort.WriteString(OTSelected.LumiAdditionalInfoAddress, Profile.Lumi_Add_Info, 60/*60 byte long*/))
                    return false;

                if (!comPort.WriteString(OTSelected.LumiColorAddress, Profile.Lumi_Color, 24))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiLightDistTypeAddress, Profile.Lumi_Light_Dist_Type))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiYearAddress, Profile.Lumi_Year))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiWeekAddress, Profile.Lumi_Week))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiInputPowerAddress, Profile.Lumi_Input_Power, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiMinDimLevelAddress, Profile.Lumi_Min_Dim_Level, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiMinVoltageAddress, Profile.Lumi_Min_Voltage, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiMaxVoltageAddress, Profile.Lumi_Max_Voltage, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiColorTempratureAddress, Profile.Lumi_Color_Temprature, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiContentFormatIDAddress, Profile.Lumi_Content_Format_ID, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiLightOutputAddress, Profile.Lumi_Nom_Light_Output, 3, 0))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiColorIndexAddress, (byte)Profile.Lumi_Color_Index))
                    return false;
            }

            // Whenever the device defines DALIModFlagAddress, it is set to 1 on every run,
            // regardless of the profile.
            if (OTSelected.DALIModFlagAddress != -1)
            {
                if (!comPort.WriteByte(OTSelected.DALIModFlagAddress, 1))
                    return false;
            }

            // EM current and EM output voltage are each written only when their own address is
            // defined, so a device can receive one without the other.
            if (OTSelected.HasEMmode && OTSelected.EMCurrentAddress != -1)
            {
                if (!comPort.WriteWord(OTSelected.EMCurrentAddress, Profile.EMCurrent))
                    return false;
                programming_options["EM Current"] = Profile.EMCurrent.ToString();
            }

            if (OTSelected.HasEMmode && OTSelected.EMOutputVoltageAddress != -1)
            {
                if (!comPort.WriteByte(OTSelected.EMOutputVoltageAddress, Profile.EMOutputVoltage))
                    return false;
                programming_options["EM Voltage"] = Profile.EMOutputVoltage.ToString();
            }

            // custom hex fields
            if (OTSelected.HasCustomHexFields)
            {
                // Each custom hex field is written only when its text box holds a non-empty string
                // that passes HexCheck. An empty or rejected field is skipped without error and
                // its log entry stays "N/A". The text is parsed as hexadecimal, so "1A" writes 26.
                if (GeneralUtils.HexCheck(textBoxCustomHex1.Text) && textBoxCustomHex1.Text != "")
                {
                    int programHex1 = int.Parse(textBoxCustomHex1.Text, NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexField1Address, programHex1))
                        return false;
                    programming_options["HEX1"] = textBoxCustomHex1.Text;
                }

                if (GeneralUtils.HexCheck(textBoxCustomHex2.Text) && textBoxCustomHex2.Text != "")
                {
                    int programHex2 = int.Parse(textBoxCustomHex2.Text, NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexField2Address, programHex2))
                        return false;
                    programming_options["HEX2"] = textBoxCustomHex2.Text;
                }

                if (GeneralUtils.HexCheck(textBoxCustomHex3.Text) && textBoxCustomHex3.Text != "")
                {
                    int programHex3 = int.Parse(textBoxCustomHex3.Text, NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexField3Address, programHex3))
                        return false;
                    programming_options["HEX3"] = textBoxCustomHex3.Text;
                }

                // The short address must also parse to at most 0x3F (63), so "3F" is written and
                // "40" is skipped. Because && short-circuits, the parse inside the condition runs
                // only after the earlier tests pass.
                if (GeneralUtils.HexCheck(textBoxCustomHexShortAddress.Text) && textBoxCustomHexShortAddress.Text != "" && int.Parse(textBoxCustomHexShortAddress.Text, NumberStyles.HexNumber) <= 0x3F)
                {
                    int programHexShort = int.Parse(textBoxCustomHexShortAddress.Text, NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexFieldShortAddressAddress, programHexShort))
                        return false;
                    programming_options["Short Address"] = textBoxCustomHexShortAddress.Text;
                }
            }

            // save
            if (OTSelected.SaveAddress != -1)
            {
                // SaveAddress receives 1 after every other write in this method, so a failure
                // anywhere above returns before it is reached.
                if (!comPort.WriteByte(OTSelected.SaveAddress, 1))
                    return false;
            }

            // On success, otData is cleared and given the memory map and options again, now
            // including every change made above; this is the only path that returns true.
            otData.clear();
            otData.clone_memory_map(comPort.memory_map);
            otData.clone_programming_options(programming_options);

            return true;
        }

    }
}
