using System.Drawing;
using MidaDex.CF.LinearBarcode;
using Xunit;

namespace MidaDex.CF.LinearBarcode.Tests
{
    /// <summary>
    /// The rules the symbologies rest on: check characters, character sets, compression and the
    /// length branches of EAN and UPC, each read back from BMPPicture.
    /// </summary>
    public class RuleTests
    {
        [Theory]
        // Start A, A, B, check 101
        [InlineData(Barcode.Code128CharacterSets.A, "AB", false, "2114121113231311233111412331112")]
        // Start B, ;, S, check 27 (";" itself)
        [InlineData(Barcode.Code128CharacterSets.B, ";S", false, "2112143122122131133122122331112")]
        // Start C, 01, 23, check 50: an odd digit count gets a leading 0
        [InlineData(Barcode.Code128CharacterSets.C, "123", false, "2112322221223121312113312331112")]
        // Start B, A, Code A, HT (~009), Code B, B, check 98
        [InlineData(Barcode.Code128CharacterSets.Auto, "A~009B", true, "2112141113233111411421121141311311234113112331112")]
        // Start C, 12, 34, Code B, a, b, check 8: four leading digits start in set C
        [InlineData(Barcode.Code128CharacterSets.Auto, "1234ab", false, "2112321122321311231141311211241214211131232331112")]
        // Start A, A, HT, B, check 75
        [InlineData(Barcode.Code128CharacterSets.A, "A\tB", false, "2114121113231421121311232412112331112")]
        // Start B, A, Code A, HT, HT, Code B, B, check 9
        [InlineData(Barcode.Code128CharacterSets.B, "A\t\tB", false, "2112141113233111411421121421121141311311232212132331112")]
        // Start C, 12, Code A, HT, Code C, check 7: a control code last in the data
        [InlineData(Barcode.Code128CharacterSets.C, "12\t", false, "2112321122323111411421121131411223122331112")]
        // Start B, G, r, e, check 102: letters above 127 are dropped, not read as function characters
        [InlineData(Barcode.Code128CharacterSets.Auto, "Gr\u00fc\u00dfe", false, "2112142113131212411122144111312331112")]
        public void Code128SetsAndMod103Check(Barcode.Code128CharacterSets set, string data, bool tilde, string modules)
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code128, data);
            barcode.Code128Set = set;
            barcode.ApplyTilde = tilde;

