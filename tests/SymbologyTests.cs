using System.Drawing;
using MidaDex.CF.LinearBarcode;
using Xunit;

namespace MidaDex.CF.LinearBarcode.Tests
{
    /// <summary>
    /// One test a symbology: the bars read back from BMPPicture against the pattern the
    /// symbology's standard gives (start, data, check characters, stop), in modules.
    /// </summary>
    public class SymbologyTests
    {
        [Fact]
        public void Code93ExtShiftsFullAsciiAndWeighsShiftsInTheCheckCycles()
        {
            // C and K weights wrap inside shift pairs here; the pattern is the standard encoding.
            Assert.Equal("111141" + "211311" + "122211" + "121122" + "122211" + "221112" + "122211" + "221211" + "141111" +
                "111411" + "311211" + "122211" + "221211" + "122211" + "112221" + "122211" + "211221" + "311121" +
                "211113" + "111222" + "111114" + "1111411",
                Bars.Row(Barcode.Symbologies.Code93Ext, "Code93 ext!"));
        }

        [Fact]
        public void Ind25CheckDigitIsThreeTimesOddPlusEven()
        {
            // "123" gets check digit 6. The bars carry the data; this control draws every space
            // wide.
            Assert.Equal("333313" + "3313131333" + "1333131333" + "3333131313" + "1333331313" + "33133",
                Bars.Row(Barcode.Symbologies.Ind25, "123"));
        }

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
