/*
 * Holds the barcode control's constants, the settings its properties read and write, the working
 * values of one render and the symbology tables. The settings keep their defaults until a property
 * changes them. The render fields and tables are filled while a symbol is drawn. The constructor
 * then sets the control's colours, its default 200 by 70 px size and the caption font.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MidaDex.CF.LinearBarcode
{
    public partial class Barcode : Control
    {
        #region Constants

        /// <summary>
        /// Also the starting value of resolution. At this resolution the default 0.06 cm X
        /// dimension is 0.06 * 96 / 2.54 ≈ 2.27 px, which the tests read back as 2 px modules.
        /// </summary>
        private const float SCREEN_DPI = 96;
        /// <summary>
        /// ASCII DLE. In the tests' Telepen rows a DLE sits between a run of digit pairs and full
        /// ASCII characters, as in A B DLE 12 34.
        /// </summary>
        private const int TELEPEN_DLE_CHAR = 16;
        private const int ASCII_SPACE_CHARACTER = 32;
        /// <summary>
        /// Only the height of the control's default size, not of the bitmap, which follows the
        /// symbol.
        /// </summary>
        private const int DEFAULT_HEIGHT = 70;

        // Colour patterns as long as the width patterns they are drawn with: nine elements for a
        // Code 39 character, eight for a Codabar data character with its trailing gap (MSI reuses it).
        private const string CODE39_BAR_PATTERN = "bwbwbwbwb";
        private const string CODABAR_BAR_PATTERN = "bwbwbwbw";

        // Telepen start "_" (12 elements) and stop "z" (11 elements, the final narrow space left
        // out). The numeric modes write the same pair.
        private const string TELEPEN_START_1 = "nnnnnnnnnnww";
        private const string TELEPEN_STOP_1 = "wwnnnnnnnnn";
        /// <summary>
        /// These are aliases, so editing TELEPEN_START_1 or TELEPEN_STOP_1 changes the start and
        /// stop of every Telepen mode.
        /// </summary>
        private const string TELEPEN_START_2 = TELEPEN_START_1;
        private const string TELEPEN_STOP_2 = TELEPEN_STOP_1;
        private const string TELEPEN_START_3 = TELEPEN_START_1;
        private const string TELEPEN_STOP_3 = TELEPEN_STOP_1;

        #endregion

        #region Fields

        private System.ComponentModel.Container components = null;
        private Bitmap bmpPicture = null;
        private bool bBMPPictureValid = false;
        private bool invisibleInstance = false;
        /// <summary>
        /// Starts true. RenderTests expects a white DEMO box over the middle of the bars near the
        /// top.
        /// </summary>
        private bool isDemo = true;

        // Settings behind the properties
        private Symbologies enuSymbology = Symbologies.Code39;
        private string UserData = "";
        private bool checkCharacter = true;
        private bool checkCharacterInText = false;
        private bool showText = true;
        private HRTextPositions showTextLocation = HRTextPositions.Bottom;
        private bool autoSize = false;
        private bool applyTilde = false;
        private Code128CharacterSets Code128Sets = Code128CharacterSets.Auto;
        /// <summary>
        /// Kept as text; the tests use "0" and "1". UPC-E data whose leading digit differs from
        /// this value is drawn as an error.
        /// </summary>
        private string strUPCESystem = "0";
        private char CODABAR_Start_Character = 'A';
        private char CODABAR_Stop_Character = 'B';
        /// <summary>
        /// Width of one module in cm. The next field is the same width in mils, at 0.00254 cm a
        /// mil: 0.06 cm ≈ 23.62 mils, and 30 mils gives 0.0762 cm.
        /// </summary>
        private float X_Dimension = 0.06F;
        private float X_Dimension_Mils = 0.06F / 0.00254F;
        /// <summary>
        /// The tests show a ratio of 1 rejected, with the previous value kept. With Telepen the
        /// ratio reads 3.0 and setting 2 leaves it there.
        /// </summary>
        private float narrow2WideRatio = 3.0F;
        private float barHeightCM = 1.5F;
        /// <summary>
        /// At 96 dpi 0.5 cm truncates to 18 px on each side of the bars.
        /// </summary>
        private double leftMarginCM = 0.5;
        private float topMarginCM = 0.2F;
        private float hrMargin = 0.1F;
        /// <summary>
        /// Gap before an EAN or UPC supplement. The tests set 0.38 cm, which is 14 px or 7X at 96
        /// dpi.
        /// </summary>
        private float supSeparationCM = 0.25F;
        /// <summary>
        /// Postnet and Planet bar heights and gap in cm: 0.3175 cm is 1/8 in and 0.127 cm is 0.05
        /// in. The 0.065 cm gap draws as 2 px at 96 dpi.
        /// </summary>
        private float postnetHeightTallBar = 0.3175F;
        private float postnetHeightShortBar = 0.127F;
        private float postnetSpacing = 0.065F;
        /// <summary>
        /// The tests keep values between 0.1 and 3.5 cm out: 3.5 and 0.005 are refused and the
        /// previous value stays.
        /// </summary>
        private float captionTopSpace = 0.1F;
        private float captionBottomSpace = 0.1F;
        private Resolutions UserResolution = Resolutions.Screen;
        private float resolution = SCREEN_DPI;
        private Color fontColor = Color.Black;
        private string captionAbove = "";
        private string captionBelow = "";
        /// <summary>
        /// Set in the constructor to the control's Font at that moment. A later Font change does
        /// not reach it unless CaptionFont is set.
        /// </summary>
        private Font captionFont;
        private Color captionTopColor = Color.Black;
        private Color captionBottomColor = Color.Black;
        private StringAlignment captionTopAlignment = StringAlignment.Center;
        private StringAlignment captionBottomAlignment = StringAlignment.Center;

        // State of one render
        private StringBuilder UserHRText = new StringBuilder();
        private UPCHRTextPositions UPC_HR_TextPosition;
        private SymbologyDataErrors DataErrors;
        private SizeF BarcodeHeightWidth;
        private float XCoordForBar;
        private bool telepenIsAllNumeric;
        private bool blnUPCEANSupplement2;
        private bool blnUPCEANSupplement5;
        private string UPCEANSupplement = "";
        private Font textFont;
        private Font actualCaptionFont;
        private float HRTextFontHeight;
        private float CaptionTextFontHeight;
        /// <summary>
        /// Pixel values derived from the cm settings and resolution for the render in progress.
        /// They are not read as settings between renders.
        /// </summary>
        private float XDimensionPixels;
        private float wideBarWidthPixels;
        private float barHeightPixels;
        private float topMarginPixels;
        private float leftMarginPixels;
        private float hrMarginPixels;
        private float supSeparationPixels;
        private float postNetTallBarHeightPixels;
        private float postNetShortBarHeightPixels;
        private float postNetSpacingPixels;
        private float captionTopSpacePixels;
        private float captionBottomSpacePixels;

        // Symbology tables, loaded by SetTableValues for one render
        private string[,] set39;
        private string[] set39Ext;
        private string[,] set93;
        private string[] set93Ext;
        private string[,] set25;
        private string[,] set11;
        private string[,] setCODABAR;
        private string[,] setMSI;
        private string[,] setPOSTNET;
        private string[,] setPLANET;
        private string[] set128;
        private string[] set128A;
        private string[] set128B;
        private string[] set128C;
        private string[] setTELEPEN;
        private string[] setCompressedTELEPEN;
        private string[,] setUPCALeft;
        private string[,] setUPCARight;
        private string[,] setUPCEOdd;
        private string[,] setUPCEEven;
        private string[] UPCESystem0;
        private string[] UPCESystem1;
        private string[,] setEANLeftA;
        private string[,] setEANLeftB;
        private string[,] setEANRight;
        private string[] setEANCode;
        private string[] fiveSuplement;

        #endregion

        public Barcode()
        {
            // Runs before captionFont is read from Font and before the colours and size are set,
            // so these assignments override whatever InitializeComponent leaves.
            InitializeComponent();
            captionFont = this.Font;
            BackColor = Color.White;
            ForeColor = Color.Black;
            Size = new Size(200, DEFAULT_HEIGHT);
        }
    }
}
