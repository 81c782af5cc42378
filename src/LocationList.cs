using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace OTProgramTool
{
    /// <summary>
    /// AstroDIM locations with their power-on (sunset) and power-off (next sunrise) times, loaded
    /// from a local file in the same way as LEDboardList.
    /// </summary>
    class LocationList
    {
        /// <summary>
        /// One dictionary of attributes per Location element, in file order. "Name" is the key
        /// into location_details.
        /// </summary>
        public List<Dictionary<string, string>> locations_dicts = new List<Dictionary<string, string>>();
        public Dictionary<string, LocationDetails> location_details = new Dictionary<string, LocationDetails>();

        public bool LoadFromXMLFile()
        {
            // The path is relative, so it resolves against the process working directory, like
            // LEDboards.otconfig.
            String filepath = "AstroDIMLocations.xml";
            if (System.IO.File.Exists(filepath) != true)
            {
                return false;
            }
            XmlTextReader xmlReader = new XmlTextReader(filepath);
            xmlReader.XmlResolver = null;
            try
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Location")
                    {
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        while (xmlReader.MoveToNextAttribute())
                        {
                            dict[xmlReader.Name] = xmlReader.Value;
                        }
                        LocationDetails details = new LocationDetails(ParseList(dict["PowerOn"]), ParseList(dict["PowerOff"]));
                        locations_dicts.Add(dict);
                        location_details[dict["Name"]] = details;
                    }
                }
            }
            finally
            {
                xmlReader.Close();
            }
            return true;
        }

        /// <summary>
        /// Space-separated day fractions, always with a decimal point.
        /// </summary>
        private static List<double> ParseList(string text)
        {
            return text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToList();
        }
    }

    /// <summary>
    /// Power-on and power-off times of one location, one value per period (month), as fractions
    /// of a day. Power-off is the next morning, so it is above 1.0 (1.25 = 06:00 next day).
    /// </summary>
    class LocationDetails
    {
        private List<double> power_on;
        private List<double> power_off;

        public LocationDetails(List<double> power_on, List<double> power_off)
        {
            this.power_on = power_on;
            this.power_off = power_off;
        }

        public double get_power_on_min() { return power_on.Min(); }
        public double get_power_on_max() { return power_on.Max(); }
        public double get_power_off_min() { return power_off.Min(); }
        public double get_power_off_max() { return power_off.Max(); }
        public List<double> get_power_on_list() { return power_on; }
        public List<double> get_power_off_list() { return power_off; }
    }
}
