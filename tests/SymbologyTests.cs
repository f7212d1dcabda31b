using System.Drawing;
using MidaDex.CF.LinearBarcode;
using Xunit;

namespace MidaDex.CF.LinearBarcode.Tests
{
    /// <summary>
    /// One test a symbology: the bars read back from BMPPicture against the pattern the
    /// symbology's standard gives (start, data, check characters, stop), in modules; check
    /// characters are on, as by default.
    /// </summary>
    public class SymbologyTests
    {
        [Theory]
        // * A 1 B(mod 43) *, lower case upper-cased
        [InlineData(Barcode.Symbologies.Code39, "a1", "1311313111311113113131131111311131131131131131311")]
        // * +A /A F(mod 43 over the expanded text) *
        [InlineData(Barcode.Symbologies.Code39Ext, "a!", "131131311113111313113111131131131311131131111311311131331111131131311")]
        // start A B V(C) -(K) stop
        [InlineData(Barcode.Symbologies.Code93, "AB", "1111412111132112122221111211311111411")]
        // start C (+)O (+)D (+)E 9 3 space (+)E (+)X (+)T (/)A C K stop: the standard full ASCII
        // encoding, the C and K weights wrapping inside shift pairs
        [InlineData(Barcode.Symbologies.Code93Ext, "Code93 ext!", "1111412113111222111211221222112211121222112212111411111114113112111222112212111222111122211222112112213111212111131112221111141111411")]
        // Start B, a, b, Code C, 12, 34, check 95, stop
        [InlineData(Barcode.Symbologies.Code128, "ab1234", "2112141211241214211131411122321311231141132331112")]
        // 0 1 2 3 4 8(mod 10): padded to an even count with the check digit
        [InlineData(Barcode.Symbologies.Interleaved25, "1234", "1111131131311313331111311311311331311")]
        // 1 2 3 6(3 x odd + even); the bars carry the data, and this control draws every space wide
        [InlineData(Barcode.Symbologies.Ind25, "123", "333313" + "3313131333" + "1333131333" + "3333131313" + "1333331313" + "33133")]
        [InlineData(Barcode.Symbologies.Mat25, "12", "31111131113113113131111")]
        // ( 1 2 3 - 4 5 5(C) ), no K up to 10 characters
        [InlineData(Barcode.Symbologies.Code11, "123-45", "11331131113113113133111111311111313131311131311111331")]
        // C 1 2 3 4 1(mod 16) D with CODABARStartChar C and CODABARStopChar D
        [InlineData(Barcode.Symbologies.Codabar, "1234", "1113133111113311111311313311111111311311111133111113331")]
        // 1 2 3 4 4(mod 10)
        [InlineData(Barcode.Symbologies.MSI, "1234", "311313133113133113131331311331131313311313131")]
        // 5 901234 123457: check digit 7, first digit in the A/B parity of the left half
        [InlineData(Barcode.Symbologies.Ean13, "590123412345", "11131121123122221221411231111111222121221411113212311312111")]
        [InlineData(Barcode.Symbologies.Ean8, "9638507", "1113112111414111213111111231321113121132111")]
        [InlineData(Barcode.Symbologies.UPCa, "03600029145", "11132111411111432113211321111111212231122221113212312122111")]
        // 01200000345 compressed to 123450, number system 0, check 5 as parity EOOEEO
        [InlineData(Barcode.Symbologies.UPCe, "01200000345", "111122221221411231113213211111111")]
        // _ A B {(mod 127) z, each character followed by PaintTelepen's X: a final narrow space
        // stays 1X, a final wide space draws 4X
        [InlineData(Barcode.Symbologies.Telepen, "AB", "1111111111341131313433313411111311111433111111111")]
        public void SymbologyDrawsTheStandardPattern(Barcode.Symbologies symbology, string data, string modules)
        {
            Barcode barcode = Bars.Make(symbology, data);
            barcode.CODABARStartChar = "C";
            barcode.CODABARStopChar = "D";

            Assert.Equal(modules, Bars.Row(barcode));
        }

        [Theory]
        // frame, 1 2 3 4 5 5(check), frame
        [InlineData(Barcode.Symbologies.Postnet, "10001100101001100100101010010101")]
        [InlineData(Barcode.Symbologies.Planet, "11110011010110011011010101101011")]
        public void PostalCodesDrawTallAndShortBars(Barcode.Symbologies symbology, string heights)
        {
            Barcode barcode = Bars.Make(symbology, "12345");
            barcode.PostnetHeightTall = "3";
            barcode.PostnetHeightShort = "1";

            Bitmap bmp = barcode.BMPPicture;

            Assert.Equal(heights, Bars.Heights(bmp, 100, 40));
            // each bar one X, each gap PostnetSpacing (0.065 cm, 2 px)
            Assert.Equal(new string('1', 2 * heights.Length - 1), Bars.Row(bmp, 100));
        }
    }
}
