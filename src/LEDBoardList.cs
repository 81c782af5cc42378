/*
 * Loads LED board definitions from LEDboards.otconfig in the working directory into a dictionary
 * keyed by each board's Naed attribute text. LoadFromXMLFile streams the XML and builds one
 * LEDboardDetails from the attributes of each Board element, with no schema or nesting checks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace OTProgramTool
{
    class LEDboardList
    {

        /// <summary>
        /// Keys are the raw Naed attribute strings, so "07" and "7" would be separate entries even
        /// though both parse to the same naed number. The dictionary is never cleared, so loading
        /// twice into one instance throws on the first repeated key.
        /// </summary>
        public Dictionary<string, LEDboardDetails> boards_dict = new Dictionary<string, LEDboardDetails>();

        /// <summary>
        /// Returns false only when the file is absent. Malformed XML, a missing attribute or an
        /// unparsable number throws out of this method, and the boards read up to that point stay
        /// in the dictionary.
        /// </summary>
        public bool LoadFromXMLFile()
        {
            String filepath = "LEDboards.otconfig";
            if(System.IO.File.Exists(filepath) != true)
            {
                return false;
            }            
            String file_contents = System.IO.File.ReadAllText(filepath);
            // Text that does not start with "<" is treated as non-XML and passed through
            // Utility.EncryptString before parsing. Plain XML is read as it is.
            if(file_contents.StartsWith("<") != true)
            {
                file_contents = Utility.EncryptString(file_contents);
            }
            System.IO.StringReader reader = new System.IO.StringReader(file_contents);            
            String actualElement = "";
            XmlTextReader xmlReader = new XmlTextReader(reader);
            // With no resolver, external DTDs and entities that the file references are not
            // fetched.
            xmlReader.XmlResolver = null;
            while (xmlReader.Read())
            {
                XmlNodeType nType = xmlReader.NodeType;
                if (nType == XmlNodeType.Element)
                {    
                    actualElement = xmlReader.Name;
                    if (actualElement == "Board")
                    {                                                                                
                        LEDboardDetails board = new LEDboardDetails();
                        // A missing attribute yields null, so int.Parse throws. The integer fields
                        // are parsed with the current culture, unlike the doubles below.
                        board.naed = int.Parse(xmlReader["Naed"]);
                        // The file holds dot-decimal values, so they are parsed with the invariant
                        // culture whatever the machine's culture.
                        board.x_ww = Double.Parse(xmlReader["x_ww"], CultureInfo.InvariantCulture);
                        board.y_ww = Double.Parse(xmlReader["y_ww"], CultureInfo.InvariantCulture);
                        board.Y_ww = Double.Parse(xmlReader["Y_ww"], CultureInfo.InvariantCulture);
                        board.I1_ww = Double.Parse(xmlReader["I1_ww"], CultureInfo.InvariantCulture);
                        board.I2_ww = Double.Parse(xmlReader["I2_ww"], CultureInfo.InvariantCulture);
                        board.x_cw = Double.Parse(xmlReader["x_cw"], CultureInfo.InvariantCulture);
                        board.y_cw = Double.Parse(xmlReader["y_cw"], CultureInfo.InvariantCulture);
                        board.Y_cw = Double.Parse(xmlReader["Y_cw"], CultureInfo.InvariantCulture);
                        board.I1_cw = Double.Parse(xmlReader["I1_cw"], CultureInfo.InvariantCulture);
                        board.I2_cw = Double.Parse(xmlReader["I2_cw"], CultureInfo.InvariantCulture);
                        board.numLedPerColor = int.Parse(xmlReader["numLedPerColor"]);
                        board.numStringsPerColor = int.Parse(xmlReader["numStringsPerColor"]);
                        board.minLedCurrent = int.Parse(xmlReader["minLedCurrent"]);
                        board.maxLedCurrent = int.Parse(xmlReader["maxLedCurrent"]);
                        board.LedStringVolt = int.Parse(xmlReader["LedStringVolt"]);
                        board.TcPhW = int.Parse(xmlReader["TcPhW"]);
                        board.TcPhC = int.Parse(xmlReader["TcPhC"]);
                        // Add throws ArgumentException when two Board elements share a Naed value.
                        boards_dict.Add(xmlReader["Naed"], board);                                                         
                   }
                }
            }
            return true;
        }
    }
}
