using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;


namespace MidaDex.CF.LinearBarcode
{
	public partial class Barcode : System.Windows.Forms.Control
	{			
		#region Public Class Properties

		/// <summary>
		/// Specifies whether or not the current images are valid or not (used internally to invalidate all Images)
		/// </summary>
		[DescriptionAttribute("Specifies whether or not the current images are valid or not (used internally to invalidate all Images)")] 
		private bool imagesValid
		{
			get
			{
				return bBMPPictureValid;
			}
			set
			{
				// Every property setter clears this flag. A visible control that is not an
				// invisible instance then repaints right away, once per change.
				bBMPPictureValid = value;
				if(false == value)
				{
					if(Visible && !invisibleInstance)
						Refresh();
				}
			}
		}

		///<summary>
		/// Specifies the specific type of bar code to create.
		///</summary>
		[DescriptionAttribute("Specifies the specific type of bar code to create.")]
		public Symbologies SymbologyID
		{
			get
			{
				return enuSymbology;
			}
			set
			{
				enuSymbology = value;
                // Telepen always uses a wide-to-narrow ratio of 3, whatever was set before.
                if(Symbologies.Telepen == enuSymbology)
                    narrow2WideRatio = 3.0F;
				imagesValid = false;
			}
		}

		/// <summary>
		/// Data to be barcoded.
		/// </summary>
		[DescriptionAttribute("Data to be barcoded.")]
        [BindableAttribute(true)]
    	public string DataToEncode
		{
			get
			{
				return UserData;
			}
			set
			{
				UserData	= value;
				imagesValid = false;
			}
		}

		///<summary>
		/// Determines if a check character calculation should be done.
		///</summary>
		[DescriptionAttribute("Determines if a check character calculation should be done.")]
		public bool CheckCharacter
		{
			get
			{
				return checkCharacter;
			}
			set
			{
				// The test uses the symbology that is current when this is set. Changing
				// SymbologyID afterwards does not re-apply it, although each render forces the
				// check character anyway.
				if(Symbologies.Code128 == enuSymbology)
				{
					checkCharacter	= true;
				}
				else
				{
					checkCharacter = value;	
				}
				imagesValid		= false;
			}
		}

		///<summary>
		/// Determines if the check character should be displayed in the human readable text.
		///</summary>
		[DescriptionAttribute("Determines if the check character should be displayed in the human readable text.")]
		public bool CheckCharacterInText
		{
			get
			{
				return checkCharacterInText;
			}
			set
			{
				// UPC and EAN always show the check digit in the text. As with CheckCharacter,
				// this depends on the symbology at the time of assignment.
				if ((Symbologies.UPCa == enuSymbology) || (Symbologies.UPCe == enuSymbology) || (Symbologies.Ean8 == enuSymbology) || (Symbologies.Ean13 == enuSymbology))
				{
					checkCharacterInText = true;
				}
				else
				{
					checkCharacterInText = value;
				}
				imagesValid			= false;
			}
		}

		/// <summary>
		/// Control generated Windows Bitmap type image representing the barcode.
		/// </summary>
		[DescriptionAttribute("Control generated Windows Bitmap type image representing the barcode.")]
		public System.Drawing.Bitmap BMPPicture
		{
			get
			{
				// The image is rebuilt lazily on first access after any property change. The
				// previous bitmap is disposed, so a reference obtained earlier becomes unusable.
				if((false == bBMPPictureValid) || (null == bmpPicture))
				{
					if(null != bmpPicture)
						bmpPicture.Dispose();
					bmpPicture = null;
					CreateBitmap();
					bBMPPictureValid = true;
				}

				return bmpPicture;
			}
		}

