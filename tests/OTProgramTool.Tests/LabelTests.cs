/*
 * Saves a default profile with save_barcode switched on, then decodes the PNG written beside it.
 * The check is that the PNG is a Code 128 barcode whose text is the profile's file name without
 * its extension.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;
using ZXing;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// Barcode PNG beside a saved profile (BarcodeLib stand-in); labels are checked with the
    /// programming runs in MainFormTests.
    /// </summary>
    public class LabelTests
    {
        private static string NewDir()
        {
            // A fresh folder per call keeps the check from seeing a PNG left by an earlier run.
            string dir = Path.Combine(Path.GetTempPath(), "ot-label-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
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
    }
}
