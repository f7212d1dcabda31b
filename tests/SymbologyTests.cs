using System.Drawing;
using MidaDex.CF.LinearBarcode;
using Xunit;

namespace MidaDex.CF.LinearBarcode.Tests
{
    public class SymbologyTests
    {
        [Theory]
        [InlineData(Barcode.Symbologies.Code39, "CODE39")]
        [InlineData(Barcode.Symbologies.Code39Ext, "Code39 ext!")]
        [InlineData(Barcode.Symbologies.Code93, "CODE93")]
        [InlineData(Barcode.Symbologies.Code93Ext, "Code93")]
        [InlineData(Barcode.Symbologies.Code128, "Hello 128")]
        [InlineData(Barcode.Symbologies.Interleaved25, "12345")]
        [InlineData(Barcode.Symbologies.Ind25, "123")]
        [InlineData(Barcode.Symbologies.Mat25, "12345")]
        [InlineData(Barcode.Symbologies.Code11, "123-45")]
        [InlineData(Barcode.Symbologies.Codabar, "1234")]
        [InlineData(Barcode.Symbologies.MSI, "1234")]
        [InlineData(Barcode.Symbologies.Postnet, "12345")]
        [InlineData(Barcode.Symbologies.Planet, "12345")]
        [InlineData(Barcode.Symbologies.Ean13, "590123412345")]
        [InlineData(Barcode.Symbologies.Ean8, "9638507")]
        [InlineData(Barcode.Symbologies.UPCa, "03600029145")]
        [InlineData(Barcode.Symbologies.UPCe, "01200000345")]
        [InlineData(Barcode.Symbologies.Telepen, "ABC")]
        public void EverySymbologyRendersBars(Barcode.Symbologies symbology, string data)
        {
            Barcode barcode = new Barcode();
            barcode.SymbologyID = symbology;
            barcode.DataToEncode = data;
            barcode.BarHeightCM = "2";
            barcode.PostnetHeightTall = "2";
            barcode.PostnetHeightShort = "1";

            Bitmap bmp = barcode.BMPPicture;

            // A row below the DEMO mark crosses the bars: it holds dark pixels.
            int y = bmp.Height * 3 / 5;
            int dark = 0;
            for (int x = 0; x < bmp.Width; x++)
                if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                    dark++;
            Assert.True(dark > 10, symbology + ": " + dark + " dark pixels");
        }
    }
}
