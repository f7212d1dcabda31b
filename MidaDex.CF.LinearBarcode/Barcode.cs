/*
 * Draws linear and postal barcodes, plus their captions and error text, onto a Graphics surface
 * for a Windows Forms control. PaintBarcode resets the shared horizontal cursor XCoordForBar to
 * the left margin. It then hands the already-encoded data string to one routine per symbology,
 * which turns characters into colour patterns and width or height patterns, mostly through lookup
 * tables. DrawBar and DrawPostNetBar fill the rectangles and move XCoordForBar right after each
 * element, so every routine must issue its draws strictly left to right. The UPC and EAN routines
 * may append a two- or five-digit supplement, which changes the shared topMarginPixels and
 * barHeightPixels for its own bars and then puts them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace MidaDex.CF.LinearBarcode {
public partial class Barcode : Control {
    #region Property Enumerations

    //***********************
    public enum Symbologies: int {
        /// <summary>
        /// PaintBarcode sends each member to exactly one Paint routine. Postnet and Planet also
        /// switch DrawBottomCaption to the tall postal bar height, and UPCa, UPCe, Ean8 and Ean13
        /// make it add room for guard bars that are half an HR text height taller.
        /// </summary>
        Codabar = 0,
        Code11 = 1,
        Code128 = 2,
        Code39 = 3,
        Code39Ext = 4,
        Code93 = 5,
        Code93Ext = 6,
        Ean13 = 7,
        Ean8 = 8,
        Ind25 = 9,
        Interleaved25 = 10,
        Mat25 = 11,
        MSI = 12,
        Postnet = 13,
        Planet = 14,
        Telepen = 15,
        UPCa = 16,
        UPCe = 17
    }
    //***********************
    public enum StringAlignment: int {
        /// <summary>
        /// Inside Barcode this nested enum hides System.Drawing.StringAlignment, so the unqualified
        /// name in DrawBottomCaption refers to this type.
        /// </summary>
        Left = 0,
        Right = 1,
        Center = 2
    }
    //***********************
    public enum HRTextPositions: int {
        /// <summary>
        /// Top or Bottom changes where DrawBottomCaption places the caption and whether the
        /// supplement routines push their bars down below the text band.
        /// </summary>
        Top = 0,
        Bottom = 1
    }
    //***********************
    public enum Code128CharacterSets: int {
        /// <summary>
        /// PaintCode128 selects set A or C by name, and both Auto and B fall through to set B.
        /// </summary>
        Auto = 0,
        A = 1,
        B = 2,
        C = 3
    }
    //***********************
    public enum Resolutions: int {
        Screen,
        Custom
    }

    #endregion

    /// <summary>
    /// Draws captionBelow under everything else by adding up, in drawing order, the heights of
    /// every band above it. The vertical layout must match the Paint routines: the postal
    /// symbologies use postNetTallBarHeightPixels instead of barHeightPixels, and UPC/EAN guard
    /// bars reach HRTextFontHeight * 0.5 lower. Changing either side without the other makes the
    /// caption overlap the bars.
    /// </summary>
    private void DrawBottomCaption(Graphics grfx) {
        SolidBrush brush = new SolidBrush(this.BackColor);
        // Worked example: topMargin 10, no captionAbove, Code39, bar height 50, text shown at the
        // bottom with HR height 12 and hrMargin 2, bottom spacing 4. This gives 10 + 50 + 12 + 2 +
        // 4 + 1 = 79.
        float CaptionYcoord = 0;
        //
        CaptionYcoord += topMarginPixels;
        //
        if(captionAbove != "")
            CaptionYcoord += (captionTopSpacePixels + CaptionTextFontHeight);
        //
        if(enuSymbology != Symbologies.Postnet && enuSymbology != Symbologies.Planet)
            CaptionYcoord += barHeightPixels;
        else
            CaptionYcoord += postNetTallBarHeightPixels;
        //
        if(showText == true) {
            // The HR text band (font height plus margin) is counted whether the text sits on top
            // or at the bottom, because either way it lies above the caption.
            CaptionYcoord += HRTextFontHeight;
            CaptionYcoord += hrMarginPixels;

            // With text on top, or with no text at all, the taller UPC/EAN guard bars become the
            // lowest element, so half an HR font height is added. With text at the bottom that
            // overhang falls inside the text band that is already counted.
            if(showTextLocation == HRTextPositions.Top)
                if(enuSymbology == Symbologies.UPCe || enuSymbology == Symbologies.UPCa ||
                   enuSymbology == Symbologies.Ean8 || enuSymbology == Symbologies.Ean13)
                    CaptionYcoord += (HRTextFontHeight * 0.5f);
        }
        else
            if(enuSymbology == Symbologies.UPCe || enuSymbology == Symbologies.UPCa ||
               enuSymbology == Symbologies.Ean8 || enuSymbology == Symbologies.Ean13)
            CaptionYcoord += (HRTextFontHeight * 0.5f);
        //
        CaptionYcoord += captionBottomSpacePixels;
        //
        CaptionYcoord += 1;

        // Alignment uses the measured caption width against BarcodeHeightWidth.Width. For example,
        // a width of 200 and a caption 80 wide give x = 60 when centred and x = 120 when
        // right-aligned. A caption wider than the barcode gives a negative x.
        float xLoc = 0f;

        if(captionBottomAlignment == StringAlignment.Center)
            xLoc = (this.BarcodeHeightWidth.Width - grfx.MeasureString(captionBelow, actualCaptionFont).Width) / 2;
        else if(captionBottomAlignment == StringAlignment.Right)
            xLoc = this.BarcodeHeightWidth.Width - grfx.MeasureString(captionBelow, actualCaptionFont).Width;
        else
         if(captionBottomAlignment == StringAlignment.Left)
            xLoc = 0;

        // The rectangle is exactly as wide as the measured text and as tall as
        // CaptionTextFontHeight, so DrawString places the caption at the computed point without
        // re-aligning it.
        RectangleF captionBelowRect = new RectangleF(xLoc, CaptionYcoord, grfx.MeasureString(captionBelow, actualCaptionFont).Width, CaptionTextFontHeight);

        // The brush was created with BackColor, and it is recoloured here so that the caption is
        // drawn in captionBottomColor.
        brush.Color = captionBottomColor;
        grfx.DrawString(captionBelow, actualCaptionFont, brush, captionBelowRect);

        brush.Dispose();

        brush = null;
    }

    /// <summary>
    /// Writes a message with a copy of the control's Font, in fontColor, starting at the control's
    /// top-left corner. The font copy and the brush are created per call and disposed before the
    /// method returns.
    /// </summary>
    private void DrawErrorText(Graphics grfx, string TextToDraw) {
        System.Drawing.Brush textBrush = new SolidBrush(fontColor);
        Font actualFont = new Font(this.Font.Name, this.Font.Size, this.Font.Style);
        float ErrorTextXcoord = 0;
        float ErrorTextYcoord = 0;

        // The rectangle spans the whole control, so long text wraps at the control's width and is
        // clipped at its height.
        RectangleF txtRect = new RectangleF(ErrorTextXcoord, ErrorTextYcoord, this.Width, this.Height);

        grfx.DrawString(TextToDraw, actualFont, textBrush, txtRect);

        textBrush.Dispose();
        textBrush = null;
        actualFont.Dispose();
        actualFont = null;
    }

    /// <summary>
    /// Every render must go through this entry point: it resets XCoordForBar to the left margin
    /// before any bar is drawn, and every routine draws relative to that cursor. A Symbologies
    /// value that matches no branch draws nothing. UserStartChar and UserStopChar are read only by
    /// the Telepen branch.
    /// </summary>
    private void PaintBarcode(Graphics grfx, StringBuilder UserStartChar, StringBuilder UserStopChar, StringBuilder UserDataEncoded) {
        // set XCoordForBar
        XCoordForBar = leftMarginPixels;

        // Each branch assumes UserDataEncoded has already been brought into the form its routine
        // expects, including any start and stop markers or check characters.
        if(this.enuSymbology == Symbologies.Code39) {
            this.PaintCode39(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Code128) {
            this.PaintCode128(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Interleaved25) {
            this.PaintI2of5(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Code39Ext) {
            this.PaintCode39EXT(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Code93) {
            this.PaintCode93(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Code93Ext) {
            this.PaintCode93EXT(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Code11) {
            this.PaintCode11(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Codabar) {
            this.PaintCodabar(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Ind25) {
            this.PaintInd2of5(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.MSI) {
            this.PaintMSI(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Mat25) {
            this.PaintMatrix2Of5(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Planet) {
            this.PaintPlanet(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Postnet) {
            this.PaintPostnet(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.UPCa) {
            this.PaintUPCA(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.UPCe) {
            this.PaintUPCE(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Ean8) {
            this.PaintEAN8(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Ean13) {
            this.PaintEAN13(grfx, UserDataEncoded);
        }
        else if(this.enuSymbology == Symbologies.Telepen) {
            // Telepen is the only symbology whose start and stop width patterns come from the
            // caller rather than from fixed strings in the routine.
            this.PaintTelepen(grfx, UserStartChar, UserStopChar, UserDataEncoded);
        }
    }

    /// <summary>
    /// Each character's width pattern comes from setCODABAR. Every character except the last gets
    /// an extra "n", which draws a narrow white gap after its last bar in CODABAR_BAR_PATTERN.
    /// </summary>
    private void PaintCodabar(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = CODABAR_BAR_PATTERN;
        string WideNarrowPattern = "";
        int findNumber;
        string[,] set = setCODABAR;

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));

            // Appending "n" only before the last character means no gap is drawn after the final
            // character.
            if(DataIndex < UserDataEncoded.Length - 1) {
                WideNarrowPattern = set[findNumber, 1] + "n";
            }
            else {
                // The last character switches to a seven-element colour pattern that ends on a bar
                // and uses the table pattern with no appended gap.
                BarColorPattern = "bwbwbwb";
                WideNarrowPattern = set[findNumber, 1];
            }

            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
    }
    //
    private void PaintCode11(Graphics grfx, StringBuilder UserDataEncoded) {
        // The markers "(" and ")" both draw the same fixed six-element start/stop pattern. Every
        // other character uses its set11 pattern plus an "n" that draws a narrow white gap as the
        // sixth element.
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        string[,] set = set11;
        int findNumber = 0;

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "(") {
                // Start/stop code
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "nnwwnn";
            }
            else if(UserDataEncoded.ToString().Substring(DataIndex, 1) == ")") {
                // Start/stop code
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "nnwwnn";
            }
            else {
                // The appended "n" assumes each set11 pattern has five elements, so that together
                // they match the six-colour "bwbwbw".
                BarColorPattern = "bwbwbw";
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                WideNarrowPattern = set[findNumber, 1] + "n";
            }
            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
    }
    //
    private void PaintTelepen(Graphics grfx, StringBuilder UserStartChar, StringBuilder UserStopChar, StringBuilder UserDataEncoded) {
        // Draws the caller's start pattern, then one width pattern per character taken from
        // setTELEPEN by character code. Each character is followed by one module of white space,
        // created only by advancing XCoordForBar.
        string WideNarrowPattern = "";
        string BarColorPattern = "";
        string[] set = setTELEPEN;
        // Start Char
        DrawBar(grfx, "bwbwbwbwbwbw", UserStartChar.ToString(), false);

        // This advance adds one module of unpainted space between the start pattern and the first
        // data character.
        XCoordForBar += XDimensionPixels;

        char[] telepenText = UserDataEncoded.ToString().ToCharArray();
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            int asciiChar = telepenText[DataIndex];
            // Characters with codes above 127 are skipped without drawing anything and without
            // adding a gap.
            if(asciiChar >= 0 && asciiChar <= 127) {
                WideNarrowPattern = set[asciiChar];
                BarColorPattern = "b";
                bool blnFirst = true;

                // Builds a colour pattern exactly as long as the width pattern, alternating from a
                // bar. For example, a four-element width pattern produces "bwbw", and a
                // five-element one produces "bwbwb".
                for(int intWNCount = 2; intWNCount <= WideNarrowPattern.Length; intWNCount++)
                    if(blnFirst == true) {
                        BarColorPattern += "w";
                        blnFirst = false;
                    }
                    else {
                        BarColorPattern += "b";
                        blnFirst = true;
                    }


                DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
                // The same one-module gap follows every drawn character, including the last one
                // before the stop pattern.
                XCoordForBar += XDimensionPixels;
            }
        }
        // Stop Char
        DrawBar(grfx, "bwbwbwbwbwb", UserStopChar.ToString(), false);
    }

    /// <summary>
    /// Each character's set39 width pattern is drawn with the fixed CODE39_BAR_PATTERN colours, so
    /// every pattern must match that length.
    /// </summary>
    private void PaintCode39(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = CODE39_BAR_PATTERN;
        string WideNarrowPattern = "";

        var set = set39;

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            int findNumber = 0;
            findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
            WideNarrowPattern = set[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            // The one-module space between characters is never painted; it exists only because the
            // cursor moves past it.
            XCoordForBar += XDimensionPixels;
        }
    }

    /// <summary>
    /// Looks up each symbol in the chosen character set and draws the width pattern found at the
    /// same index in set128. Characters with code values 203 to 206 override the lookup with fixed
    /// patterns.
    /// </summary>
    private void PaintCode128(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "bwbwbw";
        string WideNarrowPattern = "";
        string[] set = set128B;
        string[] alSet = set128;

        // Set A and set C are chosen explicitly, and Auto or B fall back to set B.
        if(Code128Sets == Barcode.Code128CharacterSets.A)
            set = set128A;
        else
         if(Code128Sets == Barcode.Code128CharacterSets.C)
            set = set128C;
        else
            set = set128B;

        char[] AsciiCode = UserDataEncoded.ToString().ToCharArray();
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            int findNumber = 0;
            BarColorPattern = "bwbwbw";
            // For sets A and C, the second-to-last character is always looked up in set B, and the
            // selected set is restored right after.
            if(Code128Sets == Barcode.Code128CharacterSets.A && DataIndex == UserDataEncoded.Length - 2) {
                set = set128B;
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                set = set128A;
            }
            else
                if(Code128Sets == Barcode.Code128CharacterSets.C && DataIndex == UserDataEncoded.Length - 2) {
                set = set128B;
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                set = set128C;
            }
            else
             if(Code128Sets == Barcode.Code128CharacterSets.C && AsciiCode[DataIndex] != 205 && AsciiCode[DataIndex] != 206) {
                // In set C, two characters form one symbol, and DataIndex is moved past the second
                // one. For example, "12" is looked up as one key and the loop resumes two
                // positions later. Characters 205 and 206 are excluded and are read on their own.
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 2));
                DataIndex++;
            }
            else
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));

            // This reads the character at the current index, which in the set C pair case is the
            // second character of the pair.
            int asciiValue = AsciiCode[DataIndex];
            switch(asciiValue) {
                case 203:
                    BarColorPattern = "bwbwbw";
                    WideNarrowPattern = "211412";
                    break;
                case 204:
                    BarColorPattern = "bwbwbw";
                    WideNarrowPattern = "211214";
                    break;
                case 205:
                    BarColorPattern = "bwbwbw";
                    WideNarrowPattern = "211232";
                    break;
                case 206:
                    // This pattern has seven elements and ends on a bar, unlike the six-element
                    // patterns, so its colour pattern has a matching length.
                    BarColorPattern = "bwbwbwb";
                    WideNarrowPattern = "2331112";
                    break;
                default:
                    // set128 is indexed by the position found in the character-set table, so the
                    // two tables must stay in the same order.
                    WideNarrowPattern = alSet[findNumber];
                    break;
            }
            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
        set = null;
        alSet = null;
        AsciiCode = null;
    }

    /// <summary>
    /// The first and last characters stand for the start and stop patterns whatever they contain.
    /// The characters between them are read in pairs: the first digit's five elements set the bar
    /// widths and the second digit's set the space widths, interleaved one by one.
    /// </summary>
    private void PaintI2of5(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        var set = set25;
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            // Index 0 always draws the four-element narrow start pattern and is never looked up.
            if(DataIndex == 0) {
                BarColorPattern = "bwbw";
                WideNarrowPattern = "nnnn";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            }
            else if(DataIndex == UserDataEncoded.Length - 1) {
                // For example, with "(1234)", index 0 is the start, (1,2) and (3,4) are pairs, and
                // index 5 is the stop. The inner digits must come in even numbers, or the stop
                // position is consumed as the second digit of a pair.
                BarColorPattern = "bwb";
                WideNarrowPattern = "wnn";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            }
            else {
                string saData = "";
                string sbData = "";
                int iaDataIndex = 0;
                int ibDataIndex = 0;
                saData = UserDataEncoded.ToString().Substring(DataIndex, 1);
                sbData = UserDataEncoded.ToString().Substring(DataIndex + 1, 1);
                iaDataIndex = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                ibDataIndex = findChar(set, UserDataEncoded.ToString().Substring(DataIndex + 1, 1));
                saData = set[iaDataIndex, 1];
                sbData = set[ibDataIndex, 1];

                // Alternates one bar from the first digit with one space from the second digit, so
                // both set25 entries must have at least five elements.
                for(int i = 0; i < 5; i++) {
                    BarColorPattern = "b";
                    DrawBar(grfx, BarColorPattern, saData.Substring(i, 1), false);
                    BarColorPattern = "w";
                    DrawBar(grfx, BarColorPattern, sbData.Substring(i, 1), false);
                }
                // Skips the partner digit, which was already drawn as the spaces.
                DataIndex++;
            }
        }
    }

    /// <summary>
    /// Draws each character with its set39 pattern, followed by a one-module unpainted gap, exactly
    /// as PaintCode39 does.
    /// </summary>
    private void PaintCode39EXT(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = CODE39_BAR_PATTERN;
        string WideNarrowPattern = "";
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            int findNumber = 0;
            findNumber = findChar(set39, UserDataEncoded.ToString().Substring(DataIndex, 1));
            WideNarrowPattern = set39[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            XCoordForBar += XDimensionPixels;
        }
    }

    /// <summary>
    /// "(" and ")" draw fixed start and stop patterns, and the stop pattern has seven elements
    /// ending on a bar. "_" starts a two-character key that is looked up in set93 as one entry.
    /// </summary>
    private void PaintCode93EXT(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";

        var set = set93;
        int findNumber = 0;

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "(") { // Start/stop code
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "111141";
            }
            else if(UserDataEncoded.ToString().Substring(DataIndex, 1) == ")") { // Start/stop code
                BarColorPattern = "bwbwbwb";
                WideNarrowPattern = "1111411";
            }
            else if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "_") {
                BarColorPattern = "bwbwbw";
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 2));
                WideNarrowPattern = set[findNumber, 1];
                // The second character of the "_" pair was used by the lookup, so the index skips
                // it.
                DataIndex++;
            }
            else {
                BarColorPattern = "bwbwbw";
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                WideNarrowPattern = set[findNumber, 1];
            }
            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
    }

    /// <summary>
    /// Uses the same marker and two-character "_" handling as PaintCode93EXT, with the same set93
    /// table.
    /// </summary>
    private void PaintCode93(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        var set = set93;
        int findNumber = 0;

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "(") { // Start/stop code
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "111141";
            }
            else
                if(UserDataEncoded.ToString().Substring(DataIndex, 1) == ")") { // Start/stop code
                BarColorPattern = "bwbwbwb";
                WideNarrowPattern = "1111411";
            }
            else
                if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "_") {
                BarColorPattern = "bwbwbw";
                // A "_" in the last position would need a two-character substring past the end, so
                // the encoder must never end the data with it.
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 2));
                WideNarrowPattern = set[findNumber, 1];
                DataIndex++;
            }
            else {
                BarColorPattern = "bwbwbw";
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                WideNarrowPattern = set[findNumber, 1];
            }
            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
    }

    /// <summary>
    /// Expects 13 digits. The first digit is not drawn as bars; it selects the left-half parity
    /// pattern from setEANCode. Digit 1 always uses set A, digits 2 to 6 use set A or B as that
    /// pattern says, and digits 7 to 12 use setEANRight. Guard bars are drawn taller.
    /// </summary>
    private void PaintEAN13(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        int findNumber = 0;
        string[,] set = setEANLeftA;
        //
        float displayPositionPixels = MeasureStringOnPageUnits(grfx, textFont, UserDataEncoded.ToString().Substring(1, 1));
        // Moves the cursor right by the width of a one-character string measured in textFont, plus
        // one module, before the left guard.
        XCoordForBar += displayPositionPixels + XDimensionPixels;

        // left guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // country code
        string EncodePattern = setEANCode[Convert.ToInt32(UserDataEncoded.ToString().Substring(0, 1))];

        BarColorPattern = "wbwb";
        // Digit 1 is fixed to setEANLeftA, so EncodePattern is read only for digits 2 to 6, at
        // positions 0 to 4.
        findNumber = findChar(setEANLeftA, UserDataEncoded.ToString().Substring(1, 1));
        WideNarrowPattern = setEANLeftA[findNumber, 1];
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        for(int DataIndex = 2; DataIndex < 12; DataIndex++) {
            if(DataIndex <= 6) {
                set = setEANLeftA;
                // Only "B" selects setEANLeftB, and any other letter keeps set A.
                if(EncodePattern.Substring(DataIndex - 2, 1) == "B")
                    set = setEANLeftB;
                BarColorPattern = "wbwb";
            }
            else {
                set = setEANRight;
                BarColorPattern = "bwbw";
            }
            findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
            WideNarrowPattern = set[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            // The middle guard goes after the sixth left-half digit and before the first
            // right-half digit. Right-half digits start on a bar ("bwbw"), while left-half digits
            // start on a space.
            if(DataIndex == 6) {
                // middle guard bar
                BarColorPattern = "wbwbw";
                WideNarrowPattern = "nnnnn";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
            }
        }
        // check digit
        set = setEANRight;
        BarColorPattern = "bwbw";
        // Index 12 is drawn separately, but with the same right-half set and colours as digits 7
        // to 11.
        findNumber = findChar(set, UserDataEncoded.ToString().Substring(12, 1));
        WideNarrowPattern = set[findNumber, 1];
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        // right guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // display supplement
        if(blnUPCEANSupplement2) PaintUPCEANSupplement2(grfx);
        else
            if(blnUPCEANSupplement5) PaintUPCEANSupplement5(grfx);
    }

    /// <summary>
    /// Characters 0 to 3 form the left half in set A and every later character the right half. The
    /// middle guard sits after character 3, and no space is left for leading text. The two-digit
    /// supplement wins if both supplement flags are set.
    /// </summary>
    private void PaintEAN8(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        int findNumber = 0;
        string[,] set = setEANLeftA;
        // left guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            if(DataIndex <= 3) {
                set = setEANLeftA;
                BarColorPattern = "wbwb";
            }
            else {
                if(DataIndex > 3) {
                    set = setEANRight;
                    BarColorPattern = "bwbw";
                }
            }
            findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
            WideNarrowPattern = set[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            // The middle guard comes right after the fourth digit, so data of four or fewer
            // characters puts the middle guard last, next to the right guard.
            if(DataIndex == 3) {
                // middle guard bar
                BarColorPattern = "wbwbw";
                WideNarrowPattern = "nnnnn";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
            }
        }
        // right guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // display supplement
        if(blnUPCEANSupplement2)
            this.PaintUPCEANSupplement2(grfx);
        else
            if(blnUPCEANSupplement5) PaintUPCEANSupplement5(grfx);
    }

    /// <summary>
    /// The first character is not drawn as bars, and the last character selects a parity pattern
    /// from the system-0 or system-1 table. Only the characters between them are encoded, each as
    /// odd or even by that pattern. The end guard starts with a space.
    /// </summary>
    private void PaintUPCE(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        string[] UPCESystemNumber = UPCESystem0;

        string[,] set;
        string EncodePattern = "";
        int findNumber = 0;

        if(strUPCESystem == "1")
            UPCESystemNumber = UPCESystem1;
        else
            UPCESystemNumber = UPCESystem0;

        // The last digit indexes the system table directly, so it must be a digit from 0 to 9.
        // Convert.ToInt32 throws FormatException on anything else.
        findNumber = Convert.ToInt32(UserDataEncoded.ToString().Substring(UserDataEncoded.Length - 1, 1));
        EncodePattern = UPCESystemNumber[findNumber];

        // Leaves horizontal room equal to the width of the first character in textFont, plus one
        // module, before the start guard.
        float displayPositionPixels = MeasureStringOnPageUnits(grfx, textFont, UserDataEncoded.ToString().Substring(0, 1));
        XCoordForBar += displayPositionPixels + XDimensionPixels;

        // Start guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);

        // UPCE Code
        for(int DataIndex = 1; DataIndex <= UserDataEncoded.Length - 2; DataIndex++) {
            // Position DataIndex - 1 in EncodePattern matches data character DataIndex. For
            // example, "01234565" encodes indices 1 to 6 using pattern letters 0 to 5. Only "O"
            // selects the odd set; any other letter selects even.
            if(EncodePattern.Substring(DataIndex - 1, 1) == "O")
                set = setUPCEOdd;
            else
                set = setUPCEEven;
            findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
            BarColorPattern = "wbwb";
            WideNarrowPattern = set[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
        // End guard bar
        BarColorPattern = "wbwbwb";
        // This six-element guard begins with white, because the last digit before it ends on a
        // bar.
        WideNarrowPattern = "nnnnnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // Display supplement  
        if(blnUPCEANSupplement2)
            PaintUPCEANSupplement2(grfx);
        else if(blnUPCEANSupplement5) PaintUPCEANSupplement5(grfx);
    }

    /// <summary>
    /// Draws a two-digit add-on after a gap of supSeparationPixels. It changes topMarginPixels and
    /// barHeightPixels for its bars and restores them at the end, so later layout code sees the
    /// original values.
    /// </summary>
    private void PaintUPCEANSupplement2(Graphics grfx) {
        XCoordForBar += supSeparationPixels;
        float tempTopMarginPixels = topMarginPixels;
        float tempHeightPixels = barHeightPixels;
        // When HR text is shown at the bottom, the add-on bars start below the text band instead
        // of at the main top margin.
        if(this.showTextLocation == HRTextPositions.Bottom && this.showText == true)
            this.topMarginPixels += this.HRTextFontHeight + this.hrMarginPixels;
        // Shortens the bars by one HR font height. DrawBar's guard flag then adds half of it back,
        // because every add-on element is drawn as a guard.
        barHeightPixels -= this.HRTextFontHeight;
        //
        int intSupplementValue = Convert.ToInt32(this.UPCEANSupplement);
        // The value modulo 4 selects the parity pair: 0 gives "OO", 1 "OE", 2 "EO" and 3 "EE". For
        // example, 34 % 4 = 2, so the first digit is drawn even and the second odd. The supplement
        // must be numeric, or Convert.ToInt32 throws.
        string strValueMod = "OO";
        if(intSupplementValue % 4 == 1) strValueMod = "OE";
        if(intSupplementValue % 4 == 2) strValueMod = "EO";
        if(intSupplementValue % 4 == 3) strValueMod = "EE";

        string BarColorPattern = "";
        string WideNarrowPattern = "";
        string[,] set = setUPCEOdd;
        int findNumber;

        // 1
        BarColorPattern = "bwb";
        // This is the add-on start pattern, widths 1, 1 and 2 modules, starting on a bar.
        WideNarrowPattern = "112";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // check parity
        if(strValueMod.Substring(0, 1) == "E")
            set = setUPCEEven;
        else
            set = setUPCEOdd;
        findNumber = findChar(set, this.UPCEANSupplement.Substring(0, 1));
        BarColorPattern = "wbwb";
        WideNarrowPattern = set[findNumber, 1];
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // 2
        BarColorPattern = "wb";
        // A one-module space and a one-module bar separate the two digits.
        WideNarrowPattern = "11";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // check parity
        if(strValueMod.Substring(1, 1) == "E")
            set = setUPCEEven;
        else
            set = setUPCEOdd;
        findNumber = findChar(set, this.UPCEANSupplement.Substring(1, 1));
        BarColorPattern = "wbwb";
        WideNarrowPattern = set[findNumber, 1];
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);

        // Restoring the saved values is required, because DrawBar reads these fields directly for
        // every later bar.
        this.topMarginPixels = tempTopMarginPixels;
        barHeightPixels = tempHeightPixels;
    }

    /// <summary>
    /// Draws a five-digit add-on. The parity of each digit comes from a weighted digit sum, and a
    /// one-module space and bar separator goes between digits. It uses the same temporary top
    /// margin and bar height changes as the two-digit version, restored at the end.
    /// </summary>
    private void PaintUPCEANSupplement5(Graphics grfx) {
        XCoordForBar += supSeparationPixels;
        float tempTopMarginPixels = topMarginPixels;
        float tempHeightPixels = barHeightPixels;

        if(this.showTextLocation == HRTextPositions.Bottom && this.showText == true)
            this.topMarginPixels += this.HRTextFontHeight + this.hrMarginPixels;
        barHeightPixels -= this.HRTextFontHeight;
        //
        bool blnAlternate = true;
        int intCurrentValue = 0;
        int intAlternateValue = 0;
        int intLoopCount;

        // Walks the digits from the right, adding the 1st, 3rd and 5th into intCurrentValue and
        // the 2nd and 4th into intAlternateValue. For "12345" that gives 5+3+1 = 9 and 4+2 = 6,
        // then 9*3 + 6*9 = 81.
        for(intLoopCount = this.UPCEANSupplement.Length - 1; intLoopCount >= 0; intLoopCount--) {
            if(blnAlternate == true)
                intCurrentValue += Convert.ToInt32(this.UPCEANSupplement.Substring(intLoopCount, 1));
            else
                intAlternateValue += Convert.ToInt32(this.UPCEANSupplement.Substring(intLoopCount, 1));

            blnAlternate = !blnAlternate;
        }
        //
        intAlternateValue = (intCurrentValue * 3) + (intAlternateValue * 9);

        // Only the last decimal digit of the weighted sum is used, 1 in the "12345" example, and
        // it indexes fiveSuplement, so that table needs ten entries.
        string sTemp = intAlternateValue.ToString();

        string sEncodePattern = fiveSuplement[Convert.ToInt32(sTemp.Substring(sTemp.Length - 1))];

        string BarColorPattern = "";
        string WideNarrowPattern = "";
        string[,] set = setUPCEOdd;
        int findNumber = 0;

        // 1
        BarColorPattern = "bwb";
        WideNarrowPattern = "112";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // 2
        for(int intLoopIndex = 0; intLoopIndex < 5; intLoopIndex++) {
            // Each digit starts from the odd set and switches to even only where the pattern has
            // "E".
            set = setUPCEOdd;
            if(sEncodePattern.Substring(intLoopIndex, 1) == "E")
                set = setUPCEEven;
            BarColorPattern = "wbwb";
            findNumber = findChar(set, this.UPCEANSupplement.Substring(intLoopIndex, 1));
            WideNarrowPattern = set[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);

            // The separator goes between digits only, so four separators appear and nothing
            // follows the fifth digit.
            if(intLoopIndex < 4)
                DrawBar(grfx, "wb", "11", true);
        }

        topMarginPixels = tempTopMarginPixels;
        barHeightPixels = tempHeightPixels;
    }

    /// <summary>
    /// "(" and ")" draw fixed start and stop patterns. Each other character's set25 elements are
    /// all drawn as bars, each followed by a wide white space, so only the bars carry the data.
    /// </summary>
    private void PaintInd2of5(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        var set = set25;
        int findNumber = 0;
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            // The start pattern has six elements and the stop pattern five, so the stop ends on a
            // bar.
            if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "(") { // Start/stop code
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "wwwwnw";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            }
            else
                if(UserDataEncoded.ToString().Substring(DataIndex, 1) == ")") { // Start/stop code
                BarColorPattern = "bwbwb";
                WideNarrowPattern = "wwnww";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            }
            else {
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                WideNarrowPattern = set25[findNumber, 1];
                // Each element becomes a bar whose width follows the pattern, followed by a wide
                // space, so a five-element digit produces ten drawn elements.
                for(int wncounter = 0; wncounter <= WideNarrowPattern.Length - 1; wncounter++) {
                    DrawBar(grfx, "b", WideNarrowPattern.Substring(wncounter, 1), false);
                    DrawBar(grfx, "w", "w", false);
                }
            }
        }
    }

    /// <summary>
    /// The first character always draws the start pattern and the last always draws the stop
    /// pattern, whatever they contain. The characters between them are looked up in setMSI and
    /// drawn with the CODABAR_BAR_PATTERN colour sequence.
    /// </summary>
    private void PaintMSI(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        int findNumber = 0;
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            // The start is a wide bar then a narrow space, and the stop is narrow bar, wide space,
            // narrow bar.
            if(DataIndex == 0) {
                BarColorPattern = "bw";
                WideNarrowPattern = "wn";
            }
            else if(DataIndex == UserDataEncoded.Length - 1) {
                BarColorPattern = "bwb";
                WideNarrowPattern = "nwn";
            }
            else {
                // setMSI patterns must be the same length as CODABAR_BAR_PATTERN, since DrawBar
                // walks the colour pattern and reads one width for each position.
                findNumber = findChar(this.setMSI, UserDataEncoded.ToString().Substring(DataIndex, 1));
                BarColorPattern = CODABAR_BAR_PATTERN;
                WideNarrowPattern = setMSI[findNumber, 1];
            }
            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
    }

    /// <summary>
    /// The first and last positions draw the same fixed six-element pattern, whatever characters
    /// are there. Middle characters use set25 with an appended narrow space as the sixth element.
    /// </summary>
    private void PaintMatrix2Of5(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        var set = set25;
        int findNumber = 0;
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            if(DataIndex == 0) {
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "wnnnnn";
            }
            else
                if(DataIndex == UserDataEncoded.Length - 1) {
                BarColorPattern = "bwbwbw";
                WideNarrowPattern = "wnnnnn";
            }
            else {
                BarColorPattern = "bwbwbw";
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                WideNarrowPattern = set[findNumber, 1] + "n";
            }
            this.DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
        }
    }

    /// <summary>
    /// Each character becomes a group of tall ("1") and short ("0") bars from setPLANET. "(", ")"
    /// and "*" each draw a single tall bar.
    /// </summary>
    private void PaintPlanet(Graphics grfx, StringBuilder UserDataEncoded) {
        int findNumber = 0;
        var set = setPLANET;

        string BarHeightPattern = "";

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {

            if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "(" || UserDataEncoded.ToString().Substring(DataIndex, 1) == ")")
                BarHeightPattern = "1";
            else
                 if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "*")	// Start/stop code
                BarHeightPattern = "1";
            else {
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                BarHeightPattern = set[findNumber, 1];
            }
            // The true flag selects the Planet branch in DrawPostNetBar. That branch maps "1" and
            // "0" to the same heights as the Postnet branch.
            DrawPostNetBar(grfx, BarHeightPattern, true);
        }
    }

    /// <summary>
    /// "(" and ")" each draw one tall bar, and every other character draws its setPOSTNET height
    /// pattern.
    /// </summary>
    private void PaintPostnet(Graphics grfx, StringBuilder UserDataEncoded) {
        int findNumber = 0;
        var set = setPOSTNET;
        string BarHeightPattern = "";

        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            // Any character other than the two markers must exist in setPOSTNET, since its lookup
            // result indexes the table directly.
            if(UserDataEncoded.ToString().Substring(DataIndex, 1) == "(" || UserDataEncoded.ToString().Substring(DataIndex, 1) == ")")
                BarHeightPattern = "1";
            else
            {
                findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
                BarHeightPattern = set[findNumber, 1];
            }
            DrawPostNetBar(grfx, BarHeightPattern, false);
        }
    }

    /// <summary>
    /// Unlike EAN-13, every character is drawn as bars. Indices 0 to 5 use setUPCALeft and start on
    /// a space, and later indices use setUPCARight and start on a bar. The middle guard goes after
    /// index 5.
    /// </summary>
    private void PaintUPCA(Graphics grfx, StringBuilder UserDataEncoded) {
        string BarColorPattern = "";
        string WideNarrowPattern = "";
        string[,] set;
        int findNumber = 0;
        // The offset is the width of the character at index 1 in textFont, without the extra
        // module that PaintEAN13 adds.
        float displayPositionPixels = MeasureStringOnPageUnits(grfx, textFont, UserDataEncoded.ToString().Substring(1, 1));
        XCoordForBar += displayPositionPixels;
        // left guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // Twelve characters produce six left and six right digits. Shorter data simply draws fewer
        // right-half digits before the right guard.
        for(int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++) {
            if(DataIndex <= 5) {
                set = setUPCALeft;
                BarColorPattern = "wbwb";
            }
            else {
                set = setUPCARight;
                BarColorPattern = "bwbw";
            }
            findNumber = findChar(set, UserDataEncoded.ToString().Substring(DataIndex, 1));
            WideNarrowPattern = set[findNumber, 1];
            DrawBar(grfx, BarColorPattern, WideNarrowPattern, false);
            if(DataIndex == 5) {
                // middle guard bar
                BarColorPattern = "wbwbw";
                WideNarrowPattern = "nnnnn";
                DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
            }
        }
        // Right guard bar
        BarColorPattern = "bwb";
        WideNarrowPattern = "nnn";
        DrawBar(grfx, BarColorPattern, WideNarrowPattern, true);
        // Display supplement  
        if(blnUPCEANSupplement2)
            PaintUPCEANSupplement2(grfx);
        else
            if(blnUPCEANSupplement5)
            PaintUPCEANSupplement5(grfx);
    }

    /// <summary>
    /// Draws one element for each letter of BarColorPattern, taking its width from the same
    /// position in WideNarrowPattern. Only "b" positions are filled; "w" positions just move the
    /// cursor. WideNarrowPattern must be at least as long as BarColorPattern, or Substring throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private void DrawBar(Graphics grfx, string BarColorPattern, string WideNarrowPattern, bool GuardBar) {
        for(int intPosition = 0; intPosition < BarColorPattern.Length; intPosition++) {
            float BarWidth = 0;
            float BarDrawHeight = 0;

            // "n" and "1" give one module, "w" gives wideBarWidthPixels, and "2" to "4" give that
            // many modules. Any other letter gives width 0, so the element takes up no space.
            if(WideNarrowPattern.Substring(intPosition, 1) == "n") BarWidth = XDimensionPixels;
            if(WideNarrowPattern.Substring(intPosition, 1) == "w") BarWidth = wideBarWidthPixels;
            if(WideNarrowPattern.Substring(intPosition, 1) == "1") BarWidth = XDimensionPixels;
            if(WideNarrowPattern.Substring(intPosition, 1) == "2") BarWidth = XDimensionPixels * 2;
            if(WideNarrowPattern.Substring(intPosition, 1) == "3") BarWidth = XDimensionPixels * 3;
            if(WideNarrowPattern.Substring(intPosition, 1) == "4") BarWidth = XDimensionPixels * 4;

            // Guard bars extend downward by half an HR font height, which DrawBottomCaption allows
            // for with the same half-height.
            if(GuardBar == true)
                BarDrawHeight = barHeightPixels + (HRTextFontHeight * 0.5f);
            else
                BarDrawHeight = barHeightPixels;

            // A new brush in the current ForeColor is created and disposed for each bar, so a
            // ForeColor change takes effect on the next bar drawn.
            if(BarColorPattern.Substring(intPosition, 1) == "b") {
                SolidBrush myBrush = new SolidBrush(ForeColor);
                // The float coordinates and sizes are cut to int here, while XCoordForBar keeps
                // its fractional value. A width below one pixel can therefore draw nothing and
                // still advance the cursor.
                grfx.FillRectangle(myBrush, (int)XCoordForBar, (int)topMarginPixels, (int)BarWidth, (int)BarDrawHeight);
                myBrush.Dispose();
                myBrush = null;
            }

            // The cursor moves after every element, bar or space, which is how spaces get their
            // width.
            XCoordForBar += BarWidth;
        }
    }

    /// <summary>
    /// Draws one postal bar per pattern letter, all XDimensionPixels wide, with their bottoms lined
    /// up and postNetSpacingPixels added after each bar.
    /// </summary>
    private void DrawPostNetBar(Graphics grfx, string BarHeightPattern, bool PlanetCode) {
        float height = 0;
        float Ycoord = 0;
        SolidBrush brush = new SolidBrush(ForeColor);

        for(int intpos = 0; intpos <= BarHeightPattern.Length - 1; intpos++) {
            // A letter other than "1" or "0" keeps the height and Ycoord of the previous bar, or 0
            // and 0 if it is the first one.
            if(!PlanetCode) {
                if(BarHeightPattern.Substring(intpos, 1) == "1") {
                    Ycoord = topMarginPixels;

                    height = postNetTallBarHeightPixels;
                }

                else if(BarHeightPattern.Substring(intpos, 1) == "0") {
                    // Short bars start lower by the height difference, so they end at the same
                    // bottom edge as the tall bars. For example, top 5, tall 20 and short 8 give Y
                    // = 17 and a bottom edge of 25.
                    Ycoord = topMarginPixels + (postNetTallBarHeightPixels - postNetShortBarHeightPixels);

                    height = postNetShortBarHeightPixels;
                }
            }
            else if(PlanetCode) {
                if(BarHeightPattern.Substring(intpos, 1) == "1") {
                    Ycoord = topMarginPixels;

                    height = postNetTallBarHeightPixels;
                }
                else if(BarHeightPattern.Substring(intpos, 1) == "0") {
                    Ycoord = topMarginPixels + (postNetTallBarHeightPixels - postNetShortBarHeightPixels);

                    height = postNetShortBarHeightPixels;
                }

            }
            // The same brush is reused for the whole pattern and disposed once after the loop.
            grfx.FillRectangle(brush, (int)XCoordForBar, (int)Ycoord, (int)XDimensionPixels, (int)height);

            // The spacing is added after every bar, including the last, so the cursor ends one gap
            // past the final bar.
            XCoordForBar += XDimensionPixels;
            XCoordForBar += postNetSpacingPixels;
        }

        brush.Dispose();
        brush = null;
    }
}
}
