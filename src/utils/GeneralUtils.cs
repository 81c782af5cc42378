/*
 * Provides shared numeric helpers and builds an XML model block from a '|'-separated profile
 * string. InitNaedIDMap fills a static NAED-to-ID dictionary, and text_to_xml reads it to resolve
 * the model ID. The map must therefore be built from the model list before profiles are converted;
 * otherwise the ID comes out as -1 or as a stale value. As a side effect, text_to_xml strips '@'
 * values from the string and saves them into application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace OTProgramTool.utils
{
    class GeneralUtils
    {
        /// <summary>
        /// The map is shared by all callers, rebuilt from scratch by InitNaedIDMap and read by
        /// text_to_xml.
        /// </summary>
        public static Dictionary<string, int> naed_id_map = new Dictionary<string, int>();
        public static void InitNaedIDMap(OTModelList OTList)
        {
            naed_id_map.Clear();
            foreach (OTModel ot in OTList.Items)
            {
                // Skips models whose NAED is "N/A" or whose ID is 0, and keeps only models that
                // are visible or listed in the upgrade dictionary. When two models share a NAED,
                // the first one in list order wins.
                if (!ot.NAED.Equals("N/A") && !ot.IDValue.Equals(0))
                {
                    if (ot.Visible || OTList.UpgradeDict.ContainsKey(ot.IDValue))
                    {
                        if (!naed_id_map.ContainsKey(ot.NAED))
                        {
                            naed_id_map.Add(ot.NAED, ot.IDValue);
                        }
                    }
                }

            }           

        }
        public static int q(double x, int pow)
        {
           // Scales by 2^pow and truncates toward zero, e.g. q(1.5, 6) = 96 and q(-1.7, 0) = -1.
           return (int)(x * Math.Pow(2, pow));
        }
        public static double RoundDown(double number, int decimalPlaces)
        {
            // Floors instead of rounding, e.g. (3.149, 2) gives 3.14. Negatives move away from
            // zero, so -3.141 gives -3.15.
            return Math.Floor(number * Math.Pow(10, decimalPlaces)) / Math.Pow(10, decimalPlaces);
        }
        public static Boolean HexCheck(string text)
        { 
            // Accepts one or more hex digits and nothing else, so empty text and a 0x prefix fail.
            // \Z also lets a single trailing newline through.
            return Regex.IsMatch(text,@"\A\b[0-9a-fA-F]+\b\Z");
        }
        public static double get_em_power(int current, int voltage)
        { 
           // The product is divided by 1000 and rounded to one decimal with .NET's default to-even
           // rounding, e.g. 350 and 48 give 16.8.
           double power = (double)current*(double)voltage/1000.0f;
           power = Math.Round(power, 1);
           return power;
        }
        public static string text_to_xml(string profile_text)
        {
            // The first character is dropped whatever it is, and an empty string throws here.
            profile_text=profile_text.Substring(1);//remove |
            profile_text = profile_text.Replace(".otprofile", "");
            //check for print_var1
            string printVar1;
            string printVar2;
            if (profile_text.Contains('@'))
                {
                    // Takes the text between the first and second '@', or up to the end. It then
                    // removes every "@"+value occurrence so that the second check below sees only
                    // what remains.
                    printVar1 = profile_text.Split('@')[1];
                    profile_text = profile_text.Replace("@" + printVar1, "");
                    Properties.Settings.Default.print_var1 = printVar1;
                    Properties.Settings.Default.Save();
                }
            if (profile_text.Contains('@'))
            {
                printVar2 = profile_text.Split('@')[1];
                profile_text = profile_text.Replace("@" + printVar2, "");
                // A non-numeric second value shows a message and leaves print_var2 unchanged, but
                // the settings are still saved.
                try
                {
                    Properties.Settings.Default.print_var2 = Convert.ToInt32(printVar2);
                    Properties.Settings.Default.print_var2_running = 1;
                }
                catch (Exception)
                {
                    MessageBox.Show("Bad Numeric Parameter");

                }
                    Properties.Settings.Default.Save();
            }


            string xml = "";
            int count=0;
            int id_identifier;
            List<string> parameters = new List<string>();
            parameters.Add("SetCurrent");
            parameters.Add("EnableDimming");
            parameters.Add("DimmingMinLevel");
            parameters.Add("EnableNTCDerate");
            parameters.Add("NTCDerateStartR");
            parameters.Add("NTCDerateEndR");
            parameters.Add("NTCDerateMinLevel");
            parameters.Add("UseLEDSET");
            parameters.Add("Use0_10VDimming");
            parameters.Add("UseAstroDIM");

            parameters.Add("as_levnom");
            parameters.Add("as_lev1");
            parameters.Add("as_lev2");
            parameters.Add("as_lev3");
            parameters.Add("as_lev4");
            parameters.Add("as_DIMStart");
            parameters.Add("as_DIMDur1");
            parameters.Add("as_DIMDur2");
            parameters.Add("as_DIMDur3");
            parameters.Add("as_Location");

            parameters.Add("HasSoftStart");
            parameters.Add("HasDimToOff");
            parameters.Add("UseOTP");
            parameters.Add("CustomHexValue1");
            parameters.Add("CustomHexValue2");
            parameters.Add("CustomHexValue3");
            parameters.Add("CustomHexValueShortAddress");
            parameters.Add("VauxSelection");
            parameters.Add("VauxEnable");
            parameters.Add("ConstLumenEnabled");
            parameters.Add("ConstLumenkHours");
            parameters.Add("ConstLumenPercent");
            parameters.Add("EndOfLifeEnabled");
            parameters.Add("EndOfLifekHours");
            parameters.Add("DALIdefaultType");
            parameters.Add("DALIdefaultValue");
            parameters.Add("DALIdefaultPower");
            parameters.Add("EMCurrent");
            parameters.Add("EMOutputVoltage");
            parameters.Add("AbsMinCurrentMode");
            parameters.Add("SetCurrent2");
            parameters.Add("SetVoltageCh1");
            parameters.Add("SetVoltageCh2");
            parameters.Add("PowerCycleMode");
            parameters.Add("TWmode");
            parameters.Add("TWSelectedBoardNaed");
            parameters.Add("TWmaxLumens");
            parameters.Add("TWnumBoards");
            parameters.Add("CLEmode");
            parameters.Add("TW_CCT_CLE");
            parameters.Add("TW_CurrentWW_CLE");
            parameters.Add("TW_CurrentCW_CLE");
            parameters.Add("EnCLE_Curr5");
            parameters.Add("EnCLE_Curr6");
            parameters.Add("TW_VoltWW_CLE");
            parameters.Add("TW_VoltCW_CLE");
            // Field 0 is ignored, field 1 is the NAED, and each field n from 2 on becomes an
            // element named parameters[n-2]. The list order must therefore match the profile
            // layout, and with 56 names any profile over 58 fields throws. E.g. "|x|N1|700|1"
            // gives an OTMODEL element holding <SetCurrent>700</SetCurrent> and
            // <EnableDimming>1</EnableDimming>.
            string[] profile_split = profile_text.Split('|');
            count = 0;
            foreach (string str in profile_split)
            {
                if (count == 0)
                {
                    //do nothing
                }
                else if (count == 1)
                {
                    // -1 marks a NAED that is absent from the map.
                    id_identifier = -1;
                    try
                    {
                        if (naed_id_map.ContainsKey(str))
                        {

                            id_identifier = naed_id_map[str];

                        }
                    }
                    catch
                    {

                    }

                    xml += "<OTMODEL ID=\"" + id_identifier.ToString() + "\">\r\n";
                }
                else
                {
                    xml += "<" + parameters[count - 2] + ">" + str + "</" + parameters[count - 2] + ">\r\n";
                }
                
                count++;
            }
            xml += "</OTMODEL>";

            System.Console.WriteLine(xml);
            return xml;
        }
    }
}
