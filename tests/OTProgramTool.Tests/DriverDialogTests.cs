/*
 * Opens each dialog without running the full program, fills its controls by name, presses its
 * buttons, and then checks the profile, the saved settings or the shown values. Owner builds a
 * MainForm without its constructor and sets only the selected model and the profile that the
 * dialogs take from it. Most tests call Show first so that the controls exist before they are
 * typed into or clicked. The temperature test talks to a ComBox process, which is why the class
 * shares the ComBox collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The SensorDIM, AstroDIM, LumiDIM, print-settings and temperature dialogs, driven through their
    /// controls: the limits they enforce and what OK writes back.
    /// </summary>
    [Collection("ComBox")]
    public class DriverDialogTests
    {
        /// <summary>
        /// A MainForm holding only the public state the dialogs read (its constructor would load
        /// the whole program).
        /// </summary>
        private static MainForm Owner(OTModel model, OTConfigProfile profile)
        {
            // GetUninitializedObject runs no constructor at all, the Form base included, so no
            // window or program data is loaded. SuppressFinalize keeps the finalizer from later
            // running on that half-built object.
            MainForm owner = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(owner);
            owner.OTSelected = model;
            owner.Profile = profile;
            return owner;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too. Single throws if the name matches no control or more
            // than one, so a renamed control fails the test loudly.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Type(Form form, string box, string text)
        {
            Find<Control>(form, box).Text = text;
        }

        private static void Click(Form form, string button)
        {
            // PerformClick only raises Click when the button can be selected, which is one reason
            // the forms are shown first.
            Find<Button>(form, button).PerformClick();
        }

        private static OTModel SensorModel()
        {
            // A ReversePolarity bit of -1 marks an option this model cannot store, while OutputOff
            // has bit 1. On levels must be at least MinDimmingLimit, 20.
            return new OTModel { IDValue = 384, HasSensorDIM = true, MinDimmingLimit = 20, SensorDIMOptionBit_ReversePolarity = -1, SensorDIMOptionBit_OutputOff = 1 };
        }

        [Fact]
        public void SensorDimOkWritesTheEditsAndDropsAnOptionTheModelHasNoBitFor()
        {
            // Reverse polarity starts on so the test can see OK switch it off for a model without
            // that bit.
            OTConfigProfile profile = new OTConfigProfile { UseSensorReversePolarity = true, FileFullName = "Sensor.otprofile" };
            using (FormSensorDIMConfig form = new FormSensorDIMConfig(Owner(SensorModel(), profile), false))
            {
                form.Show();
                Type(form, "tboxOnLevel", "80");
                Type(form, "tboxOffLevel", "20");
                Type(form, "tboxInactiveHoldTime", "60");
                Find<CheckBox>(form, "ckboxOutputOff").Checked = true;
                Type(form, "tboxSwitchOffTime", "30");
                Click(form, "OK");
            }

            Assert.Equal(80, profile.SensorOnDimLevel);
            Assert.Equal(20, profile.SensorOffDimLevel);
            // The hold time typed as 60 is stored as 6, a tenth of the entered value.
            Assert.Equal(6, profile.SensorInactiveHoldTime);
            Assert.True(profile.UseSensorOutputOff);
            Assert.Equal(30, profile.SensorSwitchOffTime);
            Assert.False(profile.UseSensorReversePolarity);
            Assert.True(profile.Modified);
        }

        [Fact]
        public void SensorDimOnLevelBelowTheModelLimitIsRefused()
        {
            OTConfigProfile profile = new OTConfigProfile { FileFullName = "Sensor.otprofile" };
            using (FormSensorDIMConfig form = new FormSensorDIMConfig(Owner(SensorModel(), profile), false))
            {
                form.Show();
                Type(form, "tboxOnLevel", "15");
                Click(form, "OK");
            }

            // 15 is below the model's limit of 20, so OK leaves the default on level of 100 and
            // does not mark the profile modified.
            Assert.Equal(100, profile.SensorOnDimLevel);
            Assert.False(profile.Modified);
        }

        [Fact]
        public void SensorDimStartsFromTheModelDefaultsAfterADriverChange()
        {
            OTConfigProfile profile = new OTConfigProfile { SensorOnDimLevel = 70, SensorOffDimLevel = 40, SensorActiveFadeTime = 99 };
            // Passing true for a driver change makes the dialog ignore the profile's 70, 40 and 99
            // and start from the model defaults, which OK writes back.
            using (FormSensorDIMConfig form = new FormSensorDIMConfig(Owner(SensorModel(), profile), true))
            {
                form.Show();
                Click(form, "OK");
            }

            Assert.Equal(100, profile.SensorOnDimLevel);
            Assert.Equal(1, profile.SensorOffDimLevel);
            Assert.Equal(10, profile.SensorActiveFadeTime);
        }

        [Fact]
        public void AstroDimOkAfterADriverReadBringsTheScheduleBackWithoutALocation()
        {
            OTConfigProfile profile = new OTConfigProfile { read_from_driver = true, FileFullName = "Astro.otprofile" };
            MainForm owner = Owner(new OTModel { IDValue = 320, MinDimmingLimit = 10 }, profile);
            // The handler invoked below blocks while its dialog is shown. The filling and
            // confirming action is therefore registered first and runs once the dialog appears
            // among the open forms.
            MainFormTests.WhenModal(() => Application.OpenForms.OfType<FormAstroDimConfig>().Any(), () =>
            {
                FormAstroDimConfig form = Application.OpenForms.OfType<FormAstroDimConfig>().Single();
                Type(form, "dimLevel1", "40");
                Click(form, "OK");
            });
            // The handler is private, so it is reached by reflection; the sender is null.
            typeof(MainForm).GetMethod("btnAstroDimConfig_click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });

            Assert.Equal(40, profile.as_lev1);
            Assert.Equal("----", profile.as_Location);
            Assert.True(profile.Modified);
        }

        [Fact]
        public void AstroDimStartIsClampedToTheEarliestSunsetOfItsOwnDayAndAClearedLevelThrowsNothing()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            OTConfigProfile profile = new OTConfigProfile { as_Location = "Boston, MA", FileFullName = "Astro.otprofile" };
            using (FormAstroDimConfig form = new FormAstroDimConfig(profile, false, false, 10))
            {
                form.Show();
                DateTimePicker start = Find<DateTimePicker>(form, "dimStartTime");
                LocationList locations = new LocationList();
                locations.LoadFromXMLFile();
                // 16.21 hours, 16:12
                DateTime earliest = DateTime.Today.AddHours(locations.location_details["Boston, MA"].get_power_on_min() * 24);

                // Noon today lies before the earliest sunset and is raised to it. Times are
                // compared to the minute, because the sunset, a fraction of a day, need not fall
                // on a whole second. 01:00 the next day is kept unchanged.
                start.Value = DateTime.Today.AddHours(12);
                Assert.Equal(earliest.ToString("yyyy-MM-dd HH:mm"), start.Value.ToString("yyyy-MM-dd HH:mm"));
                start.Value = DateTime.Today.AddDays(1).AddHours(1);
                Assert.Equal(DateTime.Today.AddDays(1).AddHours(1), start.Value);

                // Clearing the level box must not throw; the test passes if this call returns.
                Type(form, "powerOnLevel", "");
            }
        }

        [Fact]
        public void LumiDimOkWritesTheLuminaireInformation()
        {
            OTConfigProfile profile = new OTConfigProfile { FileFullName = "Lumi.otprofile" };
            using (FormLumiDIMConfig form = new FormLumiDIMConfig(Owner(new OTModel { HasLumiDIM = true }, profile), false))
            {
                form.Show();
                // 281474976710655 is 2^48 - 1, the largest GTIN that fits in six bytes, while the
                // ID box accepts the full ulong range.
                Type(form, "tboxGTIN", "281474976710655");
                Type(form, "tboxID", "18446744073709551615");
                Type(form, "tboxAdditional", "Hall 3");
                Find<ComboBox>(form, "cbboxDistType").SelectedIndex = 3;
                Find<ComboBox>(form, "cbboxWeek").SelectedItem = "12";
                // The year is picked as four digits and stored as its last two.
                Find<ComboBox>(form, "cbboxYear").SelectedItem = "2024";
                Type(form, "tboxLightOutput", "16777215");
                Click(form, "OK");
            }

            Assert.Equal(0xFFFFFFFFFFFFUL, profile.Lumi_GTIN);
            Assert.Equal(ulong.MaxValue, profile.Lumi_ID);
            Assert.Equal("Hall 3", profile.Lumi_Add_Info);
            Assert.Equal(3, profile.Lumi_Light_Dist_Type);
            Assert.Equal(12, profile.Lumi_Week);
            Assert.Equal(24, profile.Lumi_Year);
            Assert.Equal(16777215, profile.Lumi_Nom_Light_Output);
            Assert.True(profile.Modified);
        }

        [Fact]
        public void LumiDimGtinWiderThanSixBytesIsRefused()
        {
            OTConfigProfile profile = new OTConfigProfile { FileFullName = "Lumi.otprofile" };
            using (FormLumiDIMConfig form = new FormLumiDIMConfig(Owner(new OTModel { HasLumiDIM = true }, profile), false))
            {
                form.Show();
                // This is one more than the six-byte maximum, so OK refuses it and the GTIN stays
                // 0.
                Type(form, "tboxGTIN", "281474976710656");
                Click(form, "OK");
            }

            Assert.Equal(0UL, profile.Lumi_GTIN);
            Assert.False(profile.Modified);
        }

        [Fact]
        public void PrintSettingsOkSavesThePrinterAndLabelOptions()
        {
            using (Form_Printing form = new Form_Printing())
            {
                form.Show();
                Find<CheckBox>(form, "ckboxEnablePrint").Checked = true;
                Type(form, "cbboxPrinter", "TestZebra");
                Type(form, "tboxCopies", "2");
                Find<ComboBox>(form, "cbboxLabelWidth").SelectedItem = "600";
                Find<CheckBox>(form, "ckboxUseCustomZPL").Checked = true;
                Type(form, "tboxCustomZPL", "^XA^FO0,20^FD{10}^FS^XZ");
                Click(form, "OK");
            }
            // Reload drops in-memory values and rereads the stored settings, so the asserts show
            // that OK saved the values and did not just assign them.
            Properties.Settings.Default.Reload();

            Assert.True(Properties.Settings.Default.enablePrint);
            Assert.Equal("TestZebra", Properties.Settings.Default.defaultPrinter);
            Assert.Equal(2, Properties.Settings.Default.print_copies);
            Assert.Equal(600, Properties.Settings.Default.label_width);
            Assert.True(Properties.Settings.Default.print_use_custom_zpl);
            Assert.Equal("^XA^FO0,20^FD{10}^FS^XZ", Properties.Settings.Default.print_custom_zpl);
        }

        [Fact]
        public void TestLabelPrintsTheEditedLayoutAndCancelPutsTheSettingsBack()
        {
            string spool = Path.Combine(Path.GetTempPath(), "ot-dialog-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("OT_SPOOL_DIR", spool);
            // These are the values before the dialog opens. Cancel must bring label_width back to
            // 300 even though 600 was used for the test print.
            Properties.Settings.Default.label_width = 300;
            Properties.Settings.Default.print_use_custom_zpl = false;
            using (Form_Printing form = new Form_Printing())
            {
                form.Show();
                Type(form, "cbboxPrinter", "TestZebra");
                Find<ComboBox>(form, "cbboxLabelWidth").SelectedItem = "600";
                Click(form, "btnPrintTest");
                Click(form, "Cancel");
            }

            // The spooled file, named after the printer, carries the 600 width chosen in the
            // dialog.
            Assert.Contains("^PW600", File.ReadAllText(Directory.GetFiles(spool, "TestZebra-*.prn").Single()));
            Assert.Equal(300, Properties.Settings.Default.label_width);
        }

        [Fact]
        public void TemperatureReadShowsTheDriversLogBytes()
        {
            using (new ComBoxStandIn(96, "--driver 288"))
            {
                OTModel model = new OTModel { IDValue = 288, TempAddressLog1 = 44, TempAddressLog2 = 45, TempAddressLog3 = 46 };
                MainForm owner = Owner(model, new OTConfigProfile());
                owner.comPort = new ComPort { OTIDAddress = 2 };
                using (Form_Temperature form = new Form_Temperature(owner))
                {
                    form.Show();
                    form.setConnected(true);
                    // Each log address, 44 to 46, is read from the box into its text box, and one
                    // read adds one row to the data log grid.
                    Click(form, "btnRead");

                    Assert.Equal("56", Find<TextBox>(form, "tboxTemp1").Text);
                    Assert.Equal("64", Find<TextBox>(form, "tboxTemp2").Text);
                    Assert.Equal("69", Find<TextBox>(form, "tboxTemp3").Text);
                    Assert.Single(Find<DataGridView>(form, "dgvDataLog").Rows.Cast<DataGridViewRow>());
                }
            }
        }
    }
}
