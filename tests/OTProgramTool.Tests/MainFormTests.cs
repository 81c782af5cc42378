/*
 * Drives the tool's main window through its private controls, fields and handlers, which are
 * reached by reflection, and checks what reaches the profile, the driver log, the label spool
 * folder and the saved settings. Start builds the window from the test output folder and stops its
 * three timers when the window is disposed. Get reads any private field by name. Device tests
 * first construct a ComBoxStandIn with a driver argument, then pump the message loop with
 * PumpUntil until OTConnected is set. A button that opens a modal dialog does not return from its
 * click until that dialog closes, so WhenModal queues the code that answers or closes the dialog
 * before the click. Most tests clear Profile.Modified before the window is disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>The main window as Program.Main starts it, with the data files shipped beside the program.</summary>
    [Collection("ComBox")]
    public class MainFormTests
    {
        internal static MainForm Start()
        {
            // The working directory is set to the test output folder so the window finds files
            // there by relative path. The change stays in effect for the rest of the run.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var form = new MainForm();
            // Disposing the window leaves its timers running; they would fire inside later tests' dialogs.
            form.Disposed += (s, e) =>
            {
                foreach (var name in new[] { "timerDetect", "timerVersionCheck", "timerOnlineCheck" })
                    Get<System.Windows.Forms.Timer>(form, name).Stop();
            };
            return form;
        }

        internal static T Get<T>(MainForm form, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field throws
            // NullReferenceException here. A field of another type throws InvalidCastException.
            // Value-type fields, such as the int counters, are unboxed by the cast.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void StartsWithTheModelListAndTheSelectedModelsProfile()
        {
            using (var form = Start())
            {
                var models = Get<ComboBox>(form, "cbboxOTModels");
                Assert.True(models.Items.Count >= 5);
                Assert.Equal(0, models.SelectedIndex);

                // Changing the combo index alone switches models. The second list entry, ID 288,
                // becomes OTSelected, and the profile takes its ID and a set current inside that
                // model's range.
                models.SelectedIndex = 1;
                Assert.Same(form.OTList.Items[1], form.OTSelected);
                Assert.Equal(288, form.OTSelected.IDValue);
                Assert.InRange(form.Profile.SetCurrent, form.OTSelected.CurrentMin, form.OTSelected.CurrentMax);
                Assert.Equal(form.OTSelected.IDValue, form.Profile.OT_ID);
                form.Profile.Modified = false;
            }
        }

        [Fact]
        public void TwoChannelVoltageEnteredIsStoredInTheProfile()
        {
            using (var form = Start())
            {
                // Select clears Modified before switching to model 352, so the Modified check
                // below is not met by a leftover change from startup.
                Select(form, 352);
                form.Profile.FileFullName = "TwoChannel.otprofile";
                // Typing "36" and raising Validated, as leaving the box would, stores 36 in
                // SetVoltageCh1 and marks the profile modified.
                Validated(Get<TextBox>(form, "tboxSetVoltageCh1"), "36");

                Assert.Equal(36, form.Profile.SetVoltageCh1);
                Assert.True(form.Profile.Modified);
                form.Profile.Modified = false;
            }
        }

        [Fact]
        public void LanguageFlagsSwitchTheTextsAndAreKept()
        {
            using (var form = Start())
            {
                var file = Get<ToolStripMenuItem>(form, "fileToolStripMenuItem");
                var read = Get<Button>(form, "btnRead");
                // The flag item switches the thread's UI culture and relabels the existing
                // controls. A freshly built ProgramSettings then reports es-MX, which shows the
                // choice was stored and not only applied.
                Get<ToolStripMenuItem>(form, "toolStripMenuItemMexico").PerformClick();
                Assert.Equal("es-MX", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Archivo", file.Text);
                Assert.Equal("Leer", read.Text);
                Assert.Equal("es-MX", new ProgramSettings().Language);

                // Switching back restores the English texts and the stored en-US, so later tests
                // see the culture and labels they assert on.
                Get<ToolStripMenuItem>(form, "toolStripMenuItemUS").PerformClick();
                Assert.Equal("File", file.Text);
                Assert.Equal("Read", read.Text);
                Assert.Equal("en-US", new ProgramSettings().Language);
            }
        }
    
        /// <summary>Runs the message loop until the condition holds (or the time is up).</summary>
        internal static bool PumpUntil(Func<bool> condition, int seconds = 15)
        {
            var watch = Stopwatch.StartNew();
            // The loop polls every 20 ms, so with the 15 s default it makes about 750 passes.
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                // DoEvents handles queued messages, including the window's timer ticks, so
                // detection code keeps running on this thread between checks.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more, so the result is false only if it still fails
            // when time is up.
            return condition();
        }

        /// <summary>Calls the action from the message loop of whatever modal dialog is open once the condition holds.</summary>
        internal static void WhenModal(Func<bool> condition, Action action)
        {
            // A Windows Forms timer ticks through whatever message loop runs on this thread,
            // including the one a modal dialog runs. That lets the action run while the caller is
            // still blocked in the click that opened the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var watch = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                // After 30 seconds the action runs even if the condition never held, so the dialog
                // is still closed and the test ends instead of hanging. The timer is stopped
                // first, so the action runs once.
                if (condition() || watch.Elapsed.TotalSeconds > 30)
                {
                    timer.Stop();
                    action();
                }
            };
            timer.Start();
        }

        /// <summary>Label printing on, to a new spool folder of the winspool stand-in, which is returned.</summary>
        static string PrintLabels()
        {
            // Each call gets a new GUID-named folder, which keeps one test's label files apart
            // from another's. The folder is not created here, and the tests expect exactly one
            // file in it after a run.
            string spool = Path.Combine(Path.GetTempPath(), "ot-spool-" + Guid.NewGuid().ToString("N"));
            // The variable is set on this process and stays in effect until another call replaces
            // it.
            Environment.SetEnvironmentVariable("OT_SPOOL_DIR", spool);
            var settings = Properties.Settings.Default;
            // These values live on the shared Properties.Settings.Default instance; the callers'
            // finally blocks turn only enablePrint back off.
            settings.enablePrint = settings.print_fail_label = true;
            settings.print_copies = 1;
            settings.defaultPrinter = "Zebra";
            settings.POInterruptionMode = settings.print_use_custom_zpl = false;
            settings.print_profile = settings.print_output = settings.print_date = true;
            return spool;
        }

        [Fact]
        public void AutoProgramWritesTheProfileIntoTheDetectedDriverLogsAndPrintsItsLabel()
        {
            // GetTempFileName creates an empty file. Its path goes to the driver as --log, so the
            // commands written can be searched afterwards.
            string log = Path.GetTempFileName();
            string spool = PrintLabels();
            try
            {
                using (new ComBoxStandIn(96, "--driver 288 --log " + log))
                using (var form = Start())
                {
                    form.Show();
                    Assert.True(PumpUntil(() => form.OTConnected));
                    Assert.Equal(288, form.OTSelected.IDValue);
                    // The 525 set here is what later appears in "SETW 16 525" in the log and as
                    // "525" on the label.
                    form.Profile.SetCurrent = 525;

                    // This is queued before the click, which does not return while the
                    // auto-program dialog is open. Once the success counter rises, the dialog is
                    // cancelled and the click returns.
                    WhenModal(() => Get<int>(form, "AutoProgSuccessCounter") > 0, () => form.formAutoProgram.ClickCancel());
                    Get<Button>(form, "btnAutoProgram").PerformClick();

                    Assert.Equal(1, Get<int>(form, "AutoProgSuccessCounter"));
                    Assert.Contains("SETW 16 525", File.ReadAllText(log));
                    // The last row of the logger's file is this run's entry: its first, quoted
                    // column starts with the current year, and the row reports Success.
                    string row = File.ReadAllLines(new Logger().GetLogFileName()).Last();
                    Assert.StartsWith(DateTime.Now.ToString("yyyy"), row.Split(',')[0].Trim('"'));
                    Assert.Contains("Success", row);
                    string label = File.ReadAllText(Directory.GetFiles(spool).Single());
                    Assert.Contains("525", label);
                    // The backslashes make each slash a literal, so the expected date uses "/"
                    // whatever the culture's date separator is.
                    Assert.Contains(DateTime.Now.ToString("MM\\/dd\\/yyyy"), label);
                    form.Profile.Modified = false;
                }
            }
            finally
            {
                // This runs even when an assertion fails, so printing is off for later tests.
                Properties.Settings.Default.enablePrint = false;
                File.Delete(log);
            }
        }

        [Fact]
        public void AutoProgramWritesDimToOffInternalNtcAndCustomHexOfTheDaliModel()
        {
            string log = Path.GetTempFileName();
            try
            {
                using (new ComBoxStandIn(99, "--driver 320 --log " + log))
                using (var form = Start())
                {
                    form.Show();
                    Assert.True(PumpUntil(() => form.OTConnected));
                    form.Profile.InternalNTCDerateEnabled = true;
                    Get<CheckBox>(form, "ckboxEnableDimming").Checked = true;
                    Get<RadioButton>(form, "rbtnUseDALI").Checked = true;
                    // 0-10V is checked after DALI, and only then is dim-to-off expected to be
                    // enabled.
                    Get<RadioButton>(form, "rbtnUse0_10VDimming").Checked = true;
                    var dimToOff = Get<CheckBox>(form, "checkBox_dim_to_off");
                    Assert.True(dimToOff.Enabled);
                    dimToOff.Checked = true;
                    form.Profile.LEDDerateEnabled = false; // the driver's NTC, not the LED's
                    form.Profile.InternalNTCDerateStartT = 75;
                    // Hex "1A" is 26 decimal, the value expected in "SETB 44 26".
                    Get<TextBox>(form, "textBoxCustomHex1").Text = "1A";

                    WhenModal(() => Get<int>(form, "AutoProgSuccessCounter") > 0, () => form.formAutoProgram.ClickCancel());
                    Get<Button>(form, "btnAutoProgram").PerformClick();

                    string written = File.ReadAllText(log);
                    Assert.Contains("SETB 18 76", written); // soft start, dim-to-off, Vaux
                    Assert.Contains("SETB 19 34", written); // 0-10V, internal NTC
                    // 75 is the InternalNTCDerateStartT set above.
                    Assert.Contains("SETW 36 75", written);
                    Assert.Contains("SETB 44 26", written);

                    // Going back to DALI disables and clears dim-to-off, and the profile's
                    // HasDimToOff drops to 0.
                    Get<RadioButton>(form, "rbtnUseDALI").Checked = true;
                    Assert.False(dimToOff.Checked || dimToOff.Enabled);
                    Assert.Equal(0, form.Profile.HasDimToOff);
                    form.Profile.Modified = false;
                }
            }
            finally
            {
                File.Delete(log);
            }
        }

        [Fact]
        public void FailedAutoProgramPrintsTheFailLabel()
        {
            string spool = PrintLabels();
            try
            {
                using (new ComBoxStandIn(98, "--driver 320"))
                using (var form = Start())
                {
                    form.Show();
                    Assert.True(PumpUntil(() => form.OTConnected));
                    // LumiDIM asked of a model without it: programming stops before any write
                    form.Profile.UseLumiDIM = true;

                    // The failed run is detected by the error counter, and the dialog is closed
                    // rather than cancelled.
                    WhenModal(() => Get<int>(form, "AutoProgErrorCounter") > 0, () => form.formAutoProgram.Close());
                    Get<Button>(form, "btnAutoProgram").PerformClick();

                    // No success was counted, yet a label still reached the spool folder carrying
                    // the fail text.
                    Assert.Equal(0, Get<int>(form, "AutoProgSuccessCounter"));
                    Assert.Contains("^FDFail^FS", File.ReadAllText(Directory.GetFiles(spool).Single()));
                    form.Profile.Modified = false;
                }
            }
            finally
            {
                Properties.Settings.Default.enablePrint = false;
            }
        }

        [Fact]
        public void ReadLoadsTheConnectedDriversSettingsIntoTheProfile()
        {
            using (new ComBoxStandIn(97, "--driver 288"))
            using (var form = Start())
            {
                form.Show();
                Assert.True(PumpUntil(() => form.OTConnected));
                var driverLed = (System.Drawing.Bitmap)Get<ToolStripStatusLabel>(form, "statusLabelDriverStatus").Image;
                Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 0), driverLed.GetPixel(8, 8)); // the green status LED
                // Values unlike the driver's are set first, so the asserts prove Read overwrote
                // them: 350 becomes 700 and LED derating is switched back on.
                form.Profile.SetCurrent = 350;
                form.Profile.LEDDerateEnabled = false;

                Read(form);

                Assert.Equal(700, form.Profile.SetCurrent);
                Assert.True(form.Profile.LEDDerateEnabled);
                // The values are compared to one decimal place.
                Assert.Equal(6.3, form.Profile.LEDDerateStartR, 1);
                Assert.Equal(10.0, form.Profile.DimmingMinLevel, 1);
                form.Profile.Modified = false;
            }
        }

        private static void Select(MainForm form, int id)
        {
            form.Profile.Modified = false;
            // The model ID is turned into a list index, and that model's Name is then selected in
            // the combo, whose items are names.
            Get<ComboBox>(form, "cbboxOTModels").SelectedItem = form.OTList.Items[form.OTList.GetIndexFromID(id)].Name;
        }

        /// <summary>Types the text and raises Validated, as leaving the box does.</summary>
        private static void Validated(Control box, string text)
        {
            box.Text = text;
            // OnValidated is protected on Control, so reflection raises the event without any
            // change of focus.
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        private static bool Validates(Control box, string text)
        {
            box.Text = text;
            var e = new System.ComponentModel.CancelEventArgs();
            // A handler that rejects the text sets Cancel, so true means the text was accepted.
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { e });
            return !e.Cancel;
        }

        [Fact]
        public void TextThatIsNoNumberChangesNothingAndAnEmptyHexBoxStoresZero()
        {
            using (var form = Start())
            {
                form.Show();
                Select(form, 320);
                var hex = Get<TextBox>(form, "textBoxCustomHex1");
                // An empty hex box is accepted and stores 0 in CustomHexValue1, while "ZZ" is not
                // hex and is refused.
                Assert.True(Validates(hex, "1A"));
                Assert.True(Validates(hex, ""));
                Assert.Equal(0, form.Profile.CustomHexValue1);
                Assert.False(Validates(hex, "ZZ"));

                double startR = form.Profile.LEDDerateStartR;
                // A lone "." is no number, so the start resistance keeps its earlier value.
                Validated(Get<TextBox>(form, "tboxResistanceStart"), ".");
                Assert.Equal(startR, form.Profile.LEDDerateStartR);

                Select(form, 384);
                int volts = form.Profile.EMOutputVoltage;
                // Only Text is set, with no validation event, and "4a" still leaves
                // EMOutputVoltage unchanged.
                Get<TextBox>(form, "em_voltage_textBox").Text = "4a";
                Assert.Equal(volts, form.Profile.EMOutputVoltage);
                form.Profile.Modified = false;
            }
        }

        [Fact]
        public void ClearingAConstantLumenCellRemovesThePointFromTheProfile()
        {
            using (var form = Start())
            {
                Select(form, 320);
                form.Profile.FileFullName = "ConstLumen.otprofile";
                var grid = Get<DataGridView>(form, "dataGridViewConstLumen");
                // The grid column is the position of 40 in the profile's ConstLumenkHours array.
                int column = Array.IndexOf(form.Profile.ConstLumenkHours, 40);
                // The event-args constructor is non-public, so the args are built by reflection
                // from the column, row 1 and an empty formatted value. They are then passed
                // straight to the form's private CellValidating handler.
                var e = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { column, 1, "" }, null);
                typeof(MainForm).GetMethod("dataGridViewConstLumen_CellValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { grid, e });

                // The emptied cell drops the 40 point from the array and marks the profile
                // modified.
                Assert.DoesNotContain(40, form.Profile.ConstLumenkHours);
                Assert.True(form.Profile.Modified);
                form.Profile.Modified = false;
            }
        }

        [Fact]
        public void TunableWhiteWithoutLumensIsNotValid()
        {
            using (var form = Start())
            {
                Select(form, 352);
                Get<CheckBox>(form, "ckboxTunableWhite").Checked = true;
                Assert.True(form.driverSettingsAreValid);
                // Emptying the max-lumens text by itself is enough to flip driverSettingsAreValid
                // to false.
                Get<TextBox>(form, "tbox_TW_MaxLumens").Text = "";
                Assert.False(form.driverSettingsAreValid);
                form.Profile.Modified = false;
            }
        }

        [Fact]
        public void ReadOfATunableWhiteDriverWithAnUnknownBoardFails()
        {
            using (new ComBoxStandIn(88, "--driver 352"))
            using (var form = Start())
            {
                form.Show();
                Assert.True(PumpUntil(() => form.OTConnected));
                Assert.True(form.comPort.WriteByte(54, 6)); // board 12346, not in LEDboards.otconfig
                Read(form);

                // The read must not carry the unknown board number into the profile.
                Assert.NotEqual(12346, form.Profile.TWSelectedBoardNaed);
                form.Profile.Modified = false;
            }
        }

        private static void Read(MainForm form)
        {
            // Any modal form other than the main window is the message the read shows. WhenModal
            // closes it so the blocked click can return.
            Func<Form> message = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
            WhenModal(() => message() != null, () => message().Close());
            Get<Button>(form, "btnRead").PerformClick();
        }

        [Fact]
        public void ReadOfASensorDimDriverKeepsDimmingOn()
        {
            using (new ComBoxStandIn(89, "--driver 384"))
            using (var form = Start())
            {
                form.Show();
                Assert.True(PumpUntil(() => form.OTConnected));
                Read(form);

                Assert.True(form.Profile.DimmingEnabled);
                Assert.True(form.Profile.UseSensorDIM);
                form.Profile.Modified = false;
            }
        }

        [Fact]
        public void CorruptSettingsFileIsRecoveredFromTheBackupOfThePreviousSave()
        {
            string saved = ProgramSettings.FileName;
            // FileName is static, so it is pointed at a new temporary folder and restored in
            // finally.
            ProgramSettings.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "OTProgramTool.settings");
            try
            {
                var settings = new ProgramSettings { ComboxBaudRate = 19200, dr_filter2 = false };
                settings.Save();
                settings.ComboxBaudRate = 38400;
                settings.Save();
                // After saves of 19200 and then 38400, the file is cut to broken XML. The load is
                // expected to recover the first save's values, 19200 and dr_filter2 false, not the
                // second's.
                File.WriteAllText(ProgramSettings.FileName, "<ProgramSettings><Combox");

                var loaded = new ProgramSettings();
                // Load opens a window while recovering, and the first open form is closed so Load
                // can return.
                WhenModal(() => Application.OpenForms.Count > 0, () => Application.OpenForms[0].Close());
                Assert.True(loaded.Load());
                Assert.Equal(19200, loaded.ComboxBaudRate);
                Assert.False(loaded.dr_filter2);
                Assert.True(loaded.dr_filter1);
            }
            finally
            {
                // The whole temporary folder is deleted, along with every file the saves left in
                // it.
                Directory.Delete(Path.GetDirectoryName(ProgramSettings.FileName), true);
                ProgramSettings.FileName = saved;
            }
        }
    }
}
