// Stands in for BarcodeLib 2.x, which is not served here. Only the members that
// OTConfigProfile.SaveToXMLFile calls; the Code 128 encoding is done by ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.OneD;
using ZXing.Rendering;

namespace BarcodeLib
{
    /// <summary>
    /// Barcode symbologies (only Code 128 set B is used).
    /// </summary>
    public enum TYPE { CODE128B }

    /// <summary>
    /// Image file types for SaveImage (only PNG is used).
    /// </summary>
    public enum SaveTypes { PNG }

    /// <summary>
    /// Draws a barcode image and saves the last one drawn.
    /// </summary>
    public class Barcode
    {
        private Image encodedImage;

        /// <summary>
        /// Encodes the text as a Width x Height image in the given colours, without a text label.
        /// </summary>
        public Image Encode(TYPE iType, string StringToEncode, Color ForeColor, Color BackColor, int Width, int Height)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new Code128EncodingOptions { ForceCodesetB = true, PureBarcode = true, Width = Width, Height = Height },
                Renderer = new BitmapRenderer { Foreground = ForeColor, Background = BackColor }
            };
            encodedImage = writer.Write(StringToEncode);
            return encodedImage;
        }

        /// <summary>
        /// Saves the last encoded image to Filename.
        /// </summary>
        public void SaveImage(string Filename, SaveTypes FileType)
        {
            encodedImage.Save(Filename, ImageFormat.Png);
        }
    }
}