            Assert.Equal(modules, Bars.Row(barcode));
        }

        [Fact]
        public void Code11AddsKPastTenCharacters()
        {
            // ( 1 2 3 4 5 6 7 8 9 0 1 C=9 K=0 )
            Assert.Equal("11331131113113113133111111313131311113311111133131131131111111113131113111313111311111331",
                Bars.Row(Barcode.Symbologies.Code11, "12345678901"));
        }

        [Theory]
        // 0 1 2 3 4 5: without the check digit an odd count gets the leading 0
        [InlineData(Barcode.Symbologies.Interleaved25, "12345", "1111131131311313331111311311331131311")]
        // _ A B z, Telepen's own branch of the check
        [InlineData(Barcode.Symbologies.Telepen, "AB", "1111111111341131313433313433111111111")]
        public void CheckCharacterOffLeavesTheCheckOut(Barcode.Symbologies symbology, string data, string modules)
        {
            Barcode barcode = Bars.Make(symbology, data);
            barcode.CheckCharacter = false;

            Assert.Equal(modules, Bars.Row(barcode));
        }

        [Theory]
        // all numeric: 12 34 check
        [InlineData("1234", "111111111134111111311131111311111311111113133133111111111")]
        // trailing run: A B DLE 12 34 check
        [InlineData("AB1234", "11111111113411313134333134313111311111111131113111131111131111111131311133111111111")]
        // leading odd run: 12 34 DLE 5 A B check
        [InlineData("12345AB", "1111111111341111113111311113111113113131113111113311113111313134333134113133111133111111111")]
        public void TelepenCompressesDigitPairs(string data, string modules)
        {
            Assert.Equal(modules, Bars.Row(Barcode.Symbologies.Telepen, data));
        }

        [Theory]
        // manufacturer ends 000, 100 or 200: X1 X2 P3 P4 P5 X3
        [InlineData("01200000345", "0", "111122221221411231113213211111111")]
        // ends 300 to 900: X1 X2 X3 P4 P5 3
        [InlineData("01230000045", "0", "111122222121411231112311411111111")]
        // ends x0: X1 X2 X3 X4 P5 4
        [InlineData("01234000005", "0", "111122222121411113212312311111111")]
        // otherwise: X1 X2 X3 X4 X5 P5
        [InlineData("01234500007", "0", "111122222121411113213211312111111")]
        // number system 1 inverts the parity
        [InlineData("11200000345", "1", "111222121221141231112311123111111")]
        public void UPCECompressesUPCA(string data, string system, string modules)
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.UPCe, data);
            barcode.UPCESystem = system;

            Assert.Equal(modules, Bars.Row(barcode));
        }

        [Theory]
        // +12, +13, +35: parity by value mod 4 (0 LL, 1 LG, 3 GG)
        [InlineData(Barcode.Symbologies.Ean13, "59012341234512", "1113112112312222122141123111111122212122141111321231131211171122221112122")]
        // +52495: parity by the weighted sum's last digit
        [InlineData(Barcode.Symbologies.Ean13, "59012341234552495", "1113112112312222122141123111111122212122141111321231131211171121321112122112311113112111231")]
        [InlineData(Barcode.Symbologies.Ean8, "963850713", "111311211141411121311111123132111312113211171122221111141")]
        [InlineData(Barcode.Symbologies.UPCa, "0360002914552495", "1113211141111143211321132111111121223112222111321231212211171121321112122112311113112111231")]
        [InlineData(Barcode.Symbologies.UPCe, "0120000034535", "11112222122141123111321321111111171121141111321")]
        public void SupplementsFollowTheSeparation(Barcode.Symbologies symbology, string data, string modules)
        {
            Barcode barcode = Bars.Make(symbology, data);
            // 0.38 cm is 14 px: a 7X gap
            barcode.SuppSeparationCM = "0.38";

            Assert.Equal(modules, Bars.Row(barcode));
        }

        [Theory]
        // a given check digit is skipped and recomputed, before any supplement
        [InlineData(Barcode.Symbologies.Ean13, "5901234123450", "590123412345")]
        [InlineData(Barcode.Symbologies.Ean13, "590123412345012", "59012341234512")]
        [InlineData(Barcode.Symbologies.Ean13, "590123412345052495", "59012341234552495")]
        [InlineData(Barcode.Symbologies.Ean8, "96385070", "9638507")]
        [InlineData(Barcode.Symbologies.Ean8, "9638507012", "963850712")]
        [InlineData(Barcode.Symbologies.Ean8, "9638507052495", "963850752495")]
        [InlineData(Barcode.Symbologies.UPCa, "036000291450", "03600029145")]
        [InlineData(Barcode.Symbologies.UPCa, "03600029145012", "0360002914512")]
        [InlineData(Barcode.Symbologies.UPCa, "03600029145052495", "0360002914552495")]
        [InlineData(Barcode.Symbologies.UPCe, "012000003450", "01200000345")]
        [InlineData(Barcode.Symbologies.UPCe, "01200000345012", "0120000034512")]
        [InlineData(Barcode.Symbologies.UPCe, "01200000345052495", "0120000034552495")]
        public void LengthBranchesRecomputeTheCheckDigit(Barcode.Symbologies symbology, string data, string sameAs)
        {
            Assert.Equal(Bars.Row(symbology, sameAs), Bars.Row(symbology, data));
        }

        [Theory]
        [InlineData(Barcode.Symbologies.Ean13, "5901234123450123")]
        [InlineData(Barcode.Symbologies.Ean13, "59012341234")]
        [InlineData(Barcode.Symbologies.Ean8, "96385070123")]
        [InlineData(Barcode.Symbologies.UPCe, "012000003451234")]
        [InlineData(Barcode.Symbologies.UPCa, "0360002914")]
        public void RejectedLengthsGiveTheErrorBitmap(Barcode.Symbologies symbology, string data)
        {
            Barcode barcode = Bars.Make(symbology, data);

            Assert.Equal(barcode.Size, barcode.BMPPicture.Size);
        }
    }
}
