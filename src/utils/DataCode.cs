/*
 * Reads four bytes from device memory through the main form's comPort and joins them MSB-first
 * into a 32-character string of binary digits. It then slices that string into fixed bit fields
 * and builds a text code from them. The static parse helpers split such a text code back into
 * year, day of year, line letter, serial and site letter.
 */
using System;
using MathNet.Numerics.LinearAlgebra;
using System.IO.Ports;
using MathNet.Numerics.LinearAlgebra.Double;

namespace OTProgramTool.utils
{
    class DataCode
    {
        /// <summary>
        /// Reads four bytes starting at the given address and decodes them into a date code.
        /// </summary>
        /// <param name="formMain">main form holding the communication port</param>
        /// <param name="startin_address">address of the first date code byte</param>
        /// <returns>the date code, or "N/A" when the memory is erased</returns>
        public static string GetDateCode(MainForm formMain,int startin_address)
        {
            // Grows by eight digits per byte, with the first byte leftmost, so Substring offsets
            // count bits from the top bit of the byte at startin_address.
            string binary_ser_num = "";
            byte value;
            int version = -1;
            string qDC = "";

            Console.WriteLine("****** Data Code Start ********");

            // aggregate the 4 byte into a 32-bit binary string
            formMain.comPort.GetByte(startin_address,out value);
            // PadLeft keeps leading zeros, so byte 5 becomes "00000101" instead of "101".
            binary_ser_num += Convert.ToString(value, 2).PadLeft(8, '0');
            Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}",startin_address ,value, binary_ser_num);

            formMain.comPort.GetByte(startin_address+1,out value);
            binary_ser_num += Convert.ToString(value, 2).PadLeft(8, '0');
            Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", startin_address + 1, value, binary_ser_num);


            formMain.comPort.GetByte(startin_address + 2,out value);
            binary_ser_num += Convert.ToString(value, 2).PadLeft(8, '0');
            Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", startin_address + 2, value, binary_ser_num);

            formMain.comPort.GetByte(startin_address + 3,out value);
            binary_ser_num += Convert.ToString(value, 2).PadLeft(8, '0');
            Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", startin_address + 3, value, binary_ser_num);

            version = 0;

            Console.WriteLine("****** Data Code v{0} ********", version + 1);

            if (version == 0)
            {
                // v1 logic
                if (binary_ser_num == "11111111111111111111111111111111")
                {
                    qDC = "N/A";
                }
                else
                {
                    // calculate year code
                    string year_string = binary_ser_num.Substring(0, 3);
                    int year_num = Convert.ToInt32(year_string, 2) + 14;
                    string year_code = year_num.ToString();

                    // calculate week code
                    string week_string = binary_ser_num.Substring(3, 6);
                    int week_num = Convert.ToInt32(week_string, 2);
                    // Six bits give weeks 0 to 63, padded to two digits.
                    string week_code = week_num.ToString().PadLeft(2, '0');

                    // calculate day code
                    string day_string = binary_ser_num.Substring(9, 3);
                    int day_num = Convert.ToInt32(day_string, 2);
                    string day_code = day_num.ToString();

                    string line_string = binary_ser_num.Substring(12, 3);
                    int line_num = Convert.ToInt32(line_string, 2);
                    // Line value 5 gives "G" and every other value gives "Z".
                    string line_code = line_num == 5 ? "G" : "Z";

                    string sloc_factor = binary_ser_num.Substring(15, 1);
                    string sloc = Convert.ToInt32(sloc_factor, 2) == 0 ? "M" : "P";

                    // calculate serial code
                    string serial_string = binary_ser_num.Substring(16, 16);
                    int serial_num = Convert.ToInt32(serial_string, 2);
                    // Sixteen bits give 0 to 65535, padded to five digits.
                    string serial_code = serial_num.ToString().PadLeft(5, '0');

                    qDC = year_code + week_code + day_code + line_code + serial_code + sloc;
                }
            }
            else if (version == 1)
            {
                // get the 5th byte for v2 logic
                formMain.comPort.GetByte(startin_address + 4,out value);
                binary_ser_num += Convert.ToString(value, 2).PadLeft(8, '0');
                Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", startin_address + 4, value, binary_ser_num);
                
                // calculate year code
                string year_string = binary_ser_num.Substring(1, 5);
                int year_num = Convert.ToInt32(year_string, 2) + 14;
                string year_code = year_num.ToString();
                Console.WriteLine("year_code: {0}",year_code);

                // calculate week code
                string week_string = binary_ser_num.Substring(6, 6);
                int week_num = Convert.ToInt32(week_string, 2);
                string week_code = week_num.ToString().PadLeft(2, '0');
                Console.WriteLine("week_code: {0}", week_code);

                // calculate day code
                string day_string = binary_ser_num.Substring(12, 3);
                int day_num = Convert.ToInt32(day_string, 2);
                string day_code = day_num.ToString();
                Console.WriteLine("day_code: {0}", day_code);

                // calculate serial code
                string serial_string = binary_ser_num.Substring(15, 17);
                int serial_num = Convert.ToInt32(serial_string, 2);
                string serial_code = serial_num.ToString().PadLeft(6, '0');
                Console.WriteLine("ser_code: {0}", serial_code);

                // calculate line code
                string line_string = binary_ser_num.Substring(32, 7);
                int line_num = Convert.ToInt32(line_string, 2);
                char line_code = '*';
                if (line_num > 0 && line_num <= 26)
                {
                    line_code = (char)(line_num + 0x40);
                }
                Console.WriteLine("line_code: {0}", line_code);

                // calculate fab code
                string fab_string = binary_ser_num.Substring(39, 1);
                string fab_code = Convert.ToInt32(fab_string, 2) == 0 ? "M" : "P";
                Console.WriteLine("fab_code: {0}", fab_code);

                qDC = year_code + week_code + day_code + line_code + serial_code + fab_code;
            }

            return qDC;
        }

        public static string parse_year(string serial_code)
        {
            // The first two characters; in the layout above the year is always two digits.
            return serial_code.Substring(0, 2);
        }

        public static string parse_julian_day(string serial_code)
        {
            int day = 0;
            // Counts days from week 1, day 0: for "15024G00042M", (2 - 1) * 7 + 4 = 11.
            day = (Convert.ToInt32(serial_code.Substring(2, 2)) - 1) * 7 + Convert.ToInt32(serial_code.Substring(4, 1));

            return day.ToString();
        }

        public static string parse_serial_num(string serial_code)
        {
            // Everything between index 6 and the final site letter, so it works for any serial
            // width: "00042" for the example above.
            return serial_code.Substring(6, serial_code.Length - 7);
        }

        public static string parse_line_code(string serial_code)
        {
            // Index 5 is the line letter, for example "G".
            return serial_code.Substring(5, 1);
        }

        public static string parse_site_code(string serial_code)
        {
            // The last character, for example "M".
            return serial_code.Substring(serial_code.Length - 1, 1);
        }
    }
}
