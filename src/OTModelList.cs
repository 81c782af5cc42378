/*
 * Reads a catalogue of OTModel entries from an XML file, prunes and orders them, and serves them
 * to WinForms combo boxes and index lookups. LoadFromXMLFile is the entry point. It streams the
 * file with XmlTextReader and fills one OTModel per OTMODEL element. It then drops models whose
 * HasInvalidInfo returns true, moves invisible models behind the visible ones, removes families
 * switched off in ProgramSettings, and calls PopulateCompatibleModelList to link replacement
 * chains and fill UpgradeDict. The other methods read Items afterwards, so they give useful
 * results only after a successful load. They rely on the visible models forming the front of
 * Items, counted by NumberOfVisibleItems.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Windows.Forms.DataVisualization.Charting;

namespace OTProgramTool
{
    /// <summary>
    /// Owns the loaded model list and the data derived from it; one instance is built with the
    /// program settings and filled by LoadFromXMLFile. Positions in Items double as the indices
    /// used by the combo boxes and the other lookup methods, so reordering Items from outside also
    /// changes what those indices refer to.
    /// </summary>
    public class OTModelList
    {
        /// <summary>
        /// Loaded models in list order. After a load, visible models come first and invisible ones
        /// follow, each group keeping its file order. FillModelComboList and IsItemOnModelList
        /// depend on that layout. The list is public, and changes made to it from outside are not
        /// reflected in NumberOfVisibleItems.
        /// </summary>
        public List<OTModel> Items;
        /// <summary>
        /// Program settings supplied by the constructor. In this class only the four dr_filter
        /// flags are read, and only during LoadFromXMLFile, so changing them later has no effect
        /// until the file is loaded again.
        /// </summary>
        public ProgramSettings Settings;
        /// <summary>
        /// Count of the visible models left after filtering, set near the end of LoadFromXMLFile.
        /// Because visible models are moved ahead of invisible ones, indices 0 to
        /// NumberOfVisibleItems - 1 are exactly the visible models, and IsItemOnModelList uses this
        /// as its bound. It starts at 0 and keeps its previous value when a load returns before
        /// reaching that step.
        /// </summary>
        private int NumberOfVisibleItems;
        /// <summary>
        /// Maps a model ID to the ID at the newest end of its replacement chain.
        /// PopulateCompatibleModelList fills it, only for models that have a newer successor.
        /// Entries are only added, never removed, and the dictionary is not cleared between loads,
        /// so a key from an earlier load keeps its first value.
        /// </summary>
        public Dictionary<int, int> UpgradeDict;

        //constructor:
        public OTModelList(ProgramSettings Settings)
        {            
            // Only stores the settings and creates empty collections. Items stays empty, and the
            // lookup methods find nothing, until LoadFromXMLFile runs.
            this.Settings = Settings;
            Items = new List<OTModel>();
            UpgradeDict = new Dictionary<int, int>();
        }

        /// <summary>
        /// Called while parsing a CopyFromID tag. It turns the model being read (the last item)
        /// into a clone of an earlier model with the given ID, so the XML only has to list the
        /// fields that differ. The clone replaces the current last object, so any values already
        /// read into that OTMODEL are lost. If no earlier model has the ID, nothing changes and the
        /// model keeps what it has.
        /// </summary>
        private void CopyFromIDToLastItem(int ID)
        {
            // The source must be an earlier item and the target is the last one, so with fewer
            // than two items there is nothing to copy from.
            if (Items.Count < 2)
                return;

            OTModel ot = null;
            // Stops before the last item so a model can't be its own source, and with duplicate
            // IDs the first one in file order wins. Example: with items whose IDs are 5, 7 and 5,
            // followed by the new model, CopyFromID 5 copies the item at index 0.
            for (int x = 0; x < Items.Count - 1; x++)
            {
                if (Items[x].IDValue == ID)
                {
                    ot = Items[x];
                    break;
                }
            }

            if (ot != null)
            {
                // The clone takes the last position, so every later tag in this OTMODEL writes
                // into the clone through Items.Last() and never into the source model.
                Items.RemoveAt(Items.Count - 1);
                Items.Add(ot.CreateClone());
                // The clone gets a new ProfileCompatibility built from an empty list, -1 and an
                // empty string instead of the source's object, so the source's upgrade data is not
                // carried over. A later ReplacedByID tag sets the field on this new object.
                Items.Last().ProfileUpgrade = new OTModel.ProfileCompatibility(new List<int>(), -1, "");
                // Visible is forced on even if the source model was hidden; a Visible tag after
                // CopyFromID can still turn it off.
                Items.Last().Visible = true;
            }
        }

        //load values from OT model list XML:
        public bool LoadFromXMLFile(string xmlFileName)
        {                
            // A missing file returns false at once, with no message and with Items left as they
            // were.
            if (!File.Exists(xmlFileName))
                return false;

            try
            {
                //Parsing XML:
                string str = File.ReadAllText(xmlFileName);
                // Content that does not begin with '<' is not taken as plain XML; it is first
                // passed through Utility.EncryptString, and that result is what gets parsed. Even
                // leading whitespace before '<' sends the text down this path.
                if (!str.StartsWith("<"))
                    str = Utility.EncryptString(str);

                StringReader theReader = new StringReader(str);
                // Items is cleared only after the file has been read, so a read failure keeps the
                // previous list. An exception during parsing, though, leaves a partly filled list
                // behind when the method returns false.
                Items.Clear();

                // Holds the name of the most recently opened element. End tags don't reset it, so
                // each text node is matched against the last start tag seen; for example, the text
                // in <CurrentMin>350</CurrentMin> is stored as CurrentMin.
                string name = "";
                XmlTextReader reader = new XmlTextReader(theReader);
                // A null resolver keeps the reader from fetching external resources, such as DTDs
                // or entities the document refers to.
                reader.XmlResolver = null;
                while (reader.Read())
                {                    
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = reader.Name;
                            // Each OTMODEL start tag appends a fresh model, and the field tags up
                            // to the next OTMODEL write into it through Items.Last().
                            if (name == "OTMODEL")
                                Items.Add(new OTModel());
                            break;
                        case XmlNodeType.Text:
                            // Text met before the first OTMODEL has no target and is skipped. The
                            // continue here moves on to the next Read of the while loop, not just
                            // out of the switch.
                            if (Items.Count <= 0)
                                continue;

                            // Reset for each text node. When a TryParse below fails, the break
                            // skips the assignment and the model field keeps its previous value.
                            int intVal = 0;
                            double doubleVal = 0.0;
                         
                            // Dispatches on the tag name, and in most cases the target field has
                            // the same name. A few tags map to differently named fields
                            // (HasEnableDEXAL, the DALIdimming address tags and several Lumi
                            // tags), so renaming either side needs care. Three parse styles
                            // appear. Int32.TryParse handles plain numbers, the Utility helpers
                            // write by ref into int, int-array and double-array fields, and
                            // invariant-culture parsing handles real numbers.
                            switch (name)
                            {
                                case "CopyFromID":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;
                                    
                                    // Must come right after the OTMODEL start tag, because it
                                    // replaces the model read so far with a clone and discards
                                    // fields already set. A CopyFromID value that doesn't parse as
                                    // an integer is ignored.
                                    CopyFromIDToLastItem(intVal);
                                    break;
                                case "PictureFile":
                                    Items.Last().PicFile = reader.Value;
                                    break;
                                case "Name":
                                    Items.Last().Name = reader.Value;
                                    break;
                                case "IDValue":
                                    // Int32.TryParse accepts an optional sign and surrounding
                                    // whitespace. Text such as '12.5' or '0x1F' fails, the break
                                    // skips the assignment, and IDValue keeps its earlier value.
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    // IDValue is the key used by CopyFromID, ReplacedByID links,
                                    // GetIndexFromID and UpgradeDict. IDs are not checked for
                                    // uniqueness while loading, and each lookup takes the first
                                    // match.
                                    Items.Last().IDValue = intVal;
                                    break;
                                case "NAED":
                                    // NAED is the text that PopulateCompatibleModelList later
                                    // joins into CompatibleNAEDs for every model in the same
                                    // chain.
                                    Items.Last().NAED = reader.Value;
                                    break;
                                case "FirmwareVersionAddress":
                                    // Address fields go through Utility.StringToInt with the field
                                    // passed by ref, so that helper decides which text forms it
                                    // accepts and whether the field changes.
                                    Utility.StringToInt(reader.Value, ref Items.Last().FirmwareVersionAddress);
                                    break;
                                case "FirmwareVersionAddress2":
                                    Utility.StringToInt(reader.Value, ref Items.Last().FirmwareVersionAddress2);
                                    break;
                                case "FirmwareVersionAddress3":
                                    Utility.StringToInt(reader.Value, ref Items.Last().FirmwareVersionAddress3);
                                    break;
                                case "SupportedFirmwareVersions":
                                    // One text node carries a whole list of integers, converted by
                                    // Utility.StringToIntArray straight into the model's array
                                    // field.
                                    Utility.StringToIntArray(reader.Value, ref Items.Last().SupportedFirmwareVersions);
                                    break;
                                case "DateCodeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().DateCodeAddress);
                                    break;
                                case "Families":
                                    // Families is split on commas with no trimming, so 'Compact,
                                    // Outdoor' gives 'Compact' and ' Outdoor'. The family filters
                                    // later match substrings, so the leading space does not stop a
                                    // match.
                                    Items.Last().Families = reader.Value.Split(',');
                                    break;
                                case "Visible":
                                    // Any non-zero integer means visible and '0' hides the model;
                                    // non-numeric text leaves Visible unchanged. Hidden models
                                    // stay in Items but are moved behind the visible ones after
                                    // parsing.
                                    if (int.TryParse(reader.Value, out intVal))
                                        Items.Last().Visible = intVal != 0 ? true : false;
                                    break;
                                case "ReplacedByID":
                                    // ReplacedByID lives in the model's ProfileUpgrade and links
                                    // the model to its successor. PopulateCompatibleModelList
                                    // follows these links and treats a value of 0 or less as no
                                    // successor.
                                    Utility.StringToInt(reader.Value, ref Items.Last().ProfileUpgrade.ReplacedByID);
                                    break;
                                case "CurrentMin":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    // CurrentMin, CurrentMax and CurrentStep together set the
                                    // values that FillCurrentComboList lists for this model.
                                    Items.Last().CurrentMin = intVal;
                                    break;
                                case "AbsMinCurrent":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().AbsMinCurrent = intVal;
                                    break;
                                case "AbsMinCurrentTrue1":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().AbsMinCurrentTrue1 = intVal;
                                    break;
                                case "AbsMinCurrentAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AbsMinCurrentAddress);
                                    break;
                                case "AbsMinCurrent_UserDimLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AbsMinCurrent_UserDimLevelAddress);
                                    break;
                                case "CurrentMax":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CurrentMax = intVal;
                                    break;
                                case "CurrentStep":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CurrentStep = intVal;
                                    break;
                                case "CurrentAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().CurrentAddress);
                                    break;
                                case "CurrentAddress2":
                                    Utility.StringToInt(reader.Value, ref Items.Last().CurrentAddress2);
                                    break;
                                case "VoltageMin":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().VoltageMin = intVal;
                                    break;
                                case "VoltageMax":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().VoltageMax = intVal;
                                    break;
                                case "TotalPow":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().TotalPow = intVal;
                                    break;
                                case "CctMin":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CctMin = intVal;
                                    break;
                                case "CctMax":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CctMax = intVal;
                                    break;
                                
                                case "CustomLECurrentMax":
                                    if(!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CustomLECurrentMax = intVal;
                                    break;
                                case "CustomLECurrentMin":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CustomLECurrentMin = intVal;
                                    break;
                                case "CurrentUnderPWM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CurrentUnderPWM = intVal;
                                    break;
                                case "MinDimmingUnderPWM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().MinDimmingUnderPWM = intVal;
                                    break;
                                case "DefaultSetCurrent":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;
                                    
                                    Items.Last().DefaultSetCurrent = intVal;
                                    break;
                                case "HasDimming":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;
                                    
                                    // The flag tags share this rule: 0 is false and any other
                                    // integer is true, so '1', '2' and '-1' all enable the
                                    // feature.
                                    Items.Last().HasDimming = intVal == 0 ? false : true;
                                    break;
                                case "DimmingModeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().DimmingModeAddress);
                                    break;
                                case "MinDimmingLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().MinDimmingLevelAddress);
                                    break;
                                case "MinDimmingLevel":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().MinDimmingLevel = intVal;
                                    break;
                                case "MinDimmingLimit":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().MinDimmingLimit = intVal;
                                    break;
                                case "Dimming0_10VCurveX":
                                    // Curve points are read as whole arrays by
                                    // Utility.StringToDoubleArray. X and Y come from separate
                                    // tags, and their lengths are not compared during loading.
                                    Utility.StringToDoubleArray(reader.Value, ref Items.Last().Dimming0_10VCurveX);
                                    break;
                                case "Dimming0_10VCurveY":
                                    Utility.StringToDoubleArray(reader.Value, ref Items.Last().Dimming0_10VCurveY);
                                    break;
                                case "Has0_10VDimming":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().Has0_10VDimming = intVal == 0 ? false : true;
                                    break;
                                case "CanDisableAllDimming":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().CanDisableAllDimming = intVal == 0 ? false : true;
                                    break;
                                case "Dim_0_10V_100PER_Factor":
                                    // The file holds dot-decimal values, read with the invariant
                                    // culture whatever the PC's regional settings.
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().Dim_0_10V_100PER_Factor = doubleVal;
                                    break;
                                case "MinDimmingPercentAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().MinDimmingPercentAddress);
                                    break;                                
                                case "HasDriverThermalProtection":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasDriverThermalProtection = intVal == 0 ? false : true;
                                    break;
                                case "DriverThermalProtectionDefaultState":
                                    Utility.StringToInt(reader.Value, ref Items.Last().DriverThermalProtectionDefaultState);
                                    break;
                                case "HasAstroDIM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasAstroDIM = intVal == 0 ? false : true;
                                    break;
                                case "AsLevnomAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsLevnomAddress);
                                    break;
                                case "AsLev1Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsLev1Address);
                                    break;
                                case "AsLev2Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsLev2Address);
                                    break;
                                case "AsLev3Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsLev3Address);
                                    break;
                                case "AsLev4Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsLev4Address);
                                    break;
                                case "AsDIMStartAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsDIMStartAddress);
                                    break;
                                case "AsDIMDur1Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsDIMDur1Address);
                                    break;
                                case "AsDIMDur2Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsDIMDur2Address);
                                    break;
                                case "AsDIMDur3Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().AsDIMDur3Address);
                                    break;
                                case "HasSensorDIM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasSensorDIM = intVal == 0 ? false : true;
                                    break;                            
                                case "HasLumiDIM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasLumiDIM = intVal == 0 ? false : true;
                                    break;
                                case "HasDALI":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasDALI = intVal == 0 ? false : true;
                                    break;
                                case "DALIdefaultPower":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().DALIdefaultPower = intVal;
                                    break;
                                case "DALIdimmingValueAddress":
                                    // The tag spells DALI in capitals but the field is
                                    // DaliDimmingValueAddress. The same holds for
                                    // DALIdimmingTypeAddress below.
                                    Utility.StringToInt(reader.Value, ref Items.Last().DaliDimmingValueAddress);
                                    break;
                                case "DALIdimmingTypeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().DaliDimmingTypeAddress);
                                    break;
                                case "DALIModFlagAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().DALIModFlagAddress);
                                    break;
                                case "DALIdefaultType":
                                    // Read as a double with the current culture, then
                                    // Convert.ToInt32 rounds to the nearest integer, with halves
                                    // going to the even neighbour. On a system using '.' as the
                                    // decimal separator, '2.4' gives 2, '2.5' gives 2 and '3.5'
                                    // gives 4. A value beyond the Int32 range makes
                                    // Convert.ToInt32 throw, which ends the whole load through the
                                    // catch below.
                                    if (!Double.TryParse(reader.Value, out doubleVal))
                                        break;

                                    Items.Last().DALIdefaultType = Convert.ToInt32(doubleVal);
                                    break;
                                case "DALIdefaultValue":
                                    Utility.StringToInt(reader.Value, ref Items.Last().DALIdefaultValue);
                                    break;
                                case "HasNTCDerating":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasNTCDerating = intVal == 0 ? false : true;
                                    break;
                                case "NTCDerate_ShowWarning":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().NTCDerate_ShowWarning = intVal == 0 ? false : true;
                                    break;
                                case "NTCDerateEnableAddress":                            
                                    Utility.StringToInt(reader.Value, ref Items.Last().NTCDerateEnableAddress);
                                    break;
                                case "NTCDerateStartAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().NTCDerateStartAddress);
                                    break;
                                case "NTCDerateEndAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().NTCDerateEndAddress);
                                    break;
                                case "NTCDerateMinLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().NTCDerateMinLevelAddress);
                                    break;
                                case "NTCDerateStartR":
                                    // Invariant-culture parsing, as for Dim_0_10V_100PER_Factor.
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().NTCDerateStartR = doubleVal;
                                    break;
                                case "NTCDerateEndR":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().NTCDerateEndR = doubleVal;
                                    break;
                                case "NTCDerateMinLevel":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().NTCDerateMinLevel = intVal;
                                    break;
                                case "NTCDerateMinR":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().NTCDerateMinR = doubleVal;
                                    break;
                                case "NTCDerateMaxR":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().NTCDerateMaxR = doubleVal;
                                    break;
                                case "NTCDeratePullupR":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().NTCDeratePullupR = doubleVal;
                                    break;
                                case "NTCDeratingBehavior":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().NTCDeratingBehavior = intVal;
                                    break;
                                case "NTCDefaultState":
                                    Utility.StringToInt(reader.Value, ref Items.Last().NTCDefaultState);
                                    break;
                                case "NTCTopMinOutputLevel":
                                    Utility.StringToInt(reader.Value, ref Items.Last().NTCTopMinOutputLevel);
                                    break;
                                case "HasInternalNTCDerating":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasInternalNTCDerating = intVal == 0 ? false : true;
                                    break;
                                case "InternalNTCDerateStartAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().InternalNTCDerateStartAddress);
                                    break;
                                case "InternalNTCDerateEndAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().InternalNTCDerateEndAddress);
                                    break;
                                case "InternalNTCDerateMinLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().InternalNTCDerateMinLevelAddress);
                                    break;
                                case "InternalNTCDerateStartT":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().InternalNTCDerateStartT = doubleVal;
                                    break;
                                case "InternalNTCDerateEndT":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().InternalNTCDerateEndT = doubleVal;
                                    break;
                                case "InternalNTCDerateMinLevel":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().InternalNTCDerateMinLevel = intVal;
                                    break;
                                case "HasShortDeratingRange":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasShortDeratingRange = intVal == 0 ? false : true;
                                    break;
                                case "UseEnableByte1":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().UseEnableByte1 = intVal == 0 ? false : true;
                                    break;
                                case "UseEnableByte2":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().UseEnableByte2 = intVal == 0 ? false : true;
                                    break;
                                case "EnableByte1Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EnableByte1Address);
                                    break;
                            
                                case "EnableByte1Default":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EnableByte1Default);
                                    break;
                                case "EnableByte2Default":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EnableByte2Default);
                                    break;

                                // EnableBit values are stored as the integers written in the file;
                                // a failed parse leaves the previous value.
                                case "EnableBit0_10VDimming":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBit0_10VDimming = intVal;
                                    break;
                                case "EnableBitFixedOutput":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitFixedOutput = intVal;
                                    break;
                                case "EnableBitDALIPower":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitDALIPower = intVal;
                                    break;
                                case "EnableBitSoftStart":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitSoftStart = intVal;
                                    break;
                                case "EnableBitDimToOff":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitDimToOff = intVal;
                                    break;
                                case "EnableBitEM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitEM = intVal;
                                    break;
                                case "EnableBitNTCDerate":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitNTCDerate = intVal;
                                    break;
                                case "EnableBitInternalNTCDerate":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitInternalNTCDerate = intVal;
                                    break;
                                case "EnableBitConstLumen":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitConstLumen = intVal;
                                    break;
                                case "EnableBitVaux":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitVaux = intVal;
                                    break;
                            
                                case "EnableBitLumi":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitLumi = intVal;
                                    break;
                                case "EnableBitLEDSET":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitLEDSET = intVal;
                                    break;
                                case "EnableBitAstroDIM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitAstroDIM = intVal;
                                    break;
                                case "EnableBitSensorDIM":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitSensorDIM = intVal;
                                    break;
                                case "SensorDIMOptionBit_ReversePolarity":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().SensorDIMOptionBit_ReversePolarity = intVal;
                                    break;
                                case "SensorDIMOptionBit_OutputOff":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().SensorDIMOptionBit_OutputOff = intVal;
                                    break;
                            
                                case "EnableBitOTP":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitOTP = intVal;
                                    break;
                                case "EnableBitEndOfLife":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitEndOfLife = intVal;
                                    break;                            
                                case "EnableBitDALIMode":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitDALIMode = intVal;
                                    break;
                                case "EnableBitTW":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitTW = intVal;
                                    break;
                                case "EnableBitCLE":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EnableBitCLE = intVal;
                                    break;

                                case "HasVaux":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasVaux = intVal == 0 ? false : true;
                                    break;
                                // VauxVoltages holds a list, converted with
                                // Utility.StringToIntArray like SupportedFirmwareVersions.
                                case "VauxVoltages":
                                    Utility.StringToIntArray(reader.Value, ref Items.Last().VauxVoltages);
                                    break;
                                case "VauxVoltageAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().VauxVoltageAddress);
                                    break;
                                case "VauxDefaultSelection":
                                    Utility.StringToInt(reader.Value, ref Items.Last().VauxDefaultSelection);
                                    break;
                                case "VauxBehavior":
                                    Utility.StringToInt(reader.Value, ref Items.Last().VauxBehavior);
                                    break;
                                case "VauxEnable":
                                    Utility.StringToInt(reader.Value, ref Items.Last().VauxEnable);
                                    break;
                                
                                case "HasConstLumen":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasConstLumen = intVal == 0 ? false : true;
                                    break;
                                case "ConstLumenTableAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().ConstLumenTableAddress);
                                    break;
                                case "ConstLumenWordSize":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().ConstLumenWordSize = intVal;
                                    break;                                
                                case "ConstLumenDefaultkHours":
                                    Utility.StringToIntArray(reader.Value, ref Items.Last().ConstLumenDefaultkHours);
                                    break;
                                case "ConstLumenDefaultPercent":
                                    Utility.StringToIntArray(reader.Value, ref Items.Last().ConstLumenDefaultPercent);
                                    break;

                                case "HasEndOfLifeIndicator":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasEndOfLifeIndicator = intVal == 0 ? false : true;
                                    break;
                                case "EndOfLifekHoursAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EndOfLifekHoursAddress);
                                    break;
                                case "EndOfLifeDimAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EndOfLifeDimAddress);
                                    break;
                                case "EndOfLifeDimValue":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EndOfLifeDimValue = intVal;
                                    break;                            
                                case "HasLEDSET":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasLEDSET = intVal == 0 ? false : true;
                                    break;
                                case "HasRunTime":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasRunTime = intVal == 0 ? false : true;
                                    break;
                                case "RunTimeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().RunTimeAddress);
                                    break;
                                case "RunTimeAddressKhr":
                                    Utility.StringToInt(reader.Value, ref Items.Last().RunTimeAddressKhr);
                                    break;
                                case "RunTimeAddressMin":
                                    Utility.StringToInt(reader.Value, ref Items.Last().RunTimeAddressMin);
                                    break;
                                case "RunTimeAddressHr":
                                    Utility.StringToInt(reader.Value, ref Items.Last().RunTimeAddressHr);
                                    break;
                                case "HasDimToOff":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    // Unlike the other Has tags, HasDimToOff and HasSoftStart keep
                                    // the raw integer instead of turning it into a bool.
                                    Items.Last().HasDimToOff = intVal;
                                    break;
                                case "HasSoftStart":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasSoftStart = intVal;
                                    break;
                                case "HasEnableDEXAL":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    // The tag HasEnableDEXAL sets the field HasDEXAL, with 0
                                    // meaning false and other integers true.
                                    Items.Last().HasDEXAL = intVal == 0 ? false : true;                                
                                    break;
                                case "TempAddressLog1":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TempAddressLog1);
                                    break;
                                case "TempAddressLog2":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TempAddressLog2);
                                    break;
                                case "TempAddressLog3":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TempAddressLog3);
                                    break;
                                case "OTPcounterAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().OTPcounterAddress);
                                    break;
                                case "HasEMmode":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasEMmode = intVal == 0 ? false : true;
                                    break;
                                case "EMCurrentAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EMCurrentAddress);
                                    break;
                                case "EMCurrent":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EMCurrent);
                                    break;
                                case "EMOutputVoltageAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EMOutputVoltageAddress);
                                    break;
                                case "EMOutputVoltage":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EMOutputVoltage);
                                    break;
                                case "EMCurrentMin":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EMCurrentMin);
                                    break;
                                case "EMCurrentMax":
                                    Utility.StringToInt(reader.Value, ref Items.Last().EMCurrentMax);
                                    break;
                                case "EM_Has3YearWarranty":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().EM_Has3YearWarranty = intVal == 0 ? false : true;
                                    break;
                                case "EM_3YearWarrantyMaxPwr":
                                    // Invariant-culture parsing, as above.
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().EM_3YearWarrantyMaxPwr = doubleVal;
                                    break;
                                case "EM_5YearWarrantyMaxPwr":
                                    if (!double.TryParse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleVal))
                                        break;

                                    Items.Last().EM_5YearWarrantyMaxPwr = doubleVal;
                                    break;

                                case "SaveAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SaveAddress);
                                    break;                             
                                case "HasCustomHexFields":
                                    if (!Int32.TryParse(reader.Value, out intVal))
                                        break;

                                    Items.Last().HasCustomHexFields = intVal == 0 ? false : true;
                                    break;
                                case "CustomHexField1Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().CustomHexField1Address);
                                    break;
                                case "CustomHexField2Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().CustomHexField2Address);
                                    break;
                                case "CustomHexField3Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().CustomHexField3Address);
                                    break;
                                case "CustomHexFieldShortAddressAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().CustomHexFieldShortAddressAddress);
                                    break;                                
                                case "PowerCycleModeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().PowerCycleModeAddress);
                                    break;
                                case "OT_Programmer_FlagAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().OT_Programmer_FlagAddress);
                                    break;
                                case "OT_Programmer_CounterAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().OT_Programmer_CounterAddress);
                                    break;
                                case "TW_K0_WW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K0_WW_CLEAddress);
                                    break;
                                case "TW_K1_WW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K1_WW_CLEAddress);
                                    break;
                                case "TW_K2_WW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K2_WW_CLEAddress);
                                    break;
                                case "TW_K3_WW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K3_WW_CLEAddress);
                                    break;
                                case "TW_K0_CW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K0_CW_CLEAddress);
                                    break;
                                case "TW_K1_CW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K1_CW_CLEAddress);
                                    break;
                                case "TW_K2_CW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K2_CW_CLEAddress);
                                    break;
                                case "TW_K3_CW_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_K3_CW_CLEAddress);
                                    break;
                                case "TW_Mean_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_Mean_CLEAddress);
                                    break;
                                case "TW_Std_CLEAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_Std_CLEAddress);
                                    break;                            
                                case "TW_TcPhWAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_TcPhWAddress);
                                    break;
                                case "TW_TcPhCAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_TcPhCAddress);
                                    break;
                                case "TW_CxwwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CxwwAddress);
                                    break;
                                case "TW_CywwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CywwAddress);
                                    break;
                                case "TW_LFwwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_LFwwAddress);
                                    break;
                                case "TW_I2_wwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_I2_wwAddress);
                                    break;
                                case "TW_I1_wwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_I1_wwAddress);
                                    break;
                                case "TW_CxcwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CxcwAddress);
                                    break;
                                case "TW_CycwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CycwAddress);
                                    break;
                                case "TW_LFcwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_LFcwAddress);
                                    break;
                                case "TW_I2_cwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_I2_cwAddress);
                                    break;
                                case "TW_I1_cwAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_I1_cwAddress);
                                    break;
                                case "TW_LgAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_LgAddress);
                                    break;
                                case "TW_NumberStrAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_NumberStrAddress);
                                    break;
                                case "TW_AbsMinCurrentAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_AbsMinCurrentAddress);
                                    break;
                                case "TW_MaxLumenAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_MaxLumenAddress);
                                    break;                            
                                case "LE_NeadAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LE_NeadAddress);
                                    break;
                                case "TW_CLE_Tc0Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CLE_Tc0Address);
                                    break;
                                case "TW_CLE_Tc1Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CLE_Tc1Address);
                                    break;
                                case "TW_CLE_Tc2Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CLE_Tc2Address);
                                    break;
                                case "TW_CLE_Tc3Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CLE_Tc3Address);
                                    break;
                                case "TW_CLE_Tc4Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CLE_Tc4Address);
                                    break;
                                case "TW_CLE_Tc5Address":
                                    Utility.StringToInt(reader.Value, ref Items.Last().TW_CLE_Tc5Address);
                                    break;

                                case "SensorDIMOptionAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorDIMOptionAddress);
                                    break;
                                case "SensorOnDIMLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorOnDIMLevelAddress);
                                    break;
                                case "SensorOffDIMLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorOffDIMLevelAddress);
                                    break;
                                case "SensorActiveFadeTimeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorActiveFadeTimeAddress);
                                    break;
                                case "SensorInactiveFadeTimeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorInactiveFadeTimeAddress);
                                    break;
                                case "SensorInactiveHoldTimeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorInactiveHoldTimeAddress);
                                    break;
                                case "SensorSwitchOffTimeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().SensorSwitchOffTimeAddress);
                                    break;
                                case "LumiGTINAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiGTINAddress);
                                    break;
                                case "LumiIDAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiIDAddress);
                                    break;
                                case "LumiYearAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiYearAddress);
                                    break;
                                case "LumiLightDistTypeAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiLightDistTypeAddress);
                                    break;
                                case "LumiWeekAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiWeekAddress);
                                    break;
                                case "LumiPowerAddress":
                                    // Several Lumi tags write to fields with other names.
                                    // LumiPowerAddress goes to LumiInputPowerAddress, and below,
                                    // LumiOutputAddress, LumiIdentificationAddress, LumiCRIAddress
                                    // and LumiCCTAddress go to differently named fields too.
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiInputPowerAddress);
                                    break;
                                case "LumiMinDimLevelAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiMinDimLevelAddress);
                                    break;
                                case "LumiMinVoltageAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiMinVoltageAddress);
                                    break;
                                case "LumiMaxVoltageAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiMaxVoltageAddress);
                                    break;
                                case "LumiOutputAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiLightOutputAddress);
                                    break;
                                case "LumiIdentificationAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiAdditionalInfoAddress);
                                    break;
                                case "LumiColorAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiColorAddress);
                                    break;
                                case "LumiCRIAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiColorIndexAddress);
                                    break;
                                case "LumiCCTAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiColorTempratureAddress);
                                    break;
                                case "LumiContentFormatIDAddress":
                                    Utility.StringToInt(reader.Value, ref Items.Last().LumiContentFormatIDAddress);
                                    break;                              
                                // Tags without a case, including text directly inside OTMODEL or a
                                // root element, are ignored, so the file can carry extra tags
                                // without breaking the load.
                                default:
                                    break;
                            }
                            // Only Element and Text nodes are acted on. End tags, whitespace,
                            // comments and CDATA sections fall through the outer switch, so a
                            // value wrapped in CDATA is not read.
                            break;
                    }
                }
            }                        
            catch (Exception e)
            {
                // Any exception from reading or parsing, such as malformed XML, shows its message
                // and returns false. Validation, filtering and chain linking are then skipped, and
                // Items may hold a partial list.
                MessageBox.Show(e.Message, StringRes.String_ProgramName);
                return false;
            }

            //remove invalid ots
            bool modelRemoved = false;
            // Walks backwards so RemoveAt doesn't shift the items still to be checked; a forward
            // loop with the same index would skip the item after each removal.
            for (int x = Items.Count - 1; x >= 0; x--)
            {                    
                if (Items[x].HasInvalidInfo())
                {
                    // The name and ID go to the console for diagnosis; the user sees only the
                    // summary message below.
                    Console.WriteLine(Items[x].Name + ":" + Items[x].IDValue + " is removed due to data error");
                    Items.RemoveAt(x);
                    modelRemoved = true;
                }
            }

            if (modelRemoved)
            {
                // Shown once, however many models were removed.
                MessageBox.Show(StringRes.Msg_OTModelRemoved, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }              
            
            // Scratch list, used first for the invisible models and then, after Clear, for the
            // models to filter out.
            List<OTModel> ExcludedModels = new List<OTModel>();

            //move invisible models to end                
            ExcludedModels.AddRange(Items.Where(x => x.Visible.Equals(false)));
            // RemoveAll and AddRange keep relative order, so visible models stay in file order at
            // the front and invisible ones in file order at the back. Example: V1, H1, V2, H2
            // becomes V1, V2, H1, H2.
            Items.RemoveAll(x => ExcludedModels.Contains(x));
            Items.AddRange(ExcludedModels);
            ExcludedModels.Clear();

            //filtering:
            if(!Settings.dr_filter1)
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("Compact"))));

            // Each cleared flag excludes models that have any Families entry containing the word
            // as a substring, so 'DALI' below also matches an entry like 'DALI-2'. A model in two
            // excluded families is added twice, which does no harm because the removal only tests
            // membership.
            if(!Settings.dr_filter2)
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("Linear"))));

            if(!Settings.dr_filter3)
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("Outdoor"))));

            if (!Settings.dr_filter4)
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("DALI"))));
            
            // Removal keeps order, so the visible-first layout survives filtering. Filtered models
            // are gone from Items entirely, so GetIndexFromID can't find them and they can't join
            // replacement chains.
            Items.RemoveAll(x => ExcludedModels.Contains(x));
            // Counted after filtering, so the count matches the visible front of the final list.
            NumberOfVisibleItems = Items.Count(x => x.Visible); //get visible models number

            //populate compatible models
            PopulateCompatibleModelList();
            
            // Success means at least one model remains, visible or not. A file whose models were
            // all removed or filtered returns false, even though Items and the chain data have
            // already been rebuilt for the empty list.
            return Items.Count > 0;
        }

        /// <summary>
        /// Lists visible model names in Items order and selects the first. Visible models are the
        /// front of Items after a load, so the combo's SelectedIndex equals the model's index in
        /// Items. It can be passed straight to FillCurrentComboList or IsItemOnModelList.
        /// </summary>
        public void FillModelComboList(ComboBox cbox)
        {
            if (cbox == null)
                return;

            // Cleared first, so calling again after a reload replaces the entries instead of
            // adding to them.
            cbox.Items.Clear();

            foreach (var it in Items)
            {
                if (it.Visible == true)
                    cbox.Items.Add(it.Name);
            }

            // With no visible models nothing is selected, and SelectedIndex stays -1 after the
            // Clear above.
            if (cbox.Items.Count > 0)            
                cbox.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the combo with current values for the model at indexOT, from CurrentMin to
        /// CurrentMax in CurrentStep steps, each shown as '&lt;value&gt; mA', and selects the
        /// first. An index outside Items returns before the Clear, so the combo keeps its old
        /// entries.
        /// </summary>
        public void FillCurrentComboList(ComboBox cbox, int indexOT)
        {
            if (cbox == null)
                return;

            if (indexOT < 0 || indexOT >= Items.Count)
                return;
            
            cbox.Items.Clear();

            int current = Items[indexOT].CurrentMin;
            // CurrentStep has to be positive for this loop to end. With min 350, step 100 and max
            // 550 it adds 350, 450 and 550 and stops with current at 650. The check below then
            // sees 650 - 100 = 550, which is not below the maximum, so 550 isn't listed twice. If
            // CurrentMin is above CurrentMax nothing is added.
            while (current <= Items[indexOT].CurrentMax)
            {
                cbox.Items.Add(current.ToString() + " mA");
                current += Items[indexOT].CurrentStep;
            }

            // A maximum that the steps pass over is listed last: min 350, step 100, max 500 gives
            // 350, 450, 500 mA.
            if (cbox.Items.Count > 0 && current - Items[indexOT].CurrentStep < Items[indexOT].CurrentMax)
                cbox.Items.Add(Items[indexOT].CurrentMax.ToString() + " mA");

            // Selecting index 0 picks CurrentMin; an empty range leaves the combo cleared with no
            // selection.
            if (cbox.Items.Count > 0)
                cbox.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Linear search that returns the position of the first model with the given ID, or -1 if
        /// none matches or Items is null. Invisible models are found too, so the index can lie at
        /// or beyond NumberOfVisibleItems.
        /// </summary>
        public int GetIndexFromID(int ID)
        {
            if (Items == null)
                return -1;

            for (int x = 0; x < Items.Count; x++)
            {
                if (Items[x].IDValue == ID)
                    return x;
            }
            return -1;
        }

        /// <summary>
        /// Swaps two entries of Items in place. NumberOfVisibleItems is not updated, so swapping a
        /// visible model with an invisible one moves the hidden model into the range that
        /// IsItemOnModelList accepts.
        /// </summary>
        public void FlipItems(int from_index, int to_index)
        {
            // Only -1, the not-found value of GetIndexFromID, is screened out; any other index
            // outside Items makes the list indexer throw ArgumentOutOfRangeException.
            if (from_index == -1 || to_index == -1)
                return;

            Console.WriteLine("FlipItems");
            // Both references are taken before either slot is written, so neither model is lost;
            // equal indices leave the list unchanged.
            OTModel copiedItem = Items[from_index];
            OTModel replacedItem = Items[to_index];

            Items[from_index] = replacedItem;
            Items[to_index] = copiedItem;
        }

        /// <summary>
        /// Tells whether an index falls inside the visible front of Items, meaning it is one of the
        /// entries FillModelComboList shows. Example: with 12 visible models, indices 0 to 11
        /// return true, while 12 and above return false, as do negative indices.
        /// </summary>
        public bool IsItemOnModelList(int item_index)
        {
            if (item_index < 0)
                return false;

            // Correct only while the layout from LoadFromXMLFile holds; after FlipItems or outside
            // reordering the answer can disagree with the models' Visible flags.
            return item_index < NumberOfVisibleItems; 
        }

        /// <summary>
        /// For each model, builds the whole replacement chain it belongs to, oldest to newest, from
        /// the ReplacedByID links. It walks forward to the newest successor, then backward through
        /// models that name the current one as their replacement. The chain's IDs and distinct
        /// NAEDs go into the model's ProfileUpgrade, and models with a newer successor get an
        /// UpgradeDict entry. The links must not form a cycle, such as a model replaced by itself,
        /// or the walks never end.
        /// </summary>
        private void PopulateCompatibleModelList()
        {
            foreach (var it in Items)
            {
                // The chain starts with the model itself, so it is never empty and LastOrDefault
                // below always returns a real ID.
                List<int> tmpIDList = new List<int>() { it.IDValue };
                List<string> tmpNAEDList = new List<string>() { it.NAED };

                var currentOT = it;
                // Forward walk: follows ReplacedByID while it is positive and appends each
                // successor. Example: if 10 is replaced by 20 and 20 by 30, starting at 20 the
                // list becomes 20, 30.
                while (currentOT.ProfileUpgrade.ReplacedByID > 0)
                {
                    int index = GetIndexFromID(currentOT.ProfileUpgrade.ReplacedByID);
                    // A successor ID that isn't in Items, for instance because its model was
                    // filtered out or removed as invalid, ends the chain at the current model.
                    if (index < 0)
                        break;
                    
                    currentOT = Items[index];
                    tmpIDList.Add(currentOT.IDValue);
                    // Every ID is kept, but each NAED is kept only once, in order of first
                    // appearance, so several models sharing one NAED give a single NAED entry.
                    if(!tmpNAEDList.Contains(currentOT.NAED))
                        tmpNAEDList.Add(currentOT.NAED);
                }

                // The backward walk restarts from the model itself and prepends predecessors, so
                // the IDs end up oldest first.
                currentOT = it;
                int previous_index;
                do
                {
                    // FindIndex returns the first model whose ReplacedByID names the current one.
                    // If two models share the same replacement, only the earlier one in Items
                    // joins this chain. Continuing the example, starting at 20 it finds 10, giving
                    // 10, 20, 30.
                    previous_index = Items.FindIndex(x => x.ProfileUpgrade.ReplacedByID == currentOT.IDValue);
                    if (previous_index != -1)
                    {
                        currentOT = Items[previous_index];
                        tmpIDList.Insert(0, currentOT.IDValue);
                        if (!tmpNAEDList.Contains(currentOT.NAED))
                            tmpNAEDList.Insert(0, currentOT.NAED);
                    }
                }
                while (previous_index != -1);

                // The chain is copied into a new list, so models in the same chain each get their
                // own list object.
                it.ProfileUpgrade.CompatibleIDList = new List<int>(tmpIDList);
                // NAEDs are joined with '/', so a chain with two distinct NAEDs A and B gives
                // 'A/B'.
                it.ProfileUpgrade.CompatibleNAEDs = string.Join("/", tmpNAEDList);
                // The last ID is the newest model in the chain. In the example, 10 and 20 both map
                // to 30, while 30 is its own newest model and gets no entry.
                int last_supporting_ID = it.ProfileUpgrade.CompatibleIDList.LastOrDefault();
                // ContainsKey prevents the duplicate-key exception that Add would throw on a
                // second load, since UpgradeDict is never cleared. A key therefore keeps the value
                // it got first.
                if (last_supporting_ID != it.IDValue && !UpgradeDict.ContainsKey(it.IDValue))
                    UpgradeDict.Add(it.IDValue, last_supporting_ID);
            }
        }
    }
}
