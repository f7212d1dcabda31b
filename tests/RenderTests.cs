using System.Drawing;
using System.Windows.Forms;
using MidaDex.CF.LinearBarcode;
using Xunit;

namespace MidaDex.CF.LinearBarcode.Tests
{
    /// <summary>
    /// What is drawn around every symbol: the bitmap and screen paths, text, captions, layout.
    /// </summary>
    public class RenderTests
    {
        static Bitmap Screen(Barcode barcode)
        {
            Bitmap screen = new Bitmap(barcode.Width, barcode.Height);
            barcode.DrawToBitmap(screen, new Rectangle(0, 0, barcode.Width, barcode.Height));
            return screen;
        }

        static bool SamePixels(Bitmap a, Bitmap b)
        {
            if (a.Size != b.Size)
                return false;
            for (int y = 0; y < a.Height; y++)
                for (int x = 0; x < a.Width; x++)
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                        return false;
            return true;
        }

        [Theory]
        [InlineData(Barcode.Symbologies.Ean13, "abc")]
        [InlineData(Barcode.Symbologies.UPCa, "123456789012345")]
        public void RejectedDataDrawsTheErrorDescriptionInBMPPictureAsOnScreen(Barcode.Symbologies symbology, string data)
        {
            Barcode barcode = Bars.Make(symbology, data);

            Bitmap bmp = barcode.BMPPicture;

            Assert.Equal(barcode.Size, bmp.Size);
            Assert.True(SamePixels(Screen(barcode), bmp));
            Assert.True(Bars.Ink(bmp, 0, bmp.Height) > 0);
        }
    }
}
