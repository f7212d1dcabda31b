using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;

namespace MidaDex.CF.LinearBarcode
{
    public partial class Barcode : System.Windows.Forms.Control
    {
        #region General Properties
        public Symbologies SymbologyID
        {
            get { return this.enuSymbology; }
            // Telepen forces a ratio of 3, and choosing another symbology later does not bring
            // back the earlier ratio.
            set
            {
                this.enuSymbology = value;
                if(this.enuSymbology == Symbologies.Telepen)
                    this.narrow2WideRatio = 3;
                this.imagesValid = false;
            }
        }
        // Data to encode in the barcode
        public string DataToEncode
        {
            get { return this.UserData; }
            set { this.UserData = value; this.imagesValid = false; }

        }

        // Determines if a check character should be included in the text or barcode
        public bool CheckCharacter
        {
            get { return this.checkCharacter; }
            // The Code128 test uses the symbology current when this is set, so set SymbologyID
            // first. Switching to Code128 afterwards does not touch this flag, though painting
            // forces it on for Code128 and UPC/EAN anyway.
            set
            {
                if (this.enuSymbology == Symbologies.Code128)
                    this.checkCharacter = true;
                else
                    this.checkCharacter = value;
                this.imagesValid = false;
            }

        }

        public bool CheckCharacterInText
        {
            get
            {
                    return this.checkCharacterInText;
            }
            // UPC-A, UPC-E, EAN-8 and EAN-13 always keep the check digit in the text. Like
            // CheckCharacter, this tests the symbology current when the value is set.
            set
            {
                if (this.enuSymbology != Symbologies.UPCa && this.enuSymbology != Symbologies.UPCe
                                           && this.enuSymbology != Symbologies.Ean8 && this.enuSymbology != Symbologies.Ean13)
                    this.checkCharacterInText = value;
                else
                    this.checkCharacterInText = true;
                this.imagesValid = false;
            }
        }

        public Bitmap BMPPicture
        {
            get
            {
                // The bitmap is rebuilt only when bBMPPictureValid is false or no bitmap exists.
                // The old one is disposed first, so a Bitmap returned by an earlier call must not
                // be used after a rebuild.
                if (!bBMPPictureValid || this.bmpPicture == null)
                {
                    if (bmpPicture != null)
                        this.bmpPicture.Dispose();

                    bmpPicture = null;
                    CreateBitmap();
                    bBMPPictureValid = true;
                }

                return this.bmpPicture;
            }
        }
        #endregion  General Properties

