/*
 * Keeps settings in two stores. The public instance fields are serialized with XmlSerializer to a
 * file under local application data, while the XmlIgnore properties pass straight through to
 * Properties.Settings.Default. Save copies the current file to a .bak backup before overwriting
 * it, then saves Properties.Settings as well. Load tries the main file, then the backup, and
 * copies the loaded fields into this existing instance. Both methods report failures through
 * MessageBox.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OTProgramTool
{
    /// <summary>
    /// The program's own settings, kept in an XML settings file with a backup copy of the previous save.
    /// The values that other code reads from Properties.Settings (logging, barcode saving, PO interruption,
    /// language) are kept there, so both stores always agree.
    /// </summary>
    public class ProgramSettings
    {
        #region Attributes

        /// <summary>
        /// The initializers are the defaults. XmlSerializer builds its instance with them, so an
        /// element missing from the file keeps its default; for example, dr_filter1 stays true.
        /// </summary>
        public int ComboxBaudRate = 9600;
        public string DefaultProfileFolderName = "";
        public string LastUsedFolderName = "";
        public bool UseCustomPartNumbers;
        public bool UseCustomSetCurrent;
        public bool startBarcode;
        public bool barcodeInteruption;
        public bool dr_filter1 = true;
        public bool dr_filter2 = true;
        public bool dr_filter3 = true;
        public bool dr_filter4 = true;

        /// <summary>
        /// Left out of the file. These values persist only when Properties.Settings.Default.Save
        /// runs, which Save calls.
        /// </summary>
        [XmlIgnore]
        public string Language
        {
            get { return Properties.Settings.Default.Language; }
            set { Properties.Settings.Default.Language = value; }
        }

        [XmlIgnore]
        public bool enableLogging
        {
            get { return Properties.Settings.Default.enableLogging; }
            set { Properties.Settings.Default.enableLogging = value; }
        }

        [XmlIgnore]
        public string loggingFolder
        {
            get { return Properties.Settings.Default.loggingFolder; }
            set { Properties.Settings.Default.loggingFolder = value; }
        }

        [XmlIgnore]
        public bool poInterruption
        {
            get { return Properties.Settings.Default.POInterruptionMode; }
            set { Properties.Settings.Default.POInterruptionMode = value; }
        }

        [XmlIgnore]
        public bool save_barcode
        {
            get { return Properties.Settings.Default.save_barcode; }
            set { Properties.Settings.Default.save_barcode = value; }
        }

        /// <summary>
        /// The settings file, in the user's application data folder.
        /// </summary>
        public static string FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "SYROVIO BRARINEX OTProgram Tool", "OTProgramTool.settings");

        /// <summary>
        /// The backup sits next to the settings file, named OTProgramTool.settings.bak.
        /// </summary>
        private static string BackupFileName { get { return FileName + ".bak"; } }

        #endregion

        /// <summary>
        /// Loads the settings file. A corrupt file is replaced by the backup of the previous save;
        /// without a usable file the defaults stay.
        /// </summary>
        public bool Load()
        {
            // A missing file returns false with no message, unlike a corrupt file.
            if (!File.Exists(FileName))
            {
                return false;
            }
            if (LoadFrom(FileName))
            {
                return true;
            }
            if (File.Exists(BackupFileName) && LoadFrom(BackupFileName))
            {
                // A good backup overwrites the corrupt main file, so the next Save backs up a
                // readable copy.
                File.Copy(BackupFileName, FileName, true);
                MessageBox.Show(StringRes.Msg_Settings_AttemptRecovery_Line1 + "\n" + StringRes.Msg_Settings_AttemptRecovery_Line2,
                    StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            MessageBox.Show(StringRes.Msg_Settings_LoadDefaults, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private bool LoadFrom(string fileName)
        {
            try
            {
                ProgramSettings loaded;
                using (var stream = File.OpenRead(fileName))
                {
                    // Deserialize returns a new object, and an instance cannot replace itself, so
                    // the fields are copied over below.
                    loaded = (ProgramSettings)new XmlSerializer(typeof(ProgramSettings)).Deserialize(stream);
                }
                // Only after a successful deserialize are the fields overwritten, so a failed load
                // leaves this instance unchanged. Static fields such as FileName are skipped, and
                // the properties are not fields, so the Properties.Settings values are not
                // touched.
                foreach (var field in typeof(ProgramSettings).GetFields())
                {
                    if (!field.IsStatic) field.SetValue(this, field.GetValue(loaded));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the settings file, keeping the previous one as the backup.
        /// </summary>
        public bool Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                if (File.Exists(FileName))
                {
                    // The previous save is copied first, because File.Create below truncates the
                    // file; if writing then fails, Load can still fall back to the backup.
                    File.Copy(FileName, BackupFileName, true);
                }
                using (var stream = File.Create(FileName))
                {
                    new XmlSerializer(typeof(ProgramSettings)).Serialize(stream, this);
                }
                // This persists the XmlIgnore values, which are not stored in the XML file.
                Properties.Settings.Default.Save();
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(StringRes.Msg_SaveSettingsError, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
