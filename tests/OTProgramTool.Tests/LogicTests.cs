/*
 * Exercises the logic classes directly, without dialogs or a ComBox. It covers constant-lumen
 * points through the profile and the grid, custom parts against model limits, culture-independent
 * reading of shipped data files, the current list, location sunset and sunrise ranges, the
 * programming log, and ComboBoxChanging's cancellable selection. File round trips use a fresh temp
 * folder each time. The tests that touch shared state, the thread culture and the real log file,
 * put it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// Rules of the program's own logic classes: constant-lumen table, custom part list, AstroDIM
    /// locations, programming log and the model combo's cancellable change.
    /// </summary>
    public class LogicTests
    {
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ot-logic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void ConstLumenPointsAreSavedInKHoursOrderEndedBy255AndReadBack()
        {
            ConstLumenList list = new ConstLumenList();
            list.Items.Add(new ConstLumen(0, 80));
            // Add keeps Items sorted by kHours. After adding 60 and then 20 the order is 0, 20,
            // 60, so Items[1] is the 20 point, which gets 90 percent.
            list.Add(60);
            list.Add(20);
            list.Items[1].Percent = 90;
            list.Items[2].Percent = 100;

            OTConfigProfile profile = new OTConfigProfile();
            list.UpdateToProfile(profile);
            string file = TempFile("clm.otprofile");
            Assert.True(profile.SaveToXMLFile(file));
            OTConfigProfile loaded = new OTConfigProfile();
            Assert.True(loaded.LoadFromXMLFile(file));

            // The profile holds eight slots: the three points in order, then 255 as the end marker
            // in every unused kHours slot, with the last percent, 100, repeated.
            Assert.Equal(new[] { 0, 20, 60, 255, 255, 255, 255, 255 }, loaded.ConstLumenkHours);
            Assert.Equal(new[] { 80, 90, 100, 100, 100, 100, 100, 100 }, loaded.ConstLumenPercent);
            ConstLumenList back = new ConstLumenList();
            back.UpdateFromProfile(loaded);
            Assert.Equal(new[] { 0, 20, 60 }, back.Items.Select(it => it.kHours));
        }

        [Fact]
        public void ConstLumenRepeatedKHoursIsReadOnce()
        {
            OTConfigProfile profile = new OTConfigProfile();
            // Reading stops at the 255, so the zeros after it are ignored. Of the two 30 entries
            // only the first, 110, is kept, and sorting puts 10 before 30.
            profile.ConstLumenkHours = new[] { 0, 30, 30, 10, 255, 0, 0, 0 };
            profile.ConstLumenPercent = new[] { 100, 110, 120, 105, 105, 0, 0, 0 };
            ConstLumenList list = new ConstLumenList();
            list.UpdateFromProfile(profile);

            Assert.Equal(new[] { 0, 10, 30 }, list.Items.Select(it => it.kHours));
            Assert.Equal(new[] { 100, 105, 110 }, list.Items.Select(it => it.Percent));
            Assert.True(list.kHoursExist(30));
        }

        [Fact]
        public void ConstLumenGridOffersANewColumnOnlyWhileTheEndMarkerFits()
        {
            DataGridView grid = new DataGridView { ColumnCount = 8 };
            grid.Rows.Add();
            grid.Rows.Add();
            ConstLumenList list = new ConstLumenList();
            list.Items.Add(new ConstLumen(0, 100));
            list.Add(40);
            // Row 0 shows percent and row 1 shows kHours, one column per point. The 0 kHours point
            // is locked, and only the kHours cell just past the last point, column 2, is open for
            // a new point.
            list.FillDataGrid(grid);

            Assert.Equal(new object[] { 100, 100, null }, new[] { 0, 1, 2 }.Select(c => grid.Rows[0].Cells[c].Value));
            Assert.Equal(new object[] { 0, 40, null }, new[] { 0, 1, 2 }.Select(c => grid.Rows[1].Cells[c].Value));
            Assert.True(grid.Rows[1].Cells[0].ReadOnly);
            Assert.False(grid.Rows[1].Cells[2].ReadOnly);
            Assert.True(grid.Rows[0].Cells[2].ReadOnly);
            Assert.True(grid.Rows[1].Cells[3].ReadOnly);

            for (int k = 1; k <= 5; k++)
            {
                list.Add(40 + k);
            }
            // With seven points the last column stays locked, because the eighth slot must hold
            // the 255 end marker.
            list.FillDataGrid(grid);
            Assert.Equal(7, list.Items.Count);
            Assert.True(grid.Rows[1].Cells[7].ReadOnly);
        }

        [Fact]
        public void PartListKeepsOnlyPartsTheModelListAllows()
        {
            OTModelList models = new OTModelList(new ProgramSettings());
            models.Items.Add(new OTModel { IDValue = 288, CurrentMin = 350, CurrentMax = 1050 });
            OTCustomPartList parts = new OTCustomPartList();
            // The model allows 350 to 1050 mA, so A-1400 is removed with its current. The part for
            // ID 999 is dropped because no model has that ID.
            parts.Items.Add(new OTCustomPart { ID = 288, PartNumbers = { "A-700", "A-1400", "A-350" }, Currents = { 700, 1400, 350 } });
            parts.Items.Add(new OTCustomPart { ID = 999, PartNumbers = { "B-700" }, Currents = { 700 } });
            string file = TempFile("OTCustomParts.xml");
            Assert.True(parts.SaveToXMLFile(file));

            OTCustomPartList loaded = new OTCustomPartList();
            Assert.True(loaded.LoadFromXMLFile(file));
            loaded.ValidatePartList(models);

            OTCustomPart part = Assert.Single(loaded.Items);
            Assert.Equal(288, part.ID);
            Assert.Equal(new[] { "A-700", "A-350" }, part.PartNumbers);
            Assert.Equal(new[] { 700, 350 }, part.Currents);
        }

        [Fact]
        public void ShippedDataFilesReadTheSameOnADecimalCommaMachine()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a decimal comma, so a culture-dependent parse would misread 0.4578 and
            // 6.3.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                LEDboardList boards = new LEDboardList();
                Assert.True(boards.LoadFromXMLFile());
                Assert.Equal(0.4578, boards.boards_dict["12345"].x_ww);
                OTModelList models = new OTModelList(new ProgramSettings());
                Assert.True(models.LoadFromXMLFile("OTConfig.otconfig"));
                Assert.Equal(6.3, models.Items[models.GetIndexFromID(288)].NTCDerateStartR);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CurrentListEndsWithTheMaximumTheStepsPassOver()
        {
            OTModelList models = new OTModelList(new ProgramSettings());
            models.Items.Add(new OTModel { CurrentMin = 350, CurrentMax = 500, CurrentStep = 100 });
            ComboBox currents = new ComboBox();
            // Steps of 100 from 350 give 350 and 450. The next step, 550, passes the maximum, so
            // 500 is added as the last entry.
            models.FillCurrentComboList(currents, 0);

            Assert.Equal(new object[] { "350 mA", "450 mA", "500 mA" }, currents.Items.Cast<object>());
        }

        [Fact]
        public void ShippedLocationsGiveSunsetAndNextSunriseRanges()
        {
            LocationList locations = new LocationList();
            Assert.True(locations.LoadFromXMLFile());
            Assert.Contains(locations.locations_dicts, d => d["Name"] == "Boston, MA");

            LocationDetails boston = locations.location_details["Boston, MA"];
            Assert.Equal(12, boston.get_power_on_list().Count);
            Assert.Equal(12, boston.get_power_off_list().Count);
            // earliest sunset in December before 16:30, latest in June after 19:00
            Assert.Equal(boston.get_power_on_list()[11], boston.get_power_on_min());
            // Times are fractions of a day, so multiplying by 24 gives hours: 16.0 to 16.5 is
            // 16:00 to 16:30.
            Assert.InRange(boston.get_power_on_min() * 24, 16.0, 16.5);
            Assert.InRange(boston.get_power_on_max() * 24, 19.0, 19.6);
            // sunrise is on the next day
            Assert.InRange(boston.get_power_off_min(), 1.0, boston.get_power_off_max());
            // Subtracting 24 turns the next-day sunrise back into a clock time between 07:00 and
            // 07:30.
            Assert.InRange(boston.get_power_off_max() * 24 - 24, 7.0, 7.5);
        }

        [Fact]
        public void LogAddsAColumnForANewKeyAndQuotesValues()
        {
            Logger logger = new Logger();
            string file = logger.GetLogFileName();
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.Delete(file);
                // The first entry writes a header from its own keys. The second entry brings a new
                // key, Profile Name, so the header gains that column while the earlier row keeps
                // its shorter width.
                logger.Log("Fail [Incorrect Driver]", new Dictionary<string, string> { { "Serial Number", "Unknown" }, { "NAED", "Unknown" } });
                logger.Log("Success", new Dictionary<string, string> { { "Serial Number", "S1" }, { "NAED", "123" }, { "Profile Name", "a,b" } });

                string[] lines = File.ReadAllLines(file);
                Assert.Equal(3, lines.Length);
                Assert.Equal("Log Time,Result,Serial Number,NAED,Profile Name", lines[0]);
                Assert.EndsWith(",Fail [Incorrect Driver],Unknown,Unknown", lines[1]);
                // a,b contains a comma, so it is written in quotes to stay one field.
                Assert.EndsWith(",Success,S1,123,\"a,b\"", lines[2]);
            }
            finally
            {
                if (saved != null)
                    File.WriteAllText(file, saved);
                else
                    File.Delete(file);
            }
        }

        [Fact]
        public void CancelledModelChangeRestoresThePreviousModelWithoutChanged()
        {
            ComboBox combo = new ComboBox();
            combo.Items.AddRange(new object[] { "A", "B", "C" });
            combo.SelectedIndex = 0;
            ComboBoxChanging changing = new ComboBoxChanging(combo);
            int asked = 0, changed = 0;
            bool cancel = true;
            changing.SelectedIndex_Changing += (s, e) => { asked++; e.Cancel = cancel; };
            changing.SelectedIndex_Changed += (s, e) => changed++;

            // Changing is raised before the change. Cancelling puts the index back to 0, and
            // Changed is not raised.
            combo.SelectedIndex = 2;
            Assert.Equal(0, combo.SelectedIndex);
            Assert.Equal(1, asked);
            Assert.Equal(0, changed);

            cancel = false;
            combo.SelectedIndex = 1;
            Assert.Equal(1, combo.SelectedIndex);
            // An accepted change sets Previous_SelectedIndex to the new index, 1, and raises
            // Changed once.
            Assert.Equal(1, changing.Previous_SelectedIndex);
            Assert.Equal(1, changed);
        }
    }
}
