using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using ZXing;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// Barcode PNG beside a saved profile (BarcodeLib stand-in) and labels through the
    /// winspool stand-in, which writes each job to a file in OT_SPOOL_DIR.
    /// </summary>
    public class LabelTests
    {
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ot-label-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Sends the label through RawPrinterHelper and returns the spooled job.</summary>
        private static string Print(string label)
        {
            string spool = NewDir();
            Environment.SetEnvironmentVariable("OT_SPOOL_DIR", spool);
            Assert.True(RawPrinterHelper.SendStringToPrinter("TestZebra", label));
            return File.ReadAllText(Directory.GetFiles(spool, "TestZebra-*.prn").Single());
        }

        [Fact]
        public void SavedProfileHasBarcodePngOfItsName()
        {
            string dir = NewDir();
            Properties.Settings.Default.save_barcode = true;

            Assert.True(new OTConfigProfile().SaveToXMLFile(Path.Combine(dir, "LabelProfile1.otprofile")));

            using (Bitmap png = new Bitmap(Path.Combine(dir, "LabelProfile1.png")))
            {
                Result decoded = new BarcodeReader().Decode(png);
                Assert.Equal("LabelProfile1", decoded.Text);
                Assert.Equal(BarcodeFormat.CODE_128, decoded.BarcodeFormat);
            }
        }

        [Fact]
        public void ProgrammingLabelLandsInSpool()
        {
            Properties.Settings.Default.print_use_custom_zpl = false;
            Properties.Settings.Default.print_profile = true;
            Properties.Settings.Default.print_output = true;
            Properties.Settings.Default.print_date = true;

            string job = Print(new Print_Label_Layout().get_layout("LabelProfile1", "700", "10"));

            Assert.Contains("^FDLabelProfile1^FS", job);
            Assert.Contains("^FDOutput Current: 700mA^FS", job);
            Assert.Contains("^FD" + DateTime.Now.ToString("MM\\/dd\\/yyyy"), job);
        }

        [Fact]
        public void FailLabelLandsInSpool()
        {
            string job = Print(new Print_Label_Layout().get_fail_layout());

            Assert.Contains("^FO0,20^FDFail^FS", job);
        }
    }
}