        #region Postnet Properties
        // Width of the internal postnet bars for the tall bars
        public string PostnetHeightTall
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.postnetHeightTallBar.ToString("0.0000", CI);
                CI = null;
                return T;
            }

            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                // en-US fixes '.' as the decimal separator whatever the machine culture is. An
                // unparsable string throws and leaves the value unchanged, and a null string gives
                // 0. There is no range check.
                double temp = Convert.ToDouble(value, CI);
                postnetHeightTallBar = (float)temp;
                CI = null;
                this.imagesValid = false;
            }
        }

        // Width of the internal postnet bars for the short bars
        public string PostnetHeightShort
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.postnetHeightShortBar.ToString("0.0000", CI);
                CI = null;
                return T;
            }

            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                double temp = Convert.ToDouble(value, CI);
                postnetHeightShortBar = (float)temp;
                CI = null;
                this.imagesValid = false;
            }
        }
        // Spacing between each bar in a postnet barcode
        public string PostnetSpacing
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.postnetSpacing.ToString("0.000", CI);
                CI = null;
                return T;
            }

            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                double temp = Convert.ToDouble(value, CI);
                postnetSpacing = (float)temp;
                CI = null;
                this.imagesValid = false;
            }
        }
        #endregion Postnet Properties

        #region Layout Properties
        // User can specify a left margin value in CM
        public string LeftMarginCM
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.leftMarginCM.ToString("0.000", CI);
                CI = null;
                return T;
            }

            set
            {
                try
                {
                    System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                    double temp = Convert.ToDouble(value, CI);
                    leftMarginCM = temp;
                    CI = null;
                    this.imagesValid = false;
                }
                catch (Exception Exc)
                {
                    // A parse failure sets the margin to 2.0 cm instead of keeping the old value.
                    this.leftMarginCM = 2.0F;
                    Debug.Write("Error in leftMarginCM: " + Exc.ToString());
                }

            }
        }

        // User can specify a top margin value in CM
        public string TopMarginCM
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = topMarginCM.ToString("0.000", CI);
                CI = null;
                return T;
            }
            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                // There is no check or catch here: a bad string throws and the old margin stays.
                double temp = Convert.ToDouble(value, CI);
                topMarginCM = (float)temp;
                this.imagesValid = false;
                CI = null;
            }
        }
        // For SizeControlArea routine. User can use this to fit control to whatever size barcode
        public bool FitControlToBarcode
        {
            get { return this.autoSize; }
            set { this.autoSize = value; this.imagesValid = false; }
        }

        public string TextMarginCM
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.hrMargin.ToString("0.000", CI);
                CI = null;
                return T;
            }
            set
            {
                double temp = this.hrMargin;
                try
                {
                    // An empty string leaves the margin unchanged, and a lone "." is taken as 0.
                    // If parsing fails, temp still holds the old margin, so the previous value is
                    // kept.
                    if (value != "")
                        if (value == ".")
                        {
                            this.hrMargin = 0;
                        }
                        else
                        {
                            System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                            temp = Convert.ToDouble(value, CI);
                            hrMargin = (float)temp;
                            CI = null;
                        }
                }
                catch (Exception Exc)
                {
                    hrMargin = (float)temp;
                    Debug.Write("Error in TextMarginCM: " + Exc.ToString());
                }
                this.imagesValid = false;
            }
        }
        // User can specify Height of Barcode Bars in this variable

        public string BarHeightCM
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.barHeightCM.ToString("0.000", CI);
                CI = null;
                return T;
            }
            set
            {
                string myDefault;
                System.Globalization.CultureInfo CI = null;

                // If the en-US culture cannot be created, CI stays null and formatting and parsing
                // use the current culture.
                try { CI = new System.Globalization.CultureInfo("en-US"); }
                catch (Exception EXC)
                { Debug.WriteLine(EXC.ToString()); }

                // The old value is kept as text rounded to three decimals, so a rejected entry can
                // also round the stored height, e.g. 1.23456 becomes 1.235.
                myDefault = this.barHeightCM.ToString("0.000", CI);

                double temp = Convert.ToDouble(value, CI);

                // Heights below 0.02 cm are rejected.
                if (temp >= 0.020000)
                    barHeightCM = (float)temp;
                else
                    barHeightCM = (float)Convert.ToDouble(myDefault, CI);

                this.imagesValid = false;
            }
        }

        // User can specify the X dimension of the barcode in cms.
        // When you set cms to a value, it will update the mils to equal what you set as cms.
        public string XDimensionCM
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.X_Dimension.ToString("0.0000", CI);
                CI = null;
                return T;
            }
            set
            {

                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                double temp = Convert.ToDouble(value, CI);
                string myDefault = X_Dimension.ToString("0.0000", CI);

                // Widths below 0.0001 cm are rejected and the old value is kept, rounded to four
                // decimals.
                if (temp >= 0.000100)
                {
                    X_Dimension = (float)temp;
                    // One mil is 0.001 inch, or 0.00254 cm, so 0.0254 cm is 10 mils. Both fields
                    // are set together so the cm and mil values stay in step.
                    X_Dimension_Mils = (float)temp / 0.00254F; // convert to mils
                }
                else
                {
                    X_Dimension = (float)Convert.ToDouble(myDefault, CI);
                    X_Dimension_Mils = (float)(X_Dimension) / 0.00254F;
                }
                CI = null;
                this.imagesValid = false;
            }
        }

        // This property provides the ability to set the X dimension in Mils.
        //
        //When you set Mils to a value, it will update the cms to equal what you set as Mils.
        public string XDimensionMILS
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.X_Dimension_Mils.ToString("0.0000", CI);
                CI = null;
                return T;
            }
            set
            {

                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                double temp = Convert.ToDouble(value, CI);
                string myDefault = X_Dimension_Mils.ToString("0.0");

                // Values below 1 mil are rejected. The old value is formatted with one decimal in
                // the current culture and parsed back the same way.
                if (temp >= 1)
                {
                    X_Dimension_Mils = (float)temp;
                    // Example: 10 mils × 0.00254 = 0.0254 cm.
                    X_Dimension = (float)temp * 0.00254F;

                }
                else
                {
                    X_Dimension_Mils = (float)Convert.ToDouble(myDefault);
                    X_Dimension = (float)(X_Dimension_Mils) * 0.00254F;
                }
                CI = null;
                this.imagesValid = false;
            }
        }

        public string NarrowToWideRatio
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.narrow2WideRatio.ToString("0.0", CI);
                CI = null;
                return T;
            }
            set
            {

                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                double temp = Convert.ToDouble(value, CI);
                float defaultValue = this.narrow2WideRatio;

                // The ratio must be above 1. A value of 1 or less keeps the previous ratio.
                if (temp <= 1)
                    narrow2WideRatio = defaultValue;
                else
                    narrow2WideRatio = (float)temp;

                // Telepen replaces any entered ratio with 3.
                if (this.enuSymbology == Symbologies.Telepen)
                    this.narrow2WideRatio = 3;
                CI = null;
                this.imagesValid = false;
            }
        }

        // This is supplemental data that can be used on UPCE barcodes only.
        public string UPCESystem
        {
            get
            {
                string result = "";
                if (strUPCESystem == "0")
                    result = "0";
                if (strUPCESystem == "1")
                    result = "1";
                return result;
            }
            set
            {
                // Only "0" and "1" are accepted, and anything else becomes "0". A null value
                // throws here.
                if (value.Equals("0"))
                    this.strUPCESystem = "0";
                else if (value.Equals("1"))
                    this.strUPCESystem = "1";
                else
                    this.strUPCESystem = "0";

                this.imagesValid = false;
            }
        }

        // This property provides the ability to set the supplemental separation distance in cm.
        public string SuppSeparationCM
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.supSeparationCM.ToString("0.000", CI);
                CI = null;
                return T;
            }
            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                double temp = Convert.ToDouble(value, CI);
                supSeparationCM = (float)temp;
                CI = null;
                this.imagesValid = false;

            }
        }

        // This is used to specify the start and end characters of a Codabar TextString
        public string CODABARStartChar
        {
            get
            {
                string result = "";
                if (CODABAR_Start_Character == 'B')
                    result = "B";
                if (CODABAR_Start_Character == 'A')
                    result = "A";
                if (CODABAR_Start_Character == 'C')
                    result = "C";
                if (CODABAR_Start_Character == 'D')
                    result = "D";
                return result;
            }
            set
            {
                // Only "A" to "D" are accepted, and anything else becomes "B". A null value throws
                // here.
                if (value.Equals("B"))
                    CODABAR_Start_Character = 'B';
                else if (value.Equals("A"))
                    CODABAR_Start_Character = 'A';
                else if (value.Equals("C"))
                    CODABAR_Start_Character = 'C';
                else if (value.Equals("D"))
                    CODABAR_Start_Character = 'D';
                else
                    CODABAR_Start_Character = 'B';

                this.imagesValid = false;
            }
        }
        public string CODABARStopChar
        {
            get
            {
                string result = "";
                if (CODABAR_Stop_Character == 'B')
                    result = "B";
                if (CODABAR_Stop_Character == 'A')
                    result = "A";
                if (CODABAR_Stop_Character == 'C')
                    result = "C";
                if (CODABAR_Stop_Character == 'D')
                    result = "D";
                return result;
            }
            set
            {
                // Same rule as the start character: "A" to "D", otherwise "B", and null throws.
                if (value.Equals("B"))
                    CODABAR_Stop_Character = 'B';
                else if (value.Equals("A"))
                    CODABAR_Stop_Character = 'A';
                else if (value.Equals("C"))
                    CODABAR_Stop_Character = 'C';
                else if (value.Equals("D"))
                    CODABAR_Stop_Character = 'D';
                else
                    CODABAR_Stop_Character = 'B';
                this.imagesValid = false;

            }
        }

        // this is only used on Code128 Barcodes
        public Code128CharacterSets Code128Set
        {
            get { return this.Code128Sets; }
            set { this.Code128Sets = value; this.imagesValid = false; }
        }

        public bool ShowText
        {
            get { return this.showText; }
            set { this.showText = value; this.imagesValid = false; }
        }
        #endregion Layout Properties

        #region Resolution Properties

        public string ResolutionCustomDPI
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.resolution.ToString("0.00", CI);
                CI = null;
                return T;
            }
            // The value takes effect only while Resolution is Custom; under any other mode it is
            // ignored. An empty or unparsable string keeps the previous DPI.
            set
            {
                float myDefault = this.resolution;
                if (UserResolution == Resolutions.Screen)
                    resolution = myDefault;    // There is no default required
                else if (UserResolution == Resolutions.Custom)
                {
                    try
                    {
                        if (value != "")
                        {
                            System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                            double temp = Convert.ToDouble(value, CI);
                            resolution = (float)temp;
                            CI = null;
                        }
                        else
                            resolution = myDefault;
                    }
                    catch (Exception EXC)
                    {
                        resolution = myDefault;
                        Debug.Write("Error in Resolution CustomDPI property " + EXC.ToString());
                    }
                }
                this.imagesValid = false;
            }
        }

        public Resolutions Resolution
        {
            get { return this.UserResolution; }
            // Both Screen and Custom reset the working resolution to SCREEN_DPI. Set Resolution
            // before ResolutionCustomDPI, or the custom value is overwritten. Any other enum value
            // leaves the resolution unchanged.
            set
            {
                this.UserResolution = value;
                if (UserResolution == Resolutions.Screen)
                    resolution = SCREEN_DPI;
                else if (UserResolution == Resolutions.Custom)
                    resolution = SCREEN_DPI;

                this.imagesValid = false;
            }
        }
        #endregion Resolution Properties

        #region Font Properties
        public Color TextFontColor
        {
            get { return this.fontColor; }
            set { this.fontColor = value; this.imagesValid = false; }

        }

        #endregion Font Properties

        #region Other Properties

        public bool ApplyTilde
        {
            get { return this.applyTilde; }
            set { this.applyTilde = value; this.imagesValid = false; }
        }

        /// <summary>
        /// Read-only. When true, both the screen and bitmap paths call DrawDemo after the barcode
        /// is drawn.
        /// </summary>
        public bool IsDemo    // Used internally when registering to show demo copy or not.
        {
            get { return this.isDemo; }
        }
        public HRTextPositions ShowTextLocation
        {
            get { return this.showTextLocation; }
            set { this.showTextLocation = value; this.imagesValid = false; }
        }
        #endregion Other Properties

        public string CaptionAbove { get { return this.captionAbove; } set { this.captionAbove = value; this.imagesValid = false; } }
        public string CaptionBelow { get { return this.captionBelow; } set { this.captionBelow = value; this.imagesValid = false; } }
        public Font CaptionFont { get { return this.captionFont; } set { this.captionFont = value; this.imagesValid = false; } }
        public string CaptionTopSpace
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.captionTopSpace.ToString("0.00", CI);
                CI = null;
                return T;
            }
            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string myDefault = this.captionTopSpace.ToString("0.00", CI);
                try
                {
                    double temp = Convert.ToDouble(value, CI);
                    // Spacing outside 0.01–3 cm, or an unparsable string, keeps the previous value
                    // rounded to two decimals.
                    if (temp >= 0.01 && temp <= 3)
                        captionTopSpace = (float)temp;
                    else
                        captionTopSpace = (float)Convert.ToDouble(myDefault, CI);
                }
                catch { captionTopSpace = (float)Convert.ToDouble(myDefault, CI); }
                CI = null;
                this.imagesValid = false;
            }
        }
        public string CaptionBottomSpace
        {
            get
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string T = this.captionBottomSpace.ToString("0.00", CI);
                CI = null;
                return T;
            }
            set
            {
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("en-US");
                string myDefault = this.captionBottomSpace.ToString("0.00", CI);
                try
                {
                    double temp = Convert.ToDouble(value, CI);
                    // Same range and fallback as the top caption spacing.
                    if (temp >= 0.01 && temp <= 3)
                        captionBottomSpace = (float)temp;
                    else
                        captionBottomSpace = (float)Convert.ToDouble(myDefault, CI);
                }
                catch { captionBottomSpace = (float)Convert.ToDouble(myDefault, CI); }
                CI = null;
                this.imagesValid = false;
            }
        }
        public Color CaptionTopColor { get { return this.captionTopColor; } set { this.captionTopColor = value; this.imagesValid = false; } }
        public Color CaptionBottomColor { get { return this.captionBottomColor; } set { this.captionBottomColor = value; this.imagesValid = false; } }
        public StringAlignment CaptionBottomAlignment { get { return this.captionBottomAlignment; } set { this.captionBottomAlignment = value; this.imagesValid = false; } }
        public StringAlignment CaptionTopAlignment { get { return this.captionTopAlignment; } set { this.captionTopAlignment = value; this.imagesValid = false; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics grfx = e.Graphics;
            // The screen always paints at SCREEN_DPI. The Resolution settings affect only the
            // bitmap built for BMPPicture.
            PaintEntryPoint(grfx, Barcode.SCREEN_DPI, autoSize);
        }

        /// <summary>
        /// Shared screen painting path. The steps run in a fixed order: table values, pixel sizes,
        /// start/stop characters, encoding, fonts, measuring, then drawing from the top down.
        /// During drawing, topMarginPixels acts as a moving vertical cursor.
        /// </summary>
        private void PaintEntryPoint(Graphics grfx, float dpi, bool DoAutoSize)
        {
            // We will be using these 4 strings for all out transforming data calculations
            System.Text.StringBuilder UserStartChar = new System.Text.StringBuilder();
            System.Text.StringBuilder UserStopChar = new System.Text.StringBuilder();
            System.Text.StringBuilder EncodedData = new System.Text.StringBuilder();
            System.Text.StringBuilder BarPatternData = new System.Text.StringBuilder();

            SetTableValues();    // Set ENUM variables based on radio buttons above and drawing table below

            // INITIALIZE OUR ERROR AND ENCODED DATA OUTPUTS
            UPC_HR_TextPosition = new UPCHRTextPositions();
            UPC_HR_TextPosition.Clear();
            DataErrors = new SymbologyDataErrors();
            DataErrors.Clear();
            UserHRText = new System.Text.StringBuilder();

            // A transparent back color leaves whatever is already on the surface.
            if (this.BackColor != Color.Transparent)
                grfx.Clear(this.BackColor);

            // *******START BROKEN CODE128 PERIOD HOTFIX

            bool tempCheckCharInText = checkCharacterInText;
            bool tempCheckChar = checkCharacter;

            // Code128, UPC and EAN always draw with a check character. Code128 keeps it out of the
            // text while UPC/EAN show it. The user's own flags are saved above and put back at the
            // end, so these overrides do not stay in the properties.
            if (enuSymbology == Symbologies.Code128 || enuSymbology == Symbologies.Ean13 || enuSymbology == Symbologies.UPCa
                || enuSymbology == Symbologies.UPCe || enuSymbology == Symbologies.Ean8)
            {
                checkCharacter = true;

                if (enuSymbology == Symbologies.Code128)
                    checkCharacterInText = false;
                else if (enuSymbology == Symbologies.Ean13 || enuSymbology == Symbologies.UPCa
                    || enuSymbology == Symbologies.UPCe || enuSymbology == Symbologies.Ean8)
                    checkCharacterInText = true;
            }

            // *******END BROKEN CODE128 PERIOD HOTFIX

            float RESOLUTION = dpi / 2.54F;    // Change centimeter to inch first, then multiply by desired device resolution
            calculateSizesPixels(RESOLUTION);
            SetStartStopCharacters(UserStartChar, UserStopChar);
            // Must follow SetStartStopCharacters, which fills the start and stop builders this
            // step reads.
            EncodeDataForBarcoding(EncodedData, UserStartChar, UserStopChar, BarPatternData);
            // Fonts are set before measuring because the total height includes the caption and
            // text heights.
            SetCaptionFont(grfx, dpi);
            SetHRTextFont(grfx, dpi);

            // An empty bar pattern means encoding produced no bars, so the error description is
            // drawn instead.
            if (BarPatternData.ToString() != "")
            {
                CalculateHeightAndWidthOfBarcode(grfx, BarPatternData, UserStartChar, UserStopChar);
                float origTopMargin = this.topMarginPixels;


                if (captionAbove != "")
                {
                    DrawTopCaption(grfx);
                    // Move the cursor below the top caption and its spacing so the next element
                    // starts beneath it.
                    this.topMarginPixels += this.CaptionTextFontHeight;
                    this.topMarginPixels += this.captionTopSpacePixels;
                }

                CalculateUPCEANTextPositions(grfx, this.textFont, BarPatternData.ToString());

                if (this.showText && this.showTextLocation == HRTextPositions.Top)
                {
                    DrawHRText(grfx, UserHRText.ToString());
                    // The text was drawn at the caption-shifted position. The cursor is then
                    // rebuilt from the original margin so the bars start below the caption,
                    // caption space, text height and text margin.
                    this.topMarginPixels = origTopMargin; // Reset the topMarginPixels

                    if (captionAbove != "")
                    {
                        this.topMarginPixels += this.captionTopSpacePixels;
                        this.topMarginPixels += this.CaptionTextFontHeight;
                    }
                    this.topMarginPixels += this.HRTextFontHeight;
                    this.topMarginPixels += this.hrMarginPixels;
                }

                PaintBarcode(grfx, UserStartChar, UserStopChar, BarPatternData);


                if (this.showText && this.showTextLocation == HRTextPositions.Bottom)
                    DrawHRText(grfx, UserHRText.ToString());

                if (captionBelow != "")
                {
                    // The bottom caption is placed relative to the original top margin, not the
                    // cursor left after the bars.
                    this.topMarginPixels = origTopMargin;
                    DrawBottomCaption(grfx);
                }


                // **********************************************************************************
                // Only draw the demo copy if not registered.
                if (DoAutoSize == true)
                    SizeControlArea(grfx);

                if (isDemo == true)
                    DrawDemo(grfx, dpi);
            } //****************************************

            else
            {
                DrawErrorText(grfx, DataErrors.ErrorDescription);
            }

            // *******START BROKEN CODE128 PERIOD HOTFIX
            checkCharacterInText = tempCheckCharInText;
            checkCharacter = tempCheckChar;
            // *******END BROKEN CODE128 PERIOD HOTFIX

            // MAKE OUR ENCODING AND ERROR OUTPUTS NULL SO WE DIDN'T LEAK ANY MEMORY
            UserStartChar = null; UserStopChar = null; EncodedData = null; BarPatternData = null;
            UserHRText = null; BarPatternData = null;
            ClearTableValues();
        }

        /// <summary>
        /// Renders the barcode into bmpPicture at the working resolution. The bitmap is sized from
        /// the measured barcode, so measuring has to come before the bitmap is created.
        /// </summary>
        private void CreateBitmap()
        {
            System.Text.StringBuilder UserStartChar = new System.Text.StringBuilder();
            System.Text.StringBuilder UserStopChar = new System.Text.StringBuilder();
            System.Text.StringBuilder EncodedData = new System.Text.StringBuilder();
            System.Text.StringBuilder BarPatternData = new System.Text.StringBuilder();

            SetTableValues();    // Set ENUM variables based on radio buttons above and drawing table below


            UPC_HR_TextPosition = new UPCHRTextPositions();
            UPC_HR_TextPosition.Clear();
            DataErrors = new SymbologyDataErrors();
            DataErrors.Clear();


            UserHRText = new System.Text.StringBuilder();


            //--------------------------------------------------------------
            //Calculate barcode dimensions WITHOUT drawing the barcode
            //--------------------------------------------------------------
            // ******** BROKEN CODE128 PERIOD HOTFIX START

            bool tempCheckCharInText = checkCharacterInText;
            bool tempCheckChar = checkCharacter;

            if (enuSymbology == Symbologies.Code128 || enuSymbology == Symbologies.Ean13 || enuSymbology == Symbologies.UPCa
                || enuSymbology == Symbologies.UPCe || enuSymbology == Symbologies.Ean8)
            {
                checkCharacter = true;
                if (enuSymbology == Symbologies.Code128)
                    checkCharacterInText = false;
                else if (enuSymbology == Symbologies.Ean13 || enuSymbology == Symbologies.UPCa
                    || enuSymbology == Symbologies.UPCe || enuSymbology == Symbologies.Ean8)
                    checkCharacterInText = true;
            }

            // ******** BROKEN CODE128 PERIOD HOTFIX END


            float PIXEL_RESOLUTION = resolution / 2.54F;    // Change centimeter to inch first, then multiply by desired device resolution

            calculateSizesPixels(PIXEL_RESOLUTION);
            SetStartStopCharacters(UserStartChar, UserStopChar);
            EncodeDataForBarcoding(EncodedData, UserStartChar, UserStopChar, BarPatternData);
            // ADD A BITMAP AND A GRAPHICS OBJECT TO DETERMINE FLOAT BARCODE HEIGHT AND WIDTH
            Graphics grfx = null;
            // A 1×1 bitmap only supplies a Graphics object for measuring text before the final
            // size is known.
            Bitmap BlankBitmap = new Bitmap(1, 1);
            grfx = System.Drawing.Graphics.FromImage(BlankBitmap);
            SetHRTextFont(grfx, resolution);
            SetCaptionFont(grfx, resolution);
            CalculateHeightAndWidthOfBarcode(grfx, BarPatternData, UserStartChar, UserStopChar);
            BlankBitmap = null; grfx.Dispose(); grfx = null;

            //---------------------------------------------------------------------
            // NOW DRAW OUT THE BARCODE
            //---------------------------------------------------------------------

            bmpPicture = new System.Drawing.Bitmap((int)BarcodeHeightWidth.Width, (int)BarcodeHeightWidth.Height);
            grfx = System.Drawing.Graphics.FromImage(bmpPicture);
            // A transparent back color is painted as white in the bitmap.
            if (this.BackColor != System.Drawing.Color.Transparent)
                grfx.Clear(this.BackColor);
            else
                grfx.Clear(System.Drawing.Color.White);

            if (BarPatternData.ToString() != "")
            {
                float origTopMargin = this.topMarginPixels;

                if (captionAbove != "")
                {
                    DrawTopCaption(grfx);
                    this.topMarginPixels += this.CaptionTextFontHeight;
                    this.topMarginPixels += this.captionTopSpacePixels;
                }
                CalculateUPCEANTextPositions(grfx, this.textFont, BarPatternData.ToString());


                if (this.showText && this.showTextLocation == HRTextPositions.Top)
                {
                    DrawHRText(grfx, UserHRText.ToString());
                    this.topMarginPixels = origTopMargin; // Reset the topMarginPixels

                    if (captionAbove != "")
                    {
                        this.topMarginPixels += this.captionTopSpacePixels;
                        this.topMarginPixels += this.CaptionTextFontHeight;
                    }
                    this.topMarginPixels += this.HRTextFontHeight;
                    this.topMarginPixels += this.hrMarginPixels;
                }

                PaintBarcode(grfx, UserStartChar, UserStopChar, BarPatternData);

                if (this.showText && this.showTextLocation == HRTextPositions.Bottom)
                    DrawHRText(grfx, UserHRText.ToString());

                if (captionBelow != "")
                {
                    this.topMarginPixels = origTopMargin;
                    DrawBottomCaption(grfx);
                }

                // The bitmap path never calls SizeControlArea. Only the screen path fits the
                // control.
                if (isDemo == true)
                {
                    DrawDemo(grfx, resolution);
                }
            } //****************************************

            else
            {
                DrawErrorText(grfx, DataErrors.ErrorDescription);
            }

            // ******** BROKEN CODE128 PERIOD HOTFIX START

            checkCharacterInText = tempCheckCharInText;
            checkCharacter = tempCheckChar;

            // ******** BROKEN CODE128 PERIOD HOTFIX END

            // MAKE OUR ENCODING AND ERROR OUTPUTS NULL SO WE DIDN'T LEAK ANY MEMORY
            UserStartChar = null;
            UserStopChar = null;
            EncodedData = null;
            BarPatternData = null;
            UserHRText = null;
            BarPatternData = null;
            ClearTableValues();
        }

        //--------------------------------------------------------------------------
        // We try to bring all distance measurements into integer format because 
        // we know we are drawing to integer formats such as screen pixels where
        // dots or pixels will not accept decimal values. This will keep us from drawing
        // to a device of .01 resolution for example when it the device only draws .1
        // This can cause floating point rounding problems that can cause situations
        // where no bars or horribly warped lines are drawn. Not good...
        //--------------------------------------------------------------------------
        private void calculateSizesPixels(float PixelResolution)
        {
            // Each size is truncated to whole pixels and raised to at least 1. Example: a bar
            // height of 1.5 cm at 96 dpi is 1.5 × 37.8 = 56.7, stored as 56. An X dimension of
            // 0.033 cm gives 1.25, stored as 1.
            hrMarginPixels = (int)(hrMargin * PixelResolution);
            if (hrMarginPixels < 1.0)
                hrMarginPixels = 1.0F;

            barHeightPixels = (int)(barHeightCM * PixelResolution);
            if (barHeightPixels < 1.0)
                barHeightPixels = 1.0F;

            XDimensionPixels = (int)(X_Dimension * PixelResolution);
            if (XDimensionPixels < 1.0)
                XDimensionPixels = 1.0F;

            // The wide bar has no minimum and is derived from the already truncated narrow width.
            // Example: 1 px × ratio 2.5 = 2.5, stored as 2.
            wideBarWidthPixels = (int)(XDimensionPixels * narrow2WideRatio);

            topMarginPixels = (int)(topMarginCM * PixelResolution);
            if (topMarginPixels < 1.0)
                topMarginPixels = 1.0F;

            leftMarginPixels = (int)(leftMarginCM * PixelResolution);
            if (leftMarginPixels < 1.0)
                leftMarginPixels = 1.0F;

            postNetTallBarHeightPixels = (int)(postnetHeightTallBar * PixelResolution);
            if (postNetTallBarHeightPixels < 1.0)
                postNetTallBarHeightPixels = 1.0F;

            postNetShortBarHeightPixels = (int)(postnetHeightShortBar * PixelResolution);
            if (postNetShortBarHeightPixels < 1.0)
                postNetShortBarHeightPixels = 1.0F;

            postNetSpacingPixels = (int)(postnetSpacing * PixelResolution);
            if (postNetSpacingPixels < 1.0)
                postNetSpacingPixels = 1.0F;

            supSeparationPixels = (int)(supSeparationCM * PixelResolution);
            if (supSeparationPixels < 1.0)
                supSeparationPixels = 1.0F;

            captionTopSpacePixels = (int)(captionTopSpace * PixelResolution);
            if (captionTopSpacePixels < 1.0)
                captionTopSpacePixels = 1.0F;

            captionBottomSpacePixels = (int)(captionBottomSpace * PixelResolution);
            if (captionBottomSpacePixels < 1.0)
                captionBottomSpacePixels = 1.0F;

        }


        /// <summary>
        /// Appends to the builders passed in, so they must start empty. UPC and EAN get no start or
        /// stop characters here, and any symbology without a case leaves both empty.
        /// </summary>
        private void SetStartStopCharacters(System.Text.StringBuilder UserStartChar, System.Text.StringBuilder UserStopChar)
        {
            // Set our starting and ending characters for drawing the barcode
            char TempChar = ' ';

            switch (enuSymbology)
            {
                case Symbologies.Code39:

                    UserStartChar.Append("*");
                    UserStopChar.Append("*");
                    break;
                case Symbologies.Code39Ext:

                    UserStartChar.Append("*");
                    UserStopChar.Append("*");
                    break;
                case Symbologies.Code93:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Code93Ext:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Interleaved25:
                    TempChar = (char)203;
                    UserStartChar.Append(TempChar.ToString());
                    TempChar = (char)204;
                    UserStopChar.Append(TempChar.ToString());
                    break;
                case Symbologies.Code11:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Codabar:
                    // Codabar uses the user's characters, which the properties limit to A through
                    // D.
                    UserStartChar.Append(CODABAR_Start_Character.ToString());
                    UserStopChar.Append(CODABAR_Stop_Character.ToString());
                    break;
                case Symbologies.MSI:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Ind25:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Mat25:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Postnet:
                    UserStartChar.Append("(");
                    UserStopChar.Append(")");
                    break;
                case Symbologies.Planet:
                    UserStartChar.Append("*");
                    UserStopChar.Append("*");
                    break;
                case Symbologies.Code128:
                    // The start character depends on the chosen set, with None handled like B. The
                    // stop character is the same for every set.
                    if (Code128Sets == Code128CharacterSets.A)
                        TempChar = (char)203;
                    else if (Code128Sets == Code128CharacterSets.B
                        || Code128Sets == Code128CharacterSets.None)
                        TempChar = (char)204;
                    else if (Code128Sets == Code128CharacterSets.C)
                        TempChar = (char)205;
                    UserStartChar.Append(TempChar.ToString());
                    TempChar = (char)206;
                    UserStopChar.Append(TempChar.ToString());
                    break;
                case Symbologies.Ean13:
                    break;
                case Symbologies.Ean8:
                    break;
                case Symbologies.UPCe:
                    break;
                case Symbologies.UPCa:
                    break;
                case Symbologies.Telepen:
                    SetTelepenStartStopChars(UserStartChar, UserStopChar);
                    break;
            }//enuSymbology

        }

        /// <summary>
        /// Chooses the Telepen start and stop pair from the data. Data that counts as all numeric
        /// uses START_2/STOP_2. Otherwise a run of four or more digits at either end picks a
        /// numeric pair, and anything else gets START_1/STOP_1. An empty string counts as all
        /// numeric.
        /// </summary>
        private void SetTelepenStartStopChars(System.Text.StringBuilder UserStartChar, System.Text.StringBuilder UserStopChar)
        {
            telepenIsAllNumeric = true;

            // start of logic, Putting logic within every if statement was proving difficult
            // so I took it out and just set telepenIsAllNumeric to false if it turns out we have to

            char[] strSource = UserData.ToCharArray();
            // A non-digit clears the flag only if it is at or above TELEPEN_DLE_CHAR and is not
            // 'X', or if it is an 'X' that comes first or follows a non-digit. So "12X" stays
            // numeric while "X12" and "AB" do not. char.IsNumber also accepts non-ASCII numeric
            // characters.
            for (int I = 0; I <= UserData.Length - 1; I++)
                if (!char.IsNumber(strSource[I]))
                {
                    if (strSource[I] >= TELEPEN_DLE_CHAR && strSource[I].ToString() != "X")
                    {
                        telepenIsAllNumeric = false;
                        break;
                    }
                    else if (strSource[I].ToString() == "X")
                    {
                        if (I == 0)
                        {
                            telepenIsAllNumeric = false;
                            break;
                        }
                        else if (!char.IsNumber(strSource[I - 1]))
                        {
                            telepenIsAllNumeric = false;
                            break;
                        }
                    }
                }


            if (telepenIsAllNumeric == true)
            {
                UserStartChar.Append(TELEPEN_START_2);
                UserStopChar.Append(TELEPEN_STOP_2);
            }
            else
            {
                // Check for a switch to some other numeric start character overrides our nonnumeric alpha start
                // character above
                int lengthOfFrontNumeric = 0;
                int lengthOfBackNumeric = 0;
                //This loop counts the leading digits of the encode string
                for (int I = 0; I <= UserData.Length - 1; I++)
                    if (char.IsNumber(UserData, I))
                        lengthOfFrontNumeric += 1;
                    else
                        break;

                // This loop counts the trailing digits of the encode string
                for (int I = UserData.Length - 1; I >= 0; I -= 1)
                    if (char.IsNumber(UserData, I))
                        lengthOfBackNumeric += 1;
                    else
                        break;

                // The longer run wins, and a tie goes to the leading run. "1234AB" (4 leading, 0
                // trailing) gives START_2, and "AB12345" (0 and 5) gives START_3. "12AB34" (2 and
                // 2) is below four on both ends, so it gives START_1.
                if (lengthOfFrontNumeric >= 4 || lengthOfBackNumeric >= 4)
                {
                    if (lengthOfFrontNumeric >= lengthOfBackNumeric)
                    {
                        UserStartChar.Append(TELEPEN_START_2);
                        UserStopChar.Append(TELEPEN_STOP_2);
                        return;
                    }
                    else if (lengthOfBackNumeric > lengthOfFrontNumeric)
                    {
                        UserStartChar.Append(TELEPEN_START_3);
                        UserStopChar.Append(TELEPEN_STOP_3);
                        return;
                    }

                }
                UserStartChar.Append(TELEPEN_START_1);
                UserStopChar.Append(TELEPEN_STOP_1);

            }
        }

    }//Barcode
}//MidaDex.CF.LinearBarcode
