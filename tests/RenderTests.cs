/*
 * Checks what surrounds the bars rather than their patterns: bitmap size from margins and modules,
 * resolution scaling, human-readable text, UPC digits, captions, margins, setting ranges, the
 * error bitmap and the DEMO mark. Most tests read BMPPicture, change one property and read it
 * again, comparing heights or extents. Each assertion therefore needs BMPPicture to reflect the
 * latest setting. Px turns cm into pixels with the control's truncation. Screen and SamePixels
 * compare what the control paints with BMPPicture.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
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
        // pixels for a length in cm at 96 dpi, truncated as the control does
        static int Px(double cm)
        {
            // Truncation, not rounding. For example Px(0.5) = (int)18.90 = 18, Px(0.2) = 7,
            // Px(0.1) = 3, Px(1) = 37, Px(1.1) = 41 and Px(3) = 113.
            return (int)(cm * 96 / 2.54);
        }

        static Bitmap Screen(Barcode barcode)
        {
            Bitmap screen = new Bitmap(barcode.Width, barcode.Height);
            // DrawToBitmap captures the control's own paint at its current size, so BMPPicture can
            // be checked against what is shown on screen.
            barcode.DrawToBitmap(screen, new Rectangle(0, 0, barcode.Width, barcode.Height));
            return screen;
        }

        static bool SamePixels(Bitmap a, Bitmap b)
        {
            // Sizes are checked first so GetPixel never reads outside the smaller bitmap. The
            // comparison after that is exact ARGB, with no tolerance.
            if (a.Size != b.Size)
                return false;
            for (int y = 0; y < a.Height; y++)
                for (int x = 0; x < a.Width; x++)
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                        return false;
            return true;
        }

        static int FirstDarkRow(Bitmap bmp, int x)
        {
            int y = 0;
            // Returns bmp.Height when the column has no dark pixel.
            while (y < bmp.Height && !Bars.Dark(bmp, x, y))
                y++;
            return y;
        }

        // leftmost and rightmost x of pixels of one colour in rows top to bottom (exclusive)
        static int[] Extent(Bitmap bmp, Color colour, int top, int bottom)
        {
            // Starts with left at the width and right at -1, so a colour that never appears leaves
            // right < left, which the caption test rejects.
            int[] extent = { bmp.Width, -1 };
            for (int y = top; y < bottom; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    // A pixel matches when each channel is on the same side of 128 as the target.
                    // It must also be below 0.9 brightness, which drops white, and above 0.5
                    // saturation, which drops black bars and grey. For Color.Red, R must exceed
                    // 128 while G and B do not.
                    if (c.R > 128 == colour.R > 128 && c.G > 128 == colour.G > 128 && c.B > 128 == colour.B > 128 && c.GetBrightness() < 0.9f && c.GetSaturation() > 0.5f)
                    {
                        extent[0] = Math.Min(extent[0], x);
                        extent[1] = Math.Max(extent[1], x);
                    }
                }
            return extent;
        }

        [Fact]
        public void HostFormPaintsTheSymbolAndFitsTheControlToIt()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code128, "Hello 128");
            barcode.FitControlToBarcode = true;
            Form form = new Form();
            form.Controls.Add(barcode);
            // Show, Refresh and DoEvents let the form lay out and paint the control before
            // ClientSize and the screen pixels are read.
            form.Show();
            barcode.Refresh();
            Application.DoEvents();

            Bitmap bmp = barcode.BMPPicture;
            Assert.Equal(bmp.Size, barcode.ClientSize);
            Assert.True(SamePixels(Screen(barcode), bmp));
            form.Close();
        }

        [Fact]
        public void BMPPictureIsSizedToTheSymbolAndScalesWithCustomResolution()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "A");
            barcode.ShowText = false;
            barcode.CheckCharacter = false;

            Bitmap screen = barcode.BMPPicture;
            // * A * is 47 modules of 2 px between the 0.5 cm margins; 3 cm bars, 0.2 cm above and below
            Assert.Equal(new Size(2 * Px(0.5) + 47 * 2, 2 * Px(0.2) + Px(3)), screen.Size);
            string modules = Bars.Row(screen, Bars.BelowDemo);

            // BelowDemo is doubled to 120 because every vertical length doubles too. Replacing '1'
            // before '3' is safe, since the new '2's are not touched again.
            barcode.Resolution = Barcode.Resolutions.Custom;
            barcode.ResolutionCustomDPI = "192";
            // at 192 dpi the X dimension is 4 px: every width doubles
            Assert.Equal(modules.Replace('1', '2').Replace('3', '6'), Bars.Row(barcode.BMPPicture, 2 * Bars.BelowDemo));
        }

        [Fact]
        public void HumanReadableTextAddsItsHeightAndMargin()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "A");
            barcode.ShowText = false;
            int without = barcode.BMPPicture.Height;
            barcode.ShowText = true;
            int with = barcode.BMPPicture.Height;
            barcode.TextMarginCM = "1.1";
            int wider = barcode.BMPPicture.Height;

            // Text must add at least the 3 px margin plus more than 5 px of glyph height.
            Assert.True(with > without + Px(0.1) + 5);
            // Moving TextMarginCM from 0.1 to 1.1 adds exactly 41 - 3 = 38 px, the margin alone.
            Assert.Equal(Px(1.1) - Px(0.1), wider - with);
        }

        [Fact]
        public void TextOnTopMovesTheBarsDown()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "A");
            // Column 18 is the left edge of the first bar under the default 0.5 cm margin. With
            // text below, its first dark row is the 7 px top margin.
            int below = FirstDarkRow(barcode.BMPPicture, Px(0.5));
            barcode.ShowTextLocation = Barcode.HRTextPositions.Top;
            Bitmap top = barcode.BMPPicture;

            Assert.Equal(Px(0.2), below);
            Assert.True(FirstDarkRow(top, Px(0.5)) > below + Px(0.1) + 5);
            // The text now sits in the rows just under the top margin, rows 7 to 11.
            Assert.True(Bars.Ink(top, Px(0.2), Px(0.2) + 5) > 0);
        }

        [Fact]
        public void TextCarriesTheCheckCharacterInItsColour()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "A");
            barcode.TextFontColor = Color.Red;
            Bitmap bmp = barcode.BMPPicture;
            int[] without = Extent(bmp, Color.Red, 0, bmp.Height);
            barcode.CheckCharacterInText = true;
            bmp = barcode.BMPPicture;
            int[] with = Extent(bmp, Color.Red, 0, bmp.Height);

            // "A" against "AA" (the mod 43 check of "A" is "A"), centred
            Assert.True(without[1] >= without[0]);
            // The check character doubles the red text, so its extent must grow by more than 3 px.
            Assert.True(with[1] - with[0] > without[1] - without[0] + 3);
        }

        [Fact]
        public void UPCPrintsItsOutsideDigitsBesideTheBars()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.UPCa, "03600029145");
            Bitmap bmp = barcode.BMPPicture;
            // Bars start at 7 px and run 113 px, and the text margin adds 3 px, so the text area
            // begins at row 123. The scan starts at row 133.
            int textTop = Px(0.2) + Px(3) + Px(0.1);
            int[] bars = { Bars.FirstBar(bmp), bmp.Width - 1 };
            // The last bar is found by walking left from the right edge along the BelowDemo row.
            while (!Bars.Dark(bmp, bars[1], Bars.BelowDemo))
                bars[1]--;
            int[] text = { bmp.Width, -1 };
            for (int y = textTop + 10; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (Bars.Dark(bmp, x, y))
                    {
                        text[0] = Math.Min(text[0], x);
                        text[1] = Math.Max(text[1], x);
                    }

            Assert.True(text[0] < bars[0]);
            Assert.True(text[1] > bars[1]);
        }

        [Fact]
        public void UPCEPrintsItsNumberSystemDigit()
        {
            string[] leading = new string[2];
            for (int system = 0; system < 2; system++)
            {
                // The data begins with the same digit as UPCESystem, since a mismatch would draw
                // the error instead.
                Barcode barcode = Bars.Make(Barcode.Symbologies.UPCe, system + "1200000345");
                barcode.UPCESystem = system.ToString();
                Bitmap bmp = barcode.BMPPicture;
                int firstBar = Bars.FirstBar(bmp);
                // the digit left of the bars, in the text rows
                for (int y = Px(0.2) + Px(3); y < bmp.Height; y++)
                    for (int x = 0; x < firstBar; x++)
                        leading[system] += Bars.Dark(bmp, x, y) ? "1" : "0";
            }

            Assert.Contains("1", leading[0]);
            // System 0 must print something there, and the two digits must not draw the same
            // pixels.
            Assert.NotEqual(leading[0], leading[1]);
        }

        [Fact]
        public void CaptionsAddTheirSpaceAndHeight()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "A");
            int none = barcode.BMPPicture.Height;
            barcode.CaptionAbove = "Above";
            int above = barcode.BMPPicture.Height;
            barcode.CaptionBelow = "Below";
            int both = barcode.BMPPicture.Height;
            barcode.CaptionTopSpace = "1.1";
            int spaced = barcode.BMPPicture.Height;
            barcode.CaptionFont = new Font(barcode.Font.FontFamily, 20);
            int larger = barcode.BMPPicture.Height;

            Assert.True(above > none + Px(0.1) + 5);
            // The bottom caption must add exactly as much height as the top one did, since both
            // use the same default font and 0.1 cm space.
            Assert.Equal(above - none, both - above);
            // Caption space 0.1 to 1.1 cm adds 41 - 3 = 38 px, as the text margin does.
            Assert.Equal(Px(1.1) - Px(0.1), spaced - both);
            Assert.True(larger > spaced + 10);
        }

        [Theory]
        [InlineData(Barcode.StringAlignment.Left)]
        [InlineData(Barcode.StringAlignment.Right)]
        [InlineData(Barcode.StringAlignment.Center)]
        public void CaptionsAreAlignedInTheirColours(Barcode.StringAlignment alignment)
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "ABCDEF");
            // wider than the DEMO box, which covers the middle of the top caption
            barcode.CaptionAbove = "Caption above the bars";
            barcode.CaptionBelow = "Below";
            barcode.CaptionTopColor = Color.Red;
            barcode.CaptionBottomColor = Color.Blue;
            barcode.CaptionTopAlignment = alignment;
            barcode.CaptionBottomAlignment = alignment;
            Bitmap bmp = barcode.BMPPicture;

            // Red is searched only in the top half and blue only in the bottom half, so each
            // caption is measured apart from the other.
            int[][] captions = { Extent(bmp, Color.Red, 0, bmp.Height / 2), Extent(bmp, Color.Blue, bmp.Height / 2, bmp.Height) };
            foreach (int[] caption in captions)
            {
                // Left is the gap from the bitmap's left edge and right the gap to its right edge.
                // Left alignment expects under 4 px on the left and over 40 px on the right;
                // centred text expects the two gaps within 6 px.
                int left = caption[0];
                int right = bmp.Width - 1 - caption[1];
                Assert.True(caption[1] > caption[0]);
                if (alignment == Barcode.StringAlignment.Left)
                    Assert.True(left < 4 && right > 40);
                else if (alignment == Barcode.StringAlignment.Right)
                    Assert.True(right < 4 && left > 40);
                else
                    Assert.True(Math.Abs(left - right) < 6);
            }
        }

        [Fact]
        public void MarginsPlaceTheSymbol()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "A");
            barcode.LeftMarginCM = "1";
            barcode.TopMarginCM = "1";
            Bitmap bmp = barcode.BMPPicture;

            int x = Bars.FirstBar(bmp);
            // The 1 cm margins are 37 px, so the first bar starts at x 37 and at row 37.
            Assert.Equal(Px(1), x);
            Assert.Equal(Px(1), FirstDarkRow(bmp, x));
            // * A A(check) * is 63 modules
            Assert.Equal(2 * Px(1) + 63 * 2, bmp.Width);
        }

        [Fact]
        public void SettingsKeepTheirRangesAndParseAsEnUS()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a decimal comma. These checks show that setting strings are
            // still parsed and returned with a decimal point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Barcode barcode = new Barcode();
                barcode.XDimensionMILS = "30";
                // 30 mils × 0.00254 = 0.0762 cm, and 0.0254 cm converts back to 10 mils.
                Assert.Equal("0.0762", barcode.XDimensionCM);
                barcode.XDimensionCM = "0.0254";
                Assert.Equal("10.0000", barcode.XDimensionMILS);

                barcode.BarHeightCM = "2.5";
                barcode.BarHeightCM = "0.01";
                // A height of 0.01 cm is refused and the previous 2.5 cm is kept.
                Assert.Equal("2.500", barcode.BarHeightCM);

                barcode.NarrowToWideRatio = "2.5";
                barcode.NarrowToWideRatio = "1";
                Assert.Equal("2.5", barcode.NarrowToWideRatio);
                barcode.SymbologyID = Barcode.Symbologies.Telepen;
                Assert.Equal("3.0", barcode.NarrowToWideRatio);
                barcode.NarrowToWideRatio = "2";
                Assert.Equal("3.0", barcode.NarrowToWideRatio);

                barcode.CaptionTopSpace = "0.5";
                barcode.CaptionTopSpace = "3.5";
                barcode.CaptionBottomSpace = "0.005";
                Assert.Equal("0.50", barcode.CaptionTopSpace);
                Assert.Equal("0.10", barcode.CaptionBottomSpace);

                barcode.ResolutionCustomDPI = "300";
                Assert.Equal("96.00", barcode.ResolutionCustomDPI);
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave later tests running
                // under de-DE.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(Barcode.Symbologies.Ean13, "abc")]
        [InlineData(Barcode.Symbologies.UPCa, "123456789012345")]
        // product digits that UPC-E cannot suppress, and a number system other than UPCESystem
        [InlineData(Barcode.Symbologies.UPCe, "01234512345")]
        [InlineData(Barcode.Symbologies.UPCe, "11200000345")]
        public void RejectedDataDrawsTheErrorDescriptionInBMPPictureAsOnScreen(Barcode.Symbologies symbology, string data)
        {
            Barcode barcode = Bars.Make(symbology, data);

            Bitmap bmp = barcode.BMPPicture;

            // Rejected data still gives a bitmap the size of the control, matching the screen
            // paint pixel for pixel and holding some ink from the error description.
            Assert.Equal(barcode.Size, bmp.Size);
            Assert.True(SamePixels(Screen(barcode), bmp));
            Assert.True(Bars.Ink(bmp, 0, bmp.Height) > 0);
        }

        [Fact]
        public void DemoMarkIsDrawnOverTheBars()
        {
            Barcode barcode = Bars.Make(Barcode.Symbologies.Code39, "ABCDEF");
            Bitmap bmp = barcode.BMPPicture;

            Assert.True(barcode.IsDemo);
            // the white box with "DEMO" covers the middle of the bars near the top
            int middle = bmp.Width / 2;
            // Row 12 passes through the DEMO box and row 60 does not, so their widths differ. The
            // first bar at x 18 is still dark at row 12, outside the box. The top 25 rows carry
            // less ink than 25 rows from BelowDemo down.
            Assert.NotEqual(Bars.Row(bmp, Bars.BelowDemo), Bars.Row(bmp, 12));
            Assert.True(Bars.Dark(bmp, Px(0.5), 12));
            Assert.True(Bars.Ink(bmp, 0, 25) < Bars.Ink(bmp, Bars.BelowDemo, Bars.BelowDemo + 25));
        }
    }
}
