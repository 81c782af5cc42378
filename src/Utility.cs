/*
 * Static helpers that parse user-entered text into numbers and numeric arrays, XOR a string with a
 * repeating key, and copy a chart image to the clipboard. Each parser returns false on bad input
 * and writes its ref argument only on success, so a caller's preset value survives a failed parse.
 * The helpers share no state; the one-argument EncryptString only forwards Program.appGuid as the
 * key.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;

namespace OTProgramTool
{
    class Utility
    {
        public static bool StringToInt(string s, ref int number)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            else
            {
                // Text with a 0x or 0X prefix is read as hex one digit at a time: "0x1A" goes 0 →
                // 1 → 16+10 = 26. A bare prefix, a sign or any non-hex character returns false.
                if (s.StartsWith("0x") || s.StartsWith("0X"))
                {
                    if (s.Length == 2)
                    {
                        return false;
                    }
                    int value = 0, index;
                    for (index = 2; index < s.Length; index++)
                    {
                        // Each shift pushes earlier digits out the top, so only the last eight hex
                        // digits survive, and a top bit of 1 gives a negative result: "0xFFFFFFFF"
                        // yields -1.
                        value = value << 4;
                        if ((s[index] >= 'a') && (s[index] <= 'f'))
                        {
                            value += (s[index] - 'a') + 10;
                        }
                        else if ((s[index] >= 'A') && (s[index] <= 'F'))
                        {
                            value += (s[index] - 'A') + 10;
                        }
                        else if ((s[index] >= '0') && (s[index] <= '9'))
                        {
                            value += (s[index] - '0');
                        }
                        else
                        {
                            return false;
                        }
                    }
                    number = value;
                    Console.WriteLine(s + " = " + number);
                    return true;
                }
                else
                {
                    int value;
                    // Text without the prefix goes through Int32.TryParse under the current
                    // culture, which accepts a leading sign and surrounding white space.
                    if (Int32.TryParse(s, out value))
                    {
                        number = value;
                        return true;
                    }
                    return false;
                }
            }
        }

        public static bool StringToULong(string s, ref ulong number)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            else
            {
                if (s.StartsWith("0x") || s.StartsWith("0X"))
                {
                    if (s.Length == 2)
                    {
                        return false;
                    }
                    ulong value = 0;
                    int index;
                    for (index = 2; index < s.Length; index++)
                    {
                        // The same digit loop on a 64-bit value keeps the last sixteen hex digits.
                        value = value << 4;
                        if ((s[index] >= 'a') && (s[index] <= 'f'))
                        {
                            value += (ulong)((s[index] - 'a') + 10);
                        }
                        else if ((s[index] >= 'A') && (s[index] <= 'F'))
                        {
                            value += (ulong)((s[index] - 'A') + 10);
                        }
                        else if ((s[index] >= '0') && (s[index] <= '9'))
                        {
                            value += (ulong)(s[index] - '0');
                        }
                        else
                        {
                            return false;
                        }
                    }
                    number = value;
                    Console.WriteLine(s + " = " + number);
                    return true;
                }
                else
                {
                    int value;
                    // Decimal text is parsed as Int32, so decimal values outside that range, such
                    // as 5000000000, return false; only hex text reaches the wider ulong range.
                    if (Int32.TryParse(s, out value))
                    {
                        number = (ulong)value;
                        return true;
                    }
                    return false;
                }
            }
        }

        public static bool StringToIntArray(string s, ref int[] array)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            else
            {
                // Spaces, commas and semicolons all separate values, and runs of them collapse, so
                // "1, 2;;3" gives [1, 2, 3].
                string[] sa = s.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                // Input made only of separators, such as ",;", leaves no tokens and returns false.
                if (sa != null && (sa.Length > 0))
                {
                    int[] ia = new int[sa.Length];
                    int v = 0;
                    bool failed = false;
                    // The first token that fails to parse stops the loop, and the caller's array
                    // is left unchanged.
                    for (int i = 0; i < sa.Length; i++)
                    {
                        if (Int32.TryParse(sa[i], out v))
                        {
                            ia[i] = v;
                        }
                        else
                        {
                            failed = true;
                            break;
                        }
                    }
                    if (!failed)
                    {
                        array = ia;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Values are dot-decimal and parsed with the invariant culture; a comma separates values,
        /// so "1,5" splits into 1 and 5.
        /// </summary>
        public static bool StringToDoubleArray(string s, ref double[] array)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            else
            {
                string[] sa = s.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (sa != null && (sa.Length > 0))
                {
                    double[] da = new double[sa.Length];
                    double v = 0;
                    bool failed = false;
                    for (int i = 0; i < sa.Length; i++)
                    {
                        // NumberStyles.Float allows a sign, a decimal point and an exponent but no
                        // thousands separators, so "1.5;2e3" gives [1.5, 2000].
                        if (Double.TryParse(sa[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        {
                            da[i] = v;
                        }
                        else
                        {
                            failed = true;
                            break;
                        }
                    }
                    if (!failed)
                    {
                        array = da;
                        return true;
                    }
                }
                return false;
            }
        }

        public static string EncryptString(string s)
        {
            return EncryptString(s, Program.appGuid);
        }

        /// <summary>
        /// Each character is XORed with the key's characters in turn, restarting at the key's
        /// start. XOR undoes itself, so running the result through again with the same key restores
        /// the input. A null input or key returns null.
        /// </summary>
        public static string EncryptString(string s,  string key)
        {
            if (s == null || key  == null)
            {
                return null;
            }
            else
            {
                char[] ca = s.ToCharArray();
                int m = 0;
                for (int i = 0; i < ca.Length; i++)
                {
                    // m cycles through the key: with a three-character key, character 4 of the
                    // input uses key[1].
                    ca[i] = (char)(ca[i] ^ key[m]);
                    m++;
                    if (m == key.Length)
                    {
                        m = 0;
                    }
                }
                return new string(ca);
            }
        }


        public static void ChartCopyToClipboard(Chart chart)
        {
            if (chart  == null)
            {
                return;
            }
            using (var ms = new MemoryStream())
            {
                // The chart is rendered as a BMP into memory and decoded back into a Bitmap, which
                // is placed on the clipboard while the stream is still open.
                chart.SaveImage(ms, ChartImageFormat.Bmp);
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(ms);
                System.Windows.Forms.Clipboard.SetImage(img);
            }
        }
    }
}