		///<summary>
		/// Height of tall bars when using Postnet or Planet symbologies.
		///</summary>
		[DescriptionAttribute("Height of tall bars when using Postnet or Planet symbologies.")]
		public string PostnetHeightTall
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strPostnetHeightTallBar = postnetHeightTallBar.ToString("0.0000", ci);
				ci = null;
				return strPostnetHeightTallBar;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				// Parsing always uses en-US, so the decimal separator is a dot whatever the device
				// culture is. A null string gives 0, and unparsable text throws before the images
				// are invalidated.
				postnetHeightTallBar						= (System.Single)System.Convert.ToDouble(value, ci);
				ci = null;
				imagesValid						= false;
			}
		}

		///<summary>
		/// Height of short bars when using Postnet or Planet symbologies.
		///</summary>
		[DescriptionAttribute("Height of short bars when using Postnet or Planet symbologies.")]
		public string PostnetHeightShort
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strPostnetHeightShortBar = postnetHeightShortBar.ToString("0.0000", ci);
				ci = null;
				return strPostnetHeightShortBar;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				postnetHeightShortBar					= (System.Single)System.Convert.ToDouble(value, ci);
				ci = null;
				imagesValid						= false;
			}
		}

		///<summary>
		/// Spacing between bars when using Postnet or Planet symbologies.
		///</summary>
		[DescriptionAttribute("Spacing between bars when using Postnet or Planet symbologies.")]
		public string PostnetSpacing
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strPostnetSpacing = postnetSpacing.ToString("0.000", ci);
				ci = null;
				return strPostnetSpacing;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				postnetSpacing							= (System.Single)System.Convert.ToDouble(value, ci);
				ci = null;
				imagesValid						= false;
			}
		}

		///<summary> 
		/// Margin between the left side of the control's drawing area and the begining of the bar code.
		///</summary>
		[DescriptionAttribute("Margin between the left side of the control's drawing area and the begining of the bar code.")]
		public string LeftMarginCM
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strLeftMarginCM = leftMarginCM.ToString("0.000", ci);
				ci = null;
				return strLeftMarginCM;
			}
			set
			{
				try
				{
					System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
					leftMarginCM				= System.Convert.ToDouble(value, ci);
					ci = null;
					imagesValid					= false;
				}
				catch (Exception exErr)
				{
					// If parsing fails, the margin falls back to 2 cm.
					leftMarginCM				= 2;
					imagesValid					= false;
					System.Diagnostics.Debug.Write("Error in leftMarginCM: " + exErr.ToString());
				}
			}
		}

		///<summary>
		/// Margin between the top of control's drawing area and the top of the barcode.
		///</summary>
		[DescriptionAttribute("Margin between the top of control's drawing area and the top of the barcode.")]
		public string TopMarginCM
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strTopMarginCM = topMarginCM.ToString("0.000", ci);
				ci = null;
				return strTopMarginCM;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				topMarginCM					= (System.Single)System.Convert.ToDouble(value, ci);
				ci = null;
				imagesValid						= false;
			}
		}
	
		///<summary>
		/// Fit painting area with equal margin on all sides of the bar code.
		///</summary>
		[DescriptionAttribute("Fit painting area with equal margin on all sides of the bar code.")]
		public bool FitControlToBarcode
		{
			get
			{
				return autoSize;
			}
			set
			{
				autoSize						= value;
				imagesValid						= false;
			}
		}

		///<summary>
		/// The margin between the bottom of the barcode and the top of the human readable text.
		///</summary>
		[DescriptionAttribute("The margin between the bottom of the barcode and the top of the human readable text.")]
		public string TextMarginCM
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strTextMargin = hrMargin.ToString("0.000", ci);
				ci = null;
				return strTextMargin;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				double doubTextMargin = hrMargin;
				try
				{
					// An empty string leaves the margin unchanged. A lone "." sets it to 0 so that
					// values such as ".1" can be typed character by character.
					if("" != value)
					{
						if(value == ".")
						{
							//for suport for .1
							hrMargin						= 0;
						}
						else
						{
							doubTextMargin					= System.Convert.ToDouble(value, ci);
							hrMargin						= (System.Single)(doubTextMargin);
						}
					}
				}
				catch (Exception exErr)
				{
					// If parsing fails, the previous margin is restored.
					hrMargin					= (System.Single)(doubTextMargin);
					System.Diagnostics.Debug.Write("Error in TextMarginCM: " + exErr.ToString());
				}
				ci = null;
				imagesValid						= false;
			}
		}
	
		///<summary>
		/// The height of the bars in the barcode, in CM.
		///</summary>
		[DescriptionAttribute("The height of the bars in the barcode, in CM.")]
		public string BarHeightCM
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strBarHeightCM = barHeightCM.ToString("0.000" , ci);
				ci = null;
				return strBarHeightCM;
			}
			set
			{
                System.Globalization.CultureInfo ci = null;
				
                string strTempBarHeightCm;

                try
				{
                   // If the culture cannot be created, ci stays null and the current culture is
                   // used for formatting and parsing.
                   ci = new System.Globalization.CultureInfo("en-US");
				}
				catch(Exception exErr)
				{
					System.Diagnostics.Debug.WriteLine(exErr.ToString());
				}

                // The previous height is kept as text with three decimals. A rejected value
                // therefore leaves the height rounded, for example 1.23456 becomes 1.235.
                strTempBarHeightCm = barHeightCM.ToString("0.000", ci);

				double doubleBarHeightCM = System.Convert.ToDouble(value, ci);

				// Heights below 0.02 cm are rejected and the previous height is kept.
				if(0.02 <= doubleBarHeightCM)
				{
					barHeightCM						= (System.Single)(doubleBarHeightCM);
				}
				else
				{
					barHeightCM						= (System.Single)System.Convert.ToDouble(strTempBarHeightCm, ci);
				}
				imagesValid						= false;
			}
		}
	
		///<summary>
		/// The width of the bars in the bar code.  This is commonly called the X dimension.
		///</summary>
		[DescriptionAttribute("The width of the bars in the bar code.  This is commonly called the X dimension.")]
		public string XDimensionCM
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strXDimension = X_Dimension.ToString("0.0000", ci);
				ci = null;
				return strXDimension;
			}
			set
			{
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				
				double doubleXDimensionCM = System.Convert.ToDouble(value, ci);

				string strXDimension				= X_Dimension.ToString("0.0000", ci);

				// Values below 0.0001 cm are rejected, and the previous value is kept rounded to
				// four decimals.
				if(0.0001 <= doubleXDimensionCM)
				{
					X_Dimension					= (System.Single)doubleXDimensionCM;
					// One mil is 0.00254 cm. For example, 0.0254 cm / 0.00254 gives 10 mils.
					X_Dimension_Mils			= (System.Single)doubleXDimensionCM / 0.00254F;
				}
				else
				{
					X_Dimension					= (System.Single)System.Convert.ToDouble(strXDimension, ci);
					X_Dimension_Mils			= X_Dimension / 0.00254F;
				}
				ci = null;
				imagesValid						= false;
			}
		}

		///<summary>
		/// The mils measured equivalent of XDimensionCM.
		///</summary>
		[DescriptionAttribute("The mils measured equivalent of XDimensionCM.")]
		public string XDimensionMILS
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strXDimension_Mils = X_Dimension_Mils.ToString("0.0000", ci);
				ci = null;
				return strXDimension_Mils;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

				double doubleXDimensionMils = System.Convert.ToDouble(value, ci);

                // The previous mils value is formatted with one decimal in the current culture and
                // parsed back in the same culture, so a rejected value leaves it rounded to 0.1.
                string strXDimension_Mils = X_Dimension_Mils.ToString("0.0");

				// Values below 1 mil are rejected. For example, 10 mils times 0.00254 gives 0.0254
				// cm.
				if(1 <= doubleXDimensionMils)
				{
					X_Dimension_Mils			= (System.Single)(doubleXDimensionMils);
					X_Dimension					= (System.Single)doubleXDimensionMils * 0.00254F;
				}
				else
				{
					X_Dimension_Mils			= (System.Single)System.Convert.ToDouble(strXDimension_Mils);
					X_Dimension					= X_Dimension_Mils * 0.00254F;
				}
				ci = null;
				imagesValid						= false;
			}
		}

		/// <summary>
		/// The ratio in the width between narrow bars and wide bars.  A value of 2 would imply that wide bars should be twice as wide as the X Dimension.
		/// </summary>
		[DescriptionAttribute("The ratio in the width between narrow bars and wide bars.  A value of 2 would imply that wide bars should be twice as wide as the X Dimension.")]
		public string NarrowToWideRatio
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				String NarrowToWideRatio			= narrow2WideRatio.ToString("0.0", ci);
				ci = null;
				return NarrowToWideRatio;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				double doubleNarrowToWideRatio = System.Convert.ToDouble(value, ci);
				Single previousRatio = narrow2WideRatio;
				// A ratio of 1 or less would make wide bars no wider than narrow ones, so the
				// previous ratio is kept.
				if(1 >= doubleNarrowToWideRatio)
				{
					narrow2WideRatio		= previousRatio;
				}
				else
				{
					narrow2WideRatio		= (System.Single)(doubleNarrowToWideRatio);
				}

                // Applied after validation so that Telepen keeps a ratio of 3 whatever value was
                // given.
                if (Symbologies.Telepen == enuSymbology)
                    narrow2WideRatio = 3.0F;

				ci = null;
				imagesValid				= false;
			}
		}

		///<summary>
		/// Determines which UPCE system should be used when encoding with the UPCE symbology.  Valid values are
		/// 1 and 0.
		///</summary>
		[DescriptionAttribute("Determines which UPCE system should be used when encoding with the UPCE symbology.  Valid values are 1 and 0.")]
		public string UPCESystem
		{
			get
			{
				string strUPCE		= "";
				if("0" == strUPCESystem)
					strUPCE			= "0";
				if("1" == strUPCESystem)
					strUPCE			= "1";
				
				return strUPCE;
			}
			set
			{
				// Any value other than "0" or "1" selects system 0. A null value throws because
				// Equals is called on it.
				if(true == value.Equals("0"))
				{
					strUPCESystem	= "0";
				}
				else if(true == value.Equals("1"))
				{
					strUPCESystem	= "1";
				}
				else
				{
					strUPCESystem	= "0";
				}
				imagesValid			= false;
			}
		}

		///<summary>
		/// The distance between the end of the barcode and the begining of the supplement for UPC/EAN symbologies.
		///</summary>
		[DescriptionAttribute("The distance between the end of the barcode and the begining of the supplement for UPC/EAN symbologies.")]
		public string SuppSeparationCM
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strSuppSeparationCM = supSeparationCM.ToString("0.000", ci);
				ci = null;
				return strSuppSeparationCM;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				supSeparationCM				= (System.Single)System.Convert.ToDouble(value, ci);

				ci = null;
				imagesValid						= false;
			}
		}

		///<summary>
		/// Start Character for the Codabar symbology.
		///</summary>
		[DescriptionAttribute("Start Character for the Codabar symbology.")]
		public string CODABARStartChar
		{
			get
			{
				string strCODABARStartChar = "";
				
				if('B' == CODABAR_Start_Character)
					strCODABARStartChar = "B";
				if('A' == CODABAR_Start_Character)
					strCODABARStartChar = "A";
				if('C' == CODABAR_Start_Character)
					strCODABARStartChar = "C";
				if('D' == CODABAR_Start_Character)
					strCODABARStartChar = "D";

				return strCODABARStartChar;
			}
			set
			{
				// The comparison is case-sensitive, so "a" or any other value falls back to B. A
				// null value throws.
				if(value.Equals("B"))
				{
					CODABAR_Start_Character		= 'B';
				}
				else if(value.Equals("A"))
				{
					CODABAR_Start_Character		= 'A';
				}
				else if(value.Equals("C"))
				{
					CODABAR_Start_Character		= 'C';
				}
				else if(value.Equals("D"))
				{
					CODABAR_Start_Character		= 'D';
				}
				else
				{
					CODABAR_Start_Character	= 'B';
				}

				imagesValid						= false;
			}
		}

		///<summary> 
		/// Stop character for the Codabar symbology.
		///</summary>
		[DescriptionAttribute("Stop character for the Codabar symbology.")]
		public string CODABARStopChar
		{
			get
			{
				string strCODABARStopChar = "";

				if('B' == CODABAR_Stop_Character)
					strCODABARStopChar = "B";
				if('A' == CODABAR_Stop_Character)
					strCODABARStopChar = "A";
				if('C' == CODABAR_Stop_Character)
					strCODABARStopChar = "C";
				if('D' == CODABAR_Stop_Character)
					strCODABARStopChar = "D";
				
				return strCODABARStopChar;
			}
			set
			{
				// The same rules as the start character apply: case-sensitive A to D, and B
				// otherwise.
				if(value.Equals("B"))
				{
					CODABAR_Stop_Character		= 'B';
				}
				else if(value.Equals("A"))
				{
					CODABAR_Stop_Character		= 'A';
				}
				else if(value.Equals("C"))
				{
					CODABAR_Stop_Character		= 'C';
				}
				else if(value.Equals("D"))
				{
					CODABAR_Stop_Character		= 'D';
				}
				else
					CODABAR_Stop_Character = 'B';

				imagesValid						= false;
			}
		}

		///<summary>
		/// Specific character set to use when using the Code 128 symbology.
		///</summary>
		[DescriptionAttribute("Specific character set to use when using the Code 128 symbology.")]
		public Code128CharacterSets Code128Set
		{
			get
			{
				return Code128Sets;
			}
			set
			{
				Code128Sets						= value;
				imagesValid						= false;
			}
		}

		/// <summary>
		/// Determines if the human readable text will be displayed beneath the bar code.
		/// </summary>
		[DescriptionAttribute("Determines if the human readable text will be displayed beneath the bar code.")]
		public bool ShowText
		{
			get
			{
				return showText;
			}
			set
			{
				showText	= value;
				imagesValid	= false;
			}
		}

		/// <summary>
		/// Determines the specific resolution, in DPI, to use when displaying the the bar code.
		/// </summary>
		[DescriptionAttribute("Determines the specific resolution, in DPI, to use when displaying the the bar code.")]
		public string ResolutionCustomDPI
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strResolution = resolution.ToString("0.00" , ci);
				ci = null;
				return strResolution;
			}
			set
			{
				// This setter only changes the resolution when Resolution is Custom. Under
				// Screen, and under any other mode, the value is ignored, so set Resolution to
				// Custom before assigning this property.
				float previousResolution = resolution;

				if(Resolutions.Screen == this.UserResolution)
					resolution = previousResolution;
				else if(Resolutions.Custom == this.UserResolution)
				{
					try
					{
						if("" != value)
						{
							System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
							resolution	= (System.Single)System.Convert.ToDouble(value, ci);
							ci = null;
						}
						else
							resolution = previousResolution;

					}
					catch (Exception exErr)
					{
						resolution	= previousResolution;
						System.Diagnostics.Debug.Write("Error in Resolution CustomDPI property " + exErr.ToString());
					}
				}

				imagesValid		= false;
			}
		}

		/// <summary>
		/// Determines what value to use for resolution.  Screen = Display Resolution, Printer = Default Printer
		/// Resolution, Custom = Setting in CustomResolutionDPI property
		/// </summary>
		[DescriptionAttribute("Determines what value to use for resolution.  Screen = Display Resolution, Printer = Default Printer Resolution, Custom = Setting in CustomResolutionDPI property")]
		public Resolutions Resolution
		{
			get
			{
				return UserResolution;
			}
			set
			{
				UserResolution = value;
				
				// Both Screen and Custom reset the resolution to SCREEN_DPI, so switching to
				// Custom discards an earlier custom DPI. Any other mode leaves the stored
				// resolution unchanged.
				if(Resolutions.Screen == UserResolution)
					resolution					= SCREEN_DPI;
				else if(Resolutions.Custom == UserResolution)
					resolution					= SCREEN_DPI;

				imagesValid						= false;
			}
		}

		/// <summary>
		/// Color of the human readable text.
		/// </summary>
		[DescriptionAttribute("Color of the human readable text.")]
		public Color TextFontColor
		{
			get
			{
				return fontColor;
			}
			set
			{
				fontColor = value;
				imagesValid = false;
			}
		}

		///<summary>
		/// Determines if data after the tilde character should be interpreted as an ASCII code.  Used only for Code128 Auto.
		///</summary>
		[DescriptionAttribute("Determines if data after the tilde character should be interpreted as an ASCII code.  Used only for Code128 Auto.")]
		public bool ApplyTilde
		{
			get
			{
				return applyTilde;
			}
			set
			{
				applyTilde = value;
				imagesValid = false;
			}
		}

		/// <summary>
		/// Determines if the control is a demo or licensed version (Read-Only)
		/// </summary>
		[DescriptionAttribute("Determines if the control is a demo or licensed version (Read-Only)")]
		public bool IsDemo
		{
			get
			{
				return isDemo;
			}
		}

		/// <summary>
		/// Position of human readable text in relation to the barcode.  The text can be above or below the barcode.
		/// </summary>
		[DescriptionAttribute("Position of human readable text in relation to the barcode.  The text can be above or below the barcode.")]
		public HRTextPositions ShowTextLocation
		{
			get
			{
				return showTextLocation;
			}
			set
			{
				showTextLocation	= value;
				imagesValid			= false;
			}
		}

		/// <summary>
		/// The caption placed above the barcode.
		/// </summary>
		[DescriptionAttribute("The caption placed above the barcode.")]
		public string CaptionAbove
		{
			get
			{
				return captionAbove;
			}
			set
			{
				captionAbove		= value;
				imagesValid			= false;
			}
		}

		/// <summary>
		/// The caption placed below the barcode.
		/// </summary>
		[DescriptionAttribute("The caption placed below the barcode.")]
		public string CaptionBelow
		{
			get
			{
				return captionBelow;
			}
			set
			{
				captionBelow	= value;
				imagesValid		= false;
			}
		}

		/// <summary>
		/// The font of the caption above and below the barcode.
		/// </summary>
		[DescriptionAttribute("The font of the caption above and below the barcode.")]
		public Font CaptionFont
		{
			get
			{
				return captionFont;
			}
			set
			{
				captionFont				= value;
				imagesValid				= false;
			}
		}

		/// <summary>
		/// The amount of space, in CM, between the bottom of the top caption and the top of the barcode.
		/// </summary>
		[DescriptionAttribute("The amount of space, in CM, between the bottom of the top caption and the top of the barcode.")]
		public string CaptionTopSpace
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strCaptionTopSpace = captionTopSpace.ToString("0.00" , ci);
				ci = null;
				return strCaptionTopSpace;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strCaptionTopSpace = captionTopSpace.ToString("0.00" , ci);
				try
				{
					
					double doubleCaptionTopSpace = System.Convert.ToDouble(value, ci);
					// Only 0.01 to 3 cm is accepted. Anything else, including unparsable text,
					// keeps the previous value rounded to two decimals.
					if((doubleCaptionTopSpace >= 0.01) && (doubleCaptionTopSpace <= 3))
					{
						captionTopSpace			= (float)doubleCaptionTopSpace;
					}
					else
					{
						captionTopSpace			= (float)System.Convert.ToDouble(strCaptionTopSpace, ci);
					}
				}
				catch
				{
					captionTopSpace				= (float)System.Convert.ToDouble(strCaptionTopSpace, ci);
				}

				ci = null;
				imagesValid						= false;
			}
		}

		/// <summary>
		/// The amount of space, in CM, between the bottom of the barcode or HR Text and the top of the bottom caption.
		/// </summary>
		[DescriptionAttribute("The amount of space, in CM, between the bottom of the barcode or HR Text and the top of the bottom caption.")]
		public string CaptionBottomSpace
		{
			get
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strCaptionBottomSpace = captionBottomSpace.ToString("0.00" , ci);
				ci = null;
				return strCaptionBottomSpace;
			}
			set
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				string strCaptionBottomSpace = captionBottomSpace.ToString("0.00" , ci);
				try
				{
					double doubleCaptionBottomSpace = System.Convert.ToDouble(value, ci);
					// The same 0.01 to 3 cm range and rounding apply as for the top caption space.
					if((doubleCaptionBottomSpace >= 0.01) && (doubleCaptionBottomSpace <= 3))
					{
						captionBottomSpace			= (float)doubleCaptionBottomSpace;
					}
					else
					{
						captionBottomSpace			= (float)System.Convert.ToDouble(strCaptionBottomSpace, ci);
					}
				}
				catch
				{
					captionBottomSpace				= (float)System.Convert.ToDouble(strCaptionBottomSpace, ci);
				}
				ci = null;
				imagesValid							= false;
			}
		}

		/// <summary>
		/// The font color of the caption above the barcode.
		/// </summary>
		[DescriptionAttribute("The font color of the caption above the barcode.")]
		public Color CaptionTopColor
		{
			get
			{
				return captionTopColor;
			}
			set
			{
				captionTopColor			= value;
				imagesValid				= false;
			}
		}

		/// <summary>
		/// The font color of the caption below the barcode.
		/// </summary>
		[DescriptionAttribute("The font color of the caption below the barcode.")]
		public Color CaptionBottomColor
		{
			get
			{
				return captionBottomColor;
			}
			set
			{
				captionBottomColor		= value;
				imagesValid				= false;
			}
		}

		/// <summary>
		/// The alignment of the text of the caption below the barcode.
		/// </summary>
		[DescriptionAttribute("The alignment of the text of the caption below the barcode.")]
		public StringAlignment CaptionBottomAlignment
		{
			get
			{
				return captionBottomAlignment;
			}
			set
			{
				captionBottomAlignment		= value;
				imagesValid					= false;
			}
		}

		/// <summary>
		/// The alignment of the text of the caption above the barcode.
		/// </summary>
		[DescriptionAttribute("The alignment of the text of the caption above the barcode.")]
		public StringAlignment CaptionTopAlignment
		{
			get
			{
				return captionTopAlignment;
			}
			set
			{
				captionTopAlignment	= value;
				imagesValid			= false;
			}
		}

	#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				if (bmpPicture != null)
					bmpPicture.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {

        }

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // On-screen painting always uses SCREEN_DPI. The Resolution and ResolutionCustomDPI
            // settings only affect the image built by CreateBitmap.
            this.PaintEntryPoint(g, SCREEN_DPI, autoSize);
        }

        private void PaintEntryPoint(System.Drawing.Graphics grfx, float dpi, bool DoAutoSize)
		{
			StringBuilder UserStartChar = new StringBuilder();
			StringBuilder UserStopChar = new StringBuilder();
			StringBuilder EncodedUserData = new StringBuilder();
			StringBuilder UserCheckDigit = new StringBuilder();

			// Tables are filled before any encoding and cleared at the end of every render, so
			// encoding must happen between these two calls.
			this.SetTableValues();

			//Clear out UPC text position, error description, usertext	//
			UPC_HR_TextPosition = new UPCHRTextPositions();
			UPC_HR_TextPosition.Clear();
			DataErrors = new SymbologyDataErrors();
			DataErrors.Clear();
			UserHRText = new StringBuilder();

			//Clear control area with background color //
			if(Color.Transparent != this.BackColor)
			{
				grfx.Clear(this.BackColor);
			}

			// The stored flags are saved here and restored at the end of the method. The forced
			// values below apply only to this render, so the properties still return what the user
			// set.
			bool bCheckCharText = checkCharacterInText;
			bool bCheckChar = checkCharacter;
			// Code 128 and the UPC/EAN symbologies always get a check character. Code 128 never
			// shows it in the text, and UPC/EAN always do.
			if((Symbologies.Code128 == enuSymbology) | (Symbologies.Ean13 == enuSymbology) | (Symbologies.UPCa == enuSymbology) | (Symbologies.UPCe == enuSymbology) | (Symbologies.Ean8 == enuSymbology))
			{
				this.checkCharacter = true;
				if(Symbologies.Code128 == enuSymbology)
					this.checkCharacterInText = false;
				else if(Symbologies.Ean13 == enuSymbology || Symbologies.UPCa == enuSymbology || Symbologies.UPCe == enuSymbology || Symbologies.Ean8 == enuSymbology)
					this.checkCharacterInText = true;
			}

			// Converts dots per inch to pixels per centimetre. For example, 96 dpi / 2.54 gives
			// about 37.8 pixels per cm.
			float pixelResolution = dpi / 2.54F;

			this.calculateSizesPixels(pixelResolution);

			//Set Start and Stop Characters //
			this.SetStartStopCharacters(UserStartChar, UserStopChar);
			
			//Encode User Data into it's respective Barcode Font //
			this.EncodeDataForBarcoding(UserCheckDigit, UserStartChar, UserStopChar, EncodedUserData);
			this.SetCaptionFont(grfx, dpi);
			this.SetHRTextFont(grfx, dpi);

			// An empty encoding result means the data could not be encoded, so the error
			// description is drawn instead of bars.
			if(EncodedUserData.ToString() != "")
			{
				this.CalculateHeightAndWidthOfBarcode(grfx, EncodedUserData, UserStartChar, UserStopChar);

				// Keeps the top margin from before the captions, so later steps can rebuild the
				// offset from a fixed starting point.
				float preCaptionMargin = topMarginPixels;
				if(captionAbove != "")
				{
					this.DrawTopCaption(grfx);

					// Moves the barcode down by the caption height plus its spacing before the
					// text positions are calculated.
					topMarginPixels += (CaptionTextFontHeight);
					topMarginPixels += captionTopSpacePixels;
				}
				
				this.CalculateUPCEANTextPositions(grfx, textFont, EncodedUserData.ToString());

				if(true == showText)
				{
					if (HRTextPositions.Top == showTextLocation)
					{
						this.DrawHRText(grfx, UserHRText.ToString());
						// The offset is rebuilt from the saved margin: caption, then caption
						// spacing, then readable text height, then text margin.
						topMarginPixels = preCaptionMargin;

                        if (captionAbove != "")
						{
							topMarginPixels += captionTopSpacePixels;
							topMarginPixels += (CaptionTextFontHeight);
						}

						topMarginPixels += (HRTextFontHeight);
						topMarginPixels += hrMarginPixels;
					}
				}

				this.PaintBarcode(grfx, UserStartChar, UserStopChar, EncodedUserData);
				
                if (true == showText && HRTextPositions.Bottom == showTextLocation)
					this.DrawHRText(grfx, UserHRText.ToString());

                if (captionBelow != "")
				{
					// The bottom caption is drawn with the top margin restored to its value from
					// before any caption or text offsets were added.
					topMarginPixels = preCaptionMargin;
					this.DrawBottomCaption(grfx);
				}
				
                // Only the on-screen path resizes the control. The bitmap is instead sized from
                // the measured barcode.
                if (true == DoAutoSize)
					SizeControlArea(grfx);

				// The demo overlay is drawn last so it lies on top of everything else.
				if(true == isDemo)
					this.DrawDemo(grfx, dpi);
			}
			else
				DrawErrorText(grfx, DataErrors.ErrorDescription);

            // Restores the user's check character settings after the render-only overrides.
            checkCharacterInText = bCheckCharText;
            checkCharacter = bCheckChar;

            UserStartChar = null;
            UserStopChar = null;
            UserCheckDigit = null;
            EncodedUserData = null;
            UserHRText = null;

			this.ClearTableValues();
			
		}

		private void CreateBitmap()
		{
			StringBuilder UserStartChar = new StringBuilder();
			StringBuilder UserStopChar = new StringBuilder();
			StringBuilder EncodedUserData = new StringBuilder();
			StringBuilder UserCheckDigit = new StringBuilder();

			this.SetTableValues();

			//Clear out UPC text position, error description, usertext	//
			UPC_HR_TextPosition = new UPCHRTextPositions();
			UPC_HR_TextPosition.Clear();
			DataErrors = new SymbologyDataErrors();
			DataErrors.Clear();
			UserHRText = new StringBuilder();

			bool bCheckCharText = checkCharacterInText;
			bool bCheckChar = checkCharacter;
			if((Symbologies.Code128 == enuSymbology) | (Symbologies.Ean13 == enuSymbology) | (Symbologies.UPCa == enuSymbology) | (Symbologies.UPCe == enuSymbology) | (Symbologies.Ean8 == enuSymbology))
			{
				this.checkCharacter = true;
				if(Symbologies.Code128 == enuSymbology)
					this.checkCharacterInText = false;
				else if(Symbologies.Ean13 == enuSymbology || Symbologies.UPCa == enuSymbology || Symbologies.UPCe == enuSymbology || Symbologies.Ean8 == enuSymbology)
					this.checkCharacterInText = true;
			}

			float PixelResolution = resolution / 2.54F;

			this.calculateSizesPixels(PixelResolution);

			//Set Start and Stop Characters //
			this.SetStartStopCharacters(UserStartChar, UserStopChar);
			
			//Encode User Data into it's respective Barcode Font //
			this.EncodeDataForBarcoding(UserCheckDigit, UserStartChar, UserStopChar, EncodedUserData);
			
			// A 1x1 bitmap exists only to supply a Graphics for measuring fonts and barcode size
			// before the real image size is known.
			Graphics grfx = null;
			Bitmap measuringBitmap = new Bitmap(1, 1);
			grfx = System.Drawing.Graphics.FromImage(measuringBitmap);

			// Fonts are sized from the chosen resolution, not the screen DPI, so text scales with
			// the bitmap.
			this.SetHRTextFont(grfx, resolution);
			this.SetCaptionFont(grfx, resolution);
			// Data that could not be encoded has no symbol to measure: the error description is
			// drawn into the control's size, as on screen.
			if(EncodedUserData.ToString() != "")
				this.CalculateHeightAndWidthOfBarcode(grfx, EncodedUserData, UserStartChar, UserStopChar);
			else
				BarcodeHeightWidth = new SizeF(this.Width, this.Height);

			grfx.Dispose();
			grfx = null;
			measuringBitmap.Dispose();
			measuringBitmap = null;

			// The measured width and height are truncated to whole pixels for the bitmap size.
			bmpPicture = new Bitmap((int)(BarcodeHeightWidth.Width), (int)(BarcodeHeightWidth.Height));
			grfx = System.Drawing.Graphics.FromImage(bmpPicture);

			//Clear control area with background color //
			if(Color.Transparent != this.BackColor)
			{
				grfx.Clear(this.BackColor);
			}
			else
			{
				// A bitmap has nothing behind it, so a transparent back colour becomes white to
				// give the image an opaque background.
				grfx.Clear(Color.White);
			}

			if(EncodedUserData.ToString() != "")
			{
				float preCaptionMargin = topMarginPixels;
				if(captionAbove != "")
				{
					this.DrawTopCaption(grfx);

					topMarginPixels += (CaptionTextFontHeight);
					topMarginPixels += captionTopSpacePixels; 
				}
				
				this.CalculateUPCEANTextPositions(grfx, textFont, EncodedUserData.ToString());

				if(true == showText)
				{
					if (HRTextPositions.Top == showTextLocation)
					{
						this.DrawHRText(grfx, UserHRText.ToString());
						topMarginPixels = preCaptionMargin;
						if(captionAbove != "")
						{
							topMarginPixels += captionTopSpacePixels;
							topMarginPixels += (CaptionTextFontHeight);
						}
						topMarginPixels += (HRTextFontHeight);
						topMarginPixels += hrMarginPixels;
					}
				}

				this.PaintBarcode(grfx, UserStartChar, UserStopChar, EncodedUserData);
				
				if (true == showText && HRTextPositions.Bottom == showTextLocation)
					this.DrawHRText(grfx, UserHRText.ToString());

				if(captionBelow != "")
				{
					topMarginPixels = preCaptionMargin;
					this.DrawBottomCaption(grfx);
				}

				if(true == isDemo)
					this.DrawDemo(grfx, resolution);
				
			}
			else
				DrawErrorText(grfx, DataErrors.ErrorDescription);
			grfx.Dispose();

            checkCharacterInText = bCheckCharText;
            checkCharacter = bCheckChar;

            UserStartChar = null;
            UserStopChar = null;
            UserCheckDigit = null;
            EncodedUserData = null;
            UserHRText = null;

			this.ClearTableValues();
			
		}

        private void calculateSizesPixels(Single PixelResolution)
		{
			// Each size is truncated to whole pixels and then raised to at least 1. For example,
			// an X dimension of 0.0254 cm at 37.8 px/cm gives 0.96, which truncates to 0 and is
			// clamped to 1.
			hrMarginPixels				= (Int32)(hrMargin * PixelResolution);
			if(hrMarginPixels < 1)
				hrMarginPixels			= 1;
			barHeightPixels				= (Int32)(barHeightCM * PixelResolution);
			if(barHeightPixels < 1)
				barHeightPixels			= 1;
			XDimensionPixels			= (Int32)(X_Dimension * PixelResolution);
			if(XDimensionPixels < 1)
				XDimensionPixels		= 1;
			// The wide bar is derived from the already rounded narrow width and is not clamped.
			// For example, 1 px times a ratio of 2.5 truncates to 2 px, and 2 px times 2.5 gives 5
			// px.
			wideBarWidthPixels			= (Int32)((XDimensionPixels * narrow2WideRatio));
			topMarginPixels				= (Int32)(topMarginCM * PixelResolution);
			if(topMarginPixels < 1)
				topMarginPixels			= 1;
			leftMarginPixels			= (Int32)(leftMarginCM * PixelResolution);
			if(leftMarginPixels < 1)
				leftMarginPixels		= 1;
			postNetTallBarHeightPixels	= (Int32)(postnetHeightTallBar * PixelResolution);
			if(postNetTallBarHeightPixels < 1)
				postNetTallBarHeightPixels= 1;
			postNetShortBarHeightPixels	= (Int32)(postnetHeightShortBar * PixelResolution);
			if(postNetShortBarHeightPixels < 1)
				postNetShortBarHeightPixels= 1;
			postNetSpacingPixels		= (Int32)(postnetSpacing * PixelResolution);
			if(postNetSpacingPixels < 1)
				postNetSpacingPixels	= 1;
			supSeparationPixels			= (int)(supSeparationCM* PixelResolution);
			if(supSeparationPixels < 1)
				supSeparationPixels		= 1;

			captionTopSpacePixels= (Int32) (captionTopSpace * PixelResolution);
			if(captionTopSpacePixels < 1)
				captionTopSpacePixels	= 1;
			captionBottomSpacePixels= (Int32) (captionBottomSpace * PixelResolution);
			if(captionBottomSpacePixels < 1)
				captionBottomSpacePixels	= 1;
		}

		private void SetStartStopCharacters(StringBuilder UserStartChar, StringBuilder UserStopChar)
		{
			// A Code 128 set other than A, B, Auto or C leaves this as a space, and that space is
			// used as the start character.
			Char StartChar = ' ';
			switch (this.enuSymbology)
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
					// The Interleaved 2 of 5 start and stop use the same characters as the Code
					// 128 set A and set B starts.
					StartChar = 'Ë';		//Barcode start character for 2 of 5, uses CharSet A
					UserStartChar.Append(StartChar);
					
					StartChar = 'Ì';		//Barcode stop character for 2 of 5, uses CharSet A
					UserStopChar.Append(StartChar);
					break;

				case Symbologies.Code11:
					UserStartChar.Append("(");
					UserStopChar.Append(")");
					break;

				case Symbologies.Codabar:
					UserStartChar.Append(CODABAR_Start_Character);
					UserStopChar.Append(CODABAR_Stop_Character);	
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
					if(Code128CharacterSets.A == this.Code128Sets)
						StartChar			= 'Ë';
					else if(Code128CharacterSets.B == this.Code128Sets || Code128CharacterSets.Auto == this.Code128Sets)
						StartChar			= 'Ì';
					else if(Code128CharacterSets.C == this.Code128Sets)
						StartChar			= 'Í';

					UserStartChar.Append(StartChar);

					// Every Code 128 set shares the same stop character.
					StartChar	= 'Î';
					UserStopChar.Append(StartChar);
				
					break;

				// UPC and EAN add no start or stop characters here.
				case Symbologies.Ean13:				
					break;

				case Symbologies.Ean8:
                    break;

				case Symbologies.UPCe:
                    break;

				case Symbologies.UPCa:
                    break;

                // Telepen start and stop characters are set in SetTelepenStartStopChars.
                case Symbologies.Telepen:
                    this.SetTelepenStartStopChars(UserStartChar, UserStopChar);
                    break;

                default:
					break;
			}


		}
	}
}
