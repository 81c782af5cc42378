/*
 * Opens the tool's dialogs, against a main window or on their own, and checks what they load,
 * write back to settings or files, and refuse. Modal dialogs are answered from a Windows Forms
 * timer that polls Application.OpenForms, because the call that opens them blocks. Modeless ones
 * are shown first so their buttons respond to PerformClick, or their private handlers are invoked
 * by reflection. One CloudServer instance is shared by every test in the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The settings, part list, barcode scan, PO, cloud settings and About dialogs, driven through
    /// their controls: what they load or write back and the limits they enforce.
    /// </summary>
    public class ToolDialogTests : IClassFixture<CloudServer>
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers all nested controls, and Single throws when the name matches no
            // control or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The main window, with its device and cloud timers stopped: they outlive the window and
        /// would tick inside any later dialog's modal loop.
        /// </summary>
        private static MainForm Owner()
        {
            MainForm owner = MainFormTests.Start();
            // Start stops these timers only when the window is disposed. Stopping them here also
            // keeps them quiet while the window is still alive.
            foreach (string name in new[] { "timerDetect", "timerVersionCheck", "timerOnlineCheck" })
            {
                MainFormTests.Get<Timer>(owner, name).Stop();
            }
            return owner;
        }

        private static string NewDir()
        {
            // Each call creates a new GUID-named folder at once, so every caller writes into an
            // empty directory.
            string dir = Path.Combine(Path.GetTempPath(), "ot-dlg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string CloudProfile(string name)
        {
            // Company folder 1001 matches the company ID that the cloud-settings test expects for
            // its demo token.
            return Path.Combine(ComBoxStandIn.Stubs, "cloud", "data", "profiles", "1001", name);
        }

        [Fact]
        public void SettingsOkCopiesTheChoicesIntoTheSettingsTheToolReads()
        {
            string folder = NewDir();
            using (MainForm owner = Owner())
            {
                // The menu click opens the settings dialog modally and blocks. This timer waits
                // for a FormSettings to open, fills its controls and presses OK, which lets the
                // click return.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    FormSettings settings = Application.OpenForms.OfType<FormSettings>().FirstOrDefault();
                    if (settings == null)
                        return;
                    timer.Stop();
                    Find<CheckBox>(settings, "checkBoxLogging").Checked = true;
                    Find<TextBox>(settings, "tboxLoggingFolder").Text = folder;
                    Find<CheckBox>(settings, "checkBoxPOInterruption").Checked = true;
                    // Unticking the DALI filter clears dr_filter4 and leaves dr_filter1 set, as
                    // asserted below.
                    Find<CheckBox>(settings, "checkBoxFilterDALI").Checked = false;
                    Find<CheckBox>(settings, "checkBoxBarcodeInteruption").Checked = true;
                    Find<Button>(settings, "btnOK").PerformClick();
                };
                timer.Start();
                MainFormTests.Get<ToolStripMenuItem>(owner, "settingsToolStripMenuItem").PerformClick();

                Assert.True(Properties.Settings.Default.enableLogging);
                Assert.Equal(folder, Properties.Settings.Default.loggingFolder);
                Assert.True(Properties.Settings.Default.POInterruptionMode);
                Assert.False(owner.Settings.dr_filter4);
                Assert.True(owner.Settings.dr_filter1);
                using (FormAutoProgram auto = new FormAutoProgram(owner))
                {
                    Assert.True(auto.Settings.barcodeInteruption); // saved on OK, seen without a restart
                }
                // The persisted choices are put back and saved, so later tests start with the DALI
                // filter on and without logging, PO or barcode interruption.
                owner.Settings.dr_filter4 = true;
                owner.Settings.barcodeInteruption = false;
                owner.Settings.enableLogging = owner.Settings.poInterruption = false;
                owner.Settings.Save();
            }
        }

        [Fact]
        public void PartListSaveReplacesTheModelsPartsAndWritesTheFile()
        {
            using (MainForm owner = Owner())
            {
                MainFormTests.Get<ComboBox>(owner, "cbboxOTModels").SelectedIndex = 1; // ID 288, 350..1050 mA
                // Parts for two models are loaded so the save can be seen to replace only model
                // 288's entries and keep model 320's.
                owner.OTPartList.Items = new List<OTCustomPart>
                {
                    new OTCustomPart { ID = 288, PartNumbers = { "OLD-500" }, Currents = { 500 } },
                    new OTCustomPart { ID = 320, PartNumbers = { "B-900" }, Currents = { 900 } },
                };
                owner.OTCustomPartFileName = Path.Combine(NewDir(), "OTCustomParts.xml");

                using (FormPartList editor = new FormPartList(owner))
                {
                    DataGridView grid = Find<DataGridView>(editor, "dataGridViewParts");
                    Assert.Equal("OLD-500", grid.Rows[0].Cells[0].Value);
                    // Row 0 is edited and a second row is added, so 288's old OLD-500 entry must
                    // be gone after the save.
                    grid.Rows[0].Cells[0].Value = "ACME-700";
                    grid.Rows[0].Cells[1].Value = "700";
                    grid.Rows.Add("ACME-1050", "1050");
                    // Button.PerformClick does nothing unless the button can be selected, which
                    // needs a visible form, so the editor is shown first.
                    editor.Show();
                    Find<Button>(editor, "btnSave").PerformClick();
                    Assert.True(editor.Saved);
                }

                // Reloading from the file proves what was written, not only what the editor holds.
                OTCustomPartList saved = new OTCustomPartList();
                Assert.True(saved.LoadFromXMLFile(owner.OTCustomPartFileName));
                OTCustomPart part = saved.Items.Single(p => p.ID == 288);
                Assert.Equal(new[] { "ACME-700", "ACME-1050" }, part.PartNumbers);
                Assert.Equal(new[] { 700, 1050 }, part.Currents);
                Assert.Equal(900, saved.Items.Single(p => p.ID == 320).Currents.Single());
                owner.Profile.Modified = false;
            }
        }

        [Theory]
        [InlineData(" ", "700", "Tip_NoEmptyPartNumbers")]
        [InlineData("ACME-1", "", "Tip_NoEmtpyValues")]
        [InlineData("ACME-1", "1100", "Tip_ValueBetweenMinMax")]
        public void PartListRefusesAnEmptyPartNumberOrCurrentAndACurrentOutsideTheModel(string partNumber, string current, string message)
        {
            using (MainForm owner = Owner())
            {
                MainFormTests.Get<ComboBox>(owner, "cbboxOTModels").SelectedIndex = 1;
                owner.OTCustomPartFileName = Path.Combine(NewDir(), "OTCustomParts.xml");
                using (FormPartList editor = new FormPartList(owner))
                {
                    DataGridView grid = Find<DataGridView>(editor, "dataGridViewParts");
                    grid.Rows.Add(partNumber, current);
                    // The private handler is invoked directly, so the editor need not be shown.
                    typeof(FormPartList).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });

                    // The expected text is the named resource formatted with 350 and 1050, model
                    // 288's range. string.Format ignores arguments that have no placeholder, so
                    // the two messages without a range compare the same way.
                    string expected = string.Format((string)typeof(StringRes).GetProperty(message, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), 350, 1050);
                    Assert.Equal(expected, grid.Rows[0].ErrorText);
                    Assert.False(editor.Saved);
                }
                // A refused save writes no file.
                Assert.False(File.Exists(owner.OTCustomPartFileName));
                owner.Profile.Modified = false;
            }
        }

        [Fact]
        public void ScannedNameOrInlineTextIsLoadedAndTheWindowFlagFollowsTheDialog()
        {
            string folder = NewDir();
            // The cloud sample profile is copied under the name SCAN-B, so scanning SCAN-B finds
            // it in the default folder set below.
            File.Copy(CloudProfile("CLOUD-B-DALI.otprofile"), Path.Combine(folder, "SCAN-B.otprofile"));
            using (MainForm owner = Owner())
            {
                owner.Settings.DefaultProfileFolderName = folder;
                using (FormScanBarcode scan = new FormScanBarcode(owner))
                {
                    // Constructing the dialog registers it as the owner's formScanBarcode, and
                    // showing it sets profile_window_is_open.
                    Assert.Same(scan, owner.formScanBarcode);
                    scan.Show();
                    Assert.True(owner.profile_window_is_open);

                    scan.set_tboxScanBarcode("SCAN-B");
                    Find<Button>(scan, "btnLoadProfile").PerformClick();
                    Assert.Equal(320, owner.Profile.OT_ID);
                    Assert.Equal(Path.Combine(folder, "SCAN-B.otprofile"), owner.Profile.FileFullName);

                    // This inline text loads no file. The asserts expect model 288, current 700
                    // and the FileName "Dynamically Created".
                    scan.set_tboxScanBarcode("<X|70288|700|1|10|1|6.3|5|50|0|1|0");
                    Find<Button>(scan, "btnLoadProfile").PerformClick();
                    Assert.Equal(288, owner.OTSelected.IDValue);
                    Assert.Equal(700, owner.Profile.SetCurrent);
                    Assert.Equal("Dynamically Created", owner.Profile.FileName);

                    // Closing the dialog clears the flag again.
                    scan.Close();
                    Assert.False(owner.profile_window_is_open);
                }
                owner.Profile.Modified = false;
            }
        }

        [Fact]
        public void WebApiProfileNameIsLoadedAndTheScanWindowClosesByItself()
        {
            using (MainForm owner = Owner())
            {
                // as MainForm's /profile/<name> request does
                owner.pre_profile_name = "<X|70288|900|1|10";
                // With pre_profile_name set, the barcode button's handler loads that text. The
                // scan window is left hidden and the flag cleared.
                typeof(MainForm).GetMethod("btnBarcode_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });

                Assert.Equal(900, owner.Profile.SetCurrent);
                Assert.False(owner.formScanBarcode.Visible);
                Assert.False(owner.profile_window_is_open);
                owner.Profile.Modified = false;
            }
        }

        [Fact]
        public void NameFoundInNoFolderGoesToTheCloudOnlyWhenCloudIsOn()
        {
            using (MainForm owner = Owner())
            {
                owner.Settings.DefaultProfileFolderName = NewDir();
                Properties.Settings.Default.enableCloud = false;
                // When the name is in no folder, FindProfile returns null while cloud use is off
                // and returns the name itself once cloud use is on.
                Assert.Null(FormScanBarcode.FindProfile(owner, "NO-SUCH-PROFILE"));
                Properties.Settings.Default.enableCloud = true;
                Assert.Equal("NO-SUCH-PROFILE", FormScanBarcode.FindProfile(owner, "NO-SUCH-PROFILE"));
                Properties.Settings.Default.enableCloud = false;
            }
        }

        [Fact]
        public void PoOkStoresTheTrimmedValuesAndCancelClearsThePo()
        {
            Properties.Settings.Default.POInfo = "PO-OLD";
            Properties.Settings.Default.FixtureInfo = "FX-OLD";
            using (Form_PO po = new Form_PO())
            {
                // The constructor fills the PO box from the stored POInfo before the form is
                // shown.
                Assert.Equal("PO-OLD", Find<TextBox>(po, "tboxPO").Text);
                po.Show();
                Find<TextBox>(po, "tboxPO").Text = " PO-4711 ";
                Find<TextBox>(po, "tboxFixture").Text = " FX-2 ";
                // OK trims the spaces from both boxes before storing them.
                Find<Button>(po, "btnOK").PerformClick();
                po.Close();
            }
            Assert.Equal("PO-4711", Properties.Settings.Default.POInfo);
            Assert.Equal("FX-2", Properties.Settings.Default.FixtureInfo);

            using (Form_PO po = new Form_PO())
            {
                // Closing without OK clears the stored PO but keeps the fixture value.
                po.Show();
                po.Close();
            }
            Assert.Equal("", Properties.Settings.Default.POInfo);
            Assert.Equal("FX-2", Properties.Settings.Default.FixtureInfo);
        }

        [Theory]
        [InlineData("DEMO-TOKEN-1001", 1001)] // stubs/cloud/data/tokens.json
        [InlineData("NO-SUCH-TOKEN", 0)]
        public void CloudSettingsOkStoresTokenCompanyIdAndCloudUse(string token, int companyId)
        {
            // Starting from cloud off with no token or company means the stored values below can
            // only come from OK.
            Properties.Settings.Default.enableCloud = false;
            Properties.Settings.Default.cloudAuthToken = "";
            Properties.Settings.Default.cloudCompanyID = 0;
            using (FormDashboardSettings form = new FormDashboardSettings())
            {
                form.Show();
                Find<CheckBox>(form, "checkBoxEnableCloud").Checked = true;
                Find<TextBox>(form, "tboxToken").Text = token;
                Find<Button>(form, "btnOK").PerformClick();
                form.Close();
                Assert.True(Properties.Settings.Default.enableCloud);
                Assert.Equal(token, Properties.Settings.Default.cloudAuthToken);
                // An unknown token leaves the company ID at 0, and get_cloud_status is true only
                // when a non-zero company was stored.
                Assert.Equal(companyId, Properties.Settings.Default.cloudCompanyID);
                Assert.Equal(companyId != 0, form.get_cloud_status());
            }
            Properties.Settings.Default.enableCloud = false;
            Properties.Settings.Default.cloudAuthToken = "";
        }

        [Fact]
        public void AboutFromTheVersionLabelListsTheVersionCheckAnswer()
        {
            using (MainForm owner = Owner())
            {
                List<SoftwareVersion> versions = new List<SoftwareVersion>
                {
                    new SoftwareVersion { id = 23, description = "2.23.0 is available" },
                    new SoftwareVersion { id = 24, description = "2.24.0 beta" },
                };
                using (FormAbout about = new FormAbout(owner, versions))
                {
                    // The dialog lists each version's description in order, one per line.
                    Assert.Equal(new[] { "2.23.0 is available", "2.24.0 beta" }, Find<TextBox>(about, "tboxNewVersion").Lines);
                    // No device is attached here, so the driver version shows StringRes.Unknown.
                    Assert.Equal(StringRes.Unknown, Find<Label>(about, "labelDriverVersionValue").Text);
                    Assert.Equal("2.22.0.0", Find<Label>(about, "labelToolVersionValue").Text);
                }
                owner.Profile.Modified = false;
            }
        }
    }
}
