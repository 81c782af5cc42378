/*
 * Builds ZPL print strings for product labels from the caller's values and the application's saved
 * settings. get_layout takes one of two routes. When a custom ZPL template is enabled and
 * non-empty, it fills that template with string.Format and returns at once. Otherwise it builds
 * one field string per enabled setting and places those fields into a fixed template, stacking
 * them down the label with a shared line counter. get_fail_layout returns a fixed two-line label
 * with the word Fail and the current time. Nothing here talks to a printer; callers send the
 * returned string.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace OTProgramTool
{
    class Print_Label_Layout
    {

        ///<summary> <para>
        /// Lays out Profile, output current, and min dim level to be printed </para>
        ///</summary>
        ///<returns> A string containing the entire print data to be parsed by the printer.
        ///</returns>
        public string get_layout(string profile_name, string output_current, string min_dim_level, string hex_codes = "", string cct_minmax = "", Dictionary<string, string> programming_options = null)
        {
            string outputStr = "";
            // The slash and colon are escaped so that they print literally whatever the current
            // culture's separators are, giving month/day/year, hour:minutes and the culture's
            // AM/PM designator.
            string date_string = DateTime.Now.ToString("MM\\/dd\\/yyyy h\\:mm tt");

            bool print_profile = Properties.Settings.Default.print_profile;
            bool print_output = Properties.Settings.Default.print_output;
            bool print_date = Properties.Settings.Default.print_date;
            bool print_custom = Properties.Settings.Default.print_custom_text_enabled;
            bool print_dim = Properties.Settings.Default.print_min_dim_level;
            bool print_var1 = (Properties.Settings.Default.print_var2 != 0);
            // print_var2 is a number: any nonzero value turns the field on, and the same value is
            // printed later as the total in "Driver x of y".
            bool print_var2 = (Properties.Settings.Default.print_var2 != 0);
            bool print_cct_minmax = Properties.Settings.Default.print_cct_minmax;

            // The custom template route is taken only when the feature is on and the stored
            // template is non-empty; everything after this block is skipped.
            if (Properties.Settings.Default.print_use_custom_zpl && Properties.Settings.Default.print_custom_zpl != "")
            { 

                // This route requires programming_options to be non-null and to hold the keys
                // "Serial Number", "NAED" and "Device Name", because the indexer is used directly.
                string dataCode = programming_options["Serial Number"];
                string nae_id = programming_options["NAED"];

                // The serial number is passed to each utils.DataCode parser, and the five results
                // fill placeholders {2} to {6} of the custom template.
                string date_code_year_string = utils.DataCode.parse_year(dataCode);
                string date_code_day_string = utils.DataCode.parse_julian_day(dataCode);
                string date_code_serialnum_string = utils.DataCode.parse_serial_num(dataCode);
                string date_code_line_string = utils.DataCode.parse_line_code(dataCode);
                string date_code_site_string = utils.DataCode.parse_site_code(dataCode);
                // Names longer than 28 characters keep their first 28 and gain "...", so a
                // 30-character name becomes 31 characters.
                string device_name_string_2 = ((programming_options["Device Name"].Length <= 28) ? programming_options["Device Name"] : programming_options["Device Name"].Substring(0, 28) + "...");

                outputStr = Properties.Settings.Default.print_custom_zpl;
                // The placeholder map is {0} custom text, {1} NAED, {2}-{6} the serial-number
                // parts, {7} device name, {8} POInfo, {9} FixtureInfo, {10} profile, {11} output
                // current, {12} min dim level and {13} date. Any literal brace in the stored
                // template must be doubled, or Format throws.
                outputStr = string.Format(outputStr, Properties.Settings.Default.print_custom_label_text, nae_id, date_code_year_string, date_code_day_string, date_code_serialnum_string, date_code_line_string, date_code_site_string, device_name_string_2, Properties.Settings.Default.POInfo, Properties.Settings.Default.FixtureInfo, profile_name, output_current, min_dim_level, date_string);

                Console.WriteLine(outputStr);
                return outputStr;
            }
            // Inital Layout
            outputStr = @"
                ^XA
                    ^PW{7}
                    ^LH{0},0
                    ^FX fx - comment; cf-font; 
                    ^CFA,15
                        {1}
                        {2}
                        {3}
                        {4}
                        {5}
                        {6}
                        {8}
                        {9}
                        
                ^XZ";

            // Set spacing
            int new_line_increment = 0;

            // Top Label
            string profile_label = "";
            // At the end, the template's {0} takes the printer left offset in ^LH, {7} takes the
            // label width in ^PW, and the other slots take these field strings. A field whose
            // setting is off stays empty, so its slot prints nothing.
            string output_label = "";
            string min_dim_label = "";
            string date_label = "";
            string custom_label = "";
            string hex_label = "";
            string cct_minmax_label = "";
            string custom_label_var1 = "";
            string custom_label_var2 = "";

            if (print_custom)
            {
                // Each enabled field advances the shared counter and sits at y = 20 × counter.
                // With custom text and profile both on, custom text lands at y=20 and the profile
                // at y=40.
                new_line_increment += 1;
                custom_label = "^FO0," + (20 * new_line_increment) + "^FD" + Properties.Settings.Default.print_custom_label_text + "^FS";
                // Custom text is always the first field, so the counter is 1 here. The second copy
                // is drawn at (1,21), one dot right and down of the first, which makes the text
                // print heavier.
                custom_label += "^FO1," + (21 * new_line_increment) + "^FD" + Properties.Settings.Default.print_custom_label_text + "^FS";
            }

            if (print_profile)
            {
                new_line_increment += 1;
                // The string "empty" marks a missing profile and prints as N/A.
                if (profile_name == "empty")
                {
                    profile_label = "^FO0," + (20 * new_line_increment) + "^FD" + "N/A" + "^FS";
                }
                else
                {
                    profile_label = "^FO0," + (20 * new_line_increment) + "^FD" + profile_name + "^FS";
                }
            }

            if (print_output)
            {
                new_line_increment += 1;
                // "N/A" prints without a unit; any other value gets "mA" appended, so "350" prints
                // as "Output Current: 350mA".
                if (output_current == "N/A")
                {
                    output_label = "^FO0, " + (20 * new_line_increment) + " ^FD" + "Output Current: " + output_current + "^FS";
                }
                else
                {
                    output_label = "^FO0, " + (20 * new_line_increment) + " ^FD" + "Output Current: " + output_current + "mA" + "^FS";
                }

            }

            if (print_dim)
            {
                new_line_increment += 1;
                // A value of "10" prints as "Min Dim Level: 10 %".
                min_dim_label = "^FO0," + (20 * new_line_increment) + "^FD" + "Min Dim Level: " + min_dim_level + " %" + "^FS";
            }

            if (print_date)
            {
                new_line_increment += 1;
                date_label = "^FO0," + (20 * new_line_increment) + "^FD" + date_string + "^FS";
            }
            // This field is added only on 600-wide labels; on any other width it stays empty and
            // the counter does not move.
            if (print_var1 && Properties.Settings.Default.label_width == 600)
            {
                new_line_increment += 1;
                string var1_string = Properties.Settings.Default.print_var1;
                custom_label_var1 = "^FO0," + (20 * new_line_increment) + "^FD" + var1_string + "^FS";
            }

            if (print_var2)
            {
                if (Properties.Settings.Default.label_width == 600)
                {
                    new_line_increment += 1;

                    string var2_string = Properties.Settings.Default.print_var2.ToString();
                    string var2_string_running = Properties.Settings.Default.print_var2_running.ToString();
                    // Inside this branch the width is 600, so xShift = 600*2/3 = 400 and yShift =
                    // 190. The driver count therefore sits at a fixed spot rather than on the next
                    // stacked line, though the counter still advances.
                    int xShift = (Properties.Settings.Default.label_width == 300) ? 0 : (Properties.Settings.Default.label_width * 2) / 3;
                    int yShift = (Properties.Settings.Default.label_width == 300) ? (20 * new_line_increment) : 190;
                    custom_label_var2 = "^FO" + xShift + "," + yShift + "^FD" + "Driver " + var2_string_running + " of " + var2_string + "^FS";
                }

                // Writes the width and current line count to the console for every enabled var2,
                // even when no field was added.
                Console.WriteLine(String.Format("{0}/{1}", Properties.Settings.Default.label_width, new_line_increment));
            }

            if (print_cct_minmax)
            {
                new_line_increment += 1;
                cct_minmax_label = "^FO0," + (20 * new_line_increment) + "^FDCCT Min-Max: " + cct_minmax + " ^FS";
            }


            // Produce Output Label
            outputStr = string.Format(outputStr, Properties.Settings.Default.printer_left_offset, profile_label, output_label, min_dim_label, custom_label, date_label, cct_minmax_label, Properties.Settings.Default.label_width, custom_label_var1, custom_label_var2, hex_label);
            // The finished ZPL is echoed to the console before it is returned.
            Console.WriteLine(outputStr);

            return outputStr;
        }

        ///<summary> <para>
        /// Check the layout for a fail </para>
        ///</summary>
        ///<returns> A string containing the entire fail print data to be parsed by the printer.
        ///</returns>
        public string get_fail_layout()
        {
            // Uses the same culture-independent date format as get_layout.
            string date_string = DateTime.Now.ToString("MM\\/dd\\/yyyy h\\:mm tt");
            string outputStr = @"
                    ^XA
                        ^LH{0},0
                        ^FX fx - comment; cf-font; 
                        ^CFA,15
                            {1}
                            {2}
                    ^XZ";
            // Both lines have fixed positions, y=20 and y=40, because this label carries no
            // optional fields.
            string fail_label = "^FO0,20^FDFail^FS";
            string date = "^FO0,40^FD" + date_string + "^FS";

            // Only the left offset comes from settings; this template sets no ^PW print width.
            outputStr = string.Format(outputStr, Properties.Settings.Default.printer_left_offset, fail_label, date);

            return outputStr;
        }
    }
}
