using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Text;


namespace MidaDex.CF.LinearBarcode
{
	/// <summary>Barcode for CF .NET Windows Forms</summary>
	public partial class Barcode : Control
	{
		// Calculate HEIGHT and WIDTH of Barcode
		private void CalculateHeightAndWidthOfBarcode( Graphics grfx, StringBuilder userDataEncoded, StringBuilder userStartChar, StringBuilder userStopChar )
		{
			// This fills BarcodeHeightWidth in pixels: margins and bar patterns per symbology
			// first, then the text and caption heights.
			float FirstCharWidth = 0.0F;
			// The height starts with both top and bottom margins. Each symbology then adds its bar
			// height, and the text and caption heights follow after the switch.
			BarcodeHeightWidth.Height = topMarginPixels * 2.0F;			// Set the BarcodeHeight at the top margin size
			switch( enuSymbology )
			{
				case Symbologies.Code39:
					BarcodeHeightWidth.Width = leftMarginPixels*2;							// Set the width of the barcode at the left and right margins
					// Each Code 39 character is 6 narrow plus 3 wide elements, with one narrow gap
					// between characters. Example: 5 characters with X = 1 and wide = 3 give 30 +
					// 45 + 4 = 79 pixels, plus both margins.
					BarcodeHeightWidth.Width += ( userDataEncoded.Length ) * (6*XDimensionPixels);								// Add in the width of the encoded data
					BarcodeHeightWidth.Width += ( userDataEncoded.Length ) * (3*wideBarWidthPixels);							// Add in the width of the encoded data
					BarcodeHeightWidth.Width += ( userDataEncoded.Length -1 ) * XDimensionPixels;									// Add in the space between data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Code39Ext:
					BarcodeHeightWidth.Width = leftMarginPixels*2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += ( userDataEncoded.Length ) * (6*XDimensionPixels);								// Add in the width of the encoded data
					BarcodeHeightWidth.Width += ( userDataEncoded.Length ) * (3*wideBarWidthPixels);							// Add in the width of the encoded data
					BarcodeHeightWidth.Width += ( userDataEncoded.Length -1 ) * XDimensionPixels;									// Add in the space between data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Code93:
					BarcodeHeightWidth.Width = leftMarginPixels*2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += 9 * XDimensionPixels; 			// Get the total width of the start characters
					BarcodeHeightWidth.Width += 10 * XDimensionPixels; 			// Get the total width of the stop characters
					// Underscores in the encoded string take no width and are removed before
					// counting. The remaining length still includes the start and stop characters,
					// hence the -2.
					if( userDataEncoded.ToString().IndexOf( "_" ) == -1 ) 
						BarcodeHeightWidth.Width += ( userDataEncoded.Length-2 ) * (9 * XDimensionPixels); 		// Get the total width of the data characters
					else
					{
						string tempData = userDataEncoded.ToString().Replace( "_", "" );
						BarcodeHeightWidth.Width += ( tempData.Length-2 ) * (9 * XDimensionPixels); 		// Get the total width of the data characters
					}
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Code93Ext:
					BarcodeHeightWidth.Width = leftMarginPixels*2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += 9 * XDimensionPixels; 			// Get the total width of the start characters
					BarcodeHeightWidth.Width += 10 * XDimensionPixels; 			// Get the total width of the stop characters
					if( userDataEncoded.ToString().IndexOf( "_" ) == -1 ) 
						BarcodeHeightWidth.Width += ( userDataEncoded.Length-2 ) * (9 * XDimensionPixels); 		// Get the total width of the data characters
					else
					{
						string tempData = userDataEncoded.ToString().Replace( "_", "" );
						BarcodeHeightWidth.Width += (tempData.Length-2 ) * (9 * XDimensionPixels); 		// Get the total width of the data characters
					}
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Interleaved25:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += 4 * XDimensionPixels; 			// Get the total width of the start characters
					BarcodeHeightWidth.Width += ( 2 * XDimensionPixels + wideBarWidthPixels ); 			// Get the total width of the stop characters
					// Length-2 leaves out the start and stop characters, which are added
					// separately above.
					BarcodeHeightWidth.Width += ( userDataEncoded.Length-2 )* ( 2 * wideBarWidthPixels + 3 * XDimensionPixels ); 		// Get the total width of the data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Code11:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					int i;
					for( i = 0; i <= userDataEncoded.Length - 1; i++ )
					{
						if( userDataEncoded.ToString().Substring( i, 1 ) == "(" | userDataEncoded.ToString().Substring( i, 1 ) == ")" )
							BarcodeHeightWidth.Width += ( 4 * XDimensionPixels + 2 * wideBarWidthPixels );
						else
						{
							// findChar returns -1 for a character that is not in set11, and
							// set11[-1, 1] then throws, so every character other than the
							// parentheses must appear in the table. The appended "n" adds a narrow
							// gap after every character, the last one included.
							int setNum = findChar(set11, userDataEncoded.ToString().Substring( i, 1 ) );
							string tmpStr = set11[setNum, 1 ] + "n";

							for( int e = 0; e <= tmpStr.Length - 1; e++ )
							{
								if( tmpStr.Substring( e, 1 ) == "w" )
									BarcodeHeightWidth.Width += wideBarWidthPixels;
								else if( tmpStr.Substring( e, 1 ) == "n" )
									BarcodeHeightWidth.Width += XDimensionPixels;
							}
						}
					}
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Codabar:
					BarcodeHeightWidth.Width = leftMarginPixels*2;							// Set the width of the barcode at the left and right margins
					// Add the width of all data obtained from the encoded table
					for(int letterCount = 0; letterCount <= userDataEncoded.Length - 1; letterCount++ )
					{
						// Only the last Codabar character skips the trailing "n" gap, so N
						// characters carry N-1 gaps. A character missing from setCODABAR gives -1,
						// and the index then throws.
						int setNum = findChar( setCODABAR, userDataEncoded.ToString().Substring( letterCount, 1 ) );
						string tmpStr = "";
						if( letterCount < userDataEncoded.Length - 1 )
							tmpStr = setCODABAR[setNum, 1 ] + "n";
						else
							tmpStr = setCODABAR[setNum, 1 ] ;
						
						for( int dataCount = 0; dataCount <= tmpStr.Length - 1; dataCount++ )
						{
							if( tmpStr.Substring( dataCount, 1 ) == "w"  )
								BarcodeHeightWidth.Width += wideBarWidthPixels;
							else if( tmpStr.Substring( dataCount, 1 ) == "n" )
								BarcodeHeightWidth.Width += XDimensionPixels;
						}						
					}
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.MSI:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += XDimensionPixels + wideBarWidthPixels; 			// Get the total width of the start characters
					BarcodeHeightWidth.Width += wideBarWidthPixels + 2 * XDimensionPixels; 			// Get the total width of the stop characters
					BarcodeHeightWidth.Width += ( userDataEncoded.Length-2 ) * ( 4 * XDimensionPixels + 4 * wideBarWidthPixels ); 		// Get the total width of the data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Ind25:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += ( XDimensionPixels + 5 * wideBarWidthPixels ); 			// Get the total width of the start characters
					BarcodeHeightWidth.Width += ( XDimensionPixels + 4 * wideBarWidthPixels ); 			// Get the total width of the stop characters
					BarcodeHeightWidth.Width += ( userDataEncoded.Length-2 ) * ( 2 * wideBarWidthPixels + 3 * XDimensionPixels ); 		// Get the total width of the data characters
					BarcodeHeightWidth.Width += (userDataEncoded.Length-2 ) * (5) * wideBarWidthPixels; 		// Get the total width of the data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Mat25:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += ( wideBarWidthPixels + 5 * XDimensionPixels ); 			// Get the total width of the start character
					BarcodeHeightWidth.Width += ( wideBarWidthPixels + 5 * XDimensionPixels ); 			// Get the total width of the stop character
					BarcodeHeightWidth.Width += ( userDataEncoded.Length - 2 ) * ( 2 * wideBarWidthPixels + 3 * XDimensionPixels ); 		// Get the total width of the data characters
					BarcodeHeightWidth.Width += (userDataEncoded.Length - 2) * XDimensionPixels; 		// Get the total width of the data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Postnet:
					BarcodeHeightWidth.Width = 2 * XDimensionPixels + leftMarginPixels*2;						// Set the width of the barcode at the left and right margins
					// Each data character spans five bar positions of XDimensionPixels plus
					// postNetSpacingPixels. The fixed 2X is outside that count.
					BarcodeHeightWidth.Width += ( userDataEncoded.Length - 2 ) * ( 5 ) * ( XDimensionPixels + postNetSpacingPixels ); 		// Get the total width of the data characters
					// Postnet and Planet size to the tall bar height rather than barHeightPixels.
					// DrawHRText places bottom text below the same height.
					BarcodeHeightWidth.Height += postNetTallBarHeightPixels;					// Add in the height of the bar code
					break;
				case Symbologies.Planet:
					BarcodeHeightWidth.Width = 2 * XDimensionPixels + leftMarginPixels*2;						// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += ( userDataEncoded.Length - 2 ) * ( 5 ) * ( XDimensionPixels + postNetSpacingPixels ); 		// Get the total width of the data characters
					BarcodeHeightWidth.Height += postNetTallBarHeightPixels;					// Add in the height of the bar code
					break;
				case Symbologies.Code128:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					if( Code128Sets != Barcode.Code128CharacterSets.C )
						BarcodeHeightWidth.Width += 11 * XDimensionPixels * userDataEncoded.Length; 		// Get the total width of the data characters
					else
					{
						// In set C the first three encoded characters count as start codes, and
						// each later pair forms one 11-module symbol. Integer division drops an
						// odd leftover character. Example: Length 13 gives (13-3)/2 = 5 data
						// symbols, so 8 symbols of 11X in all.
						int tempLength = ( userDataEncoded.Length - 3 ) / 2;
						BarcodeHeightWidth.Width += 11 * XDimensionPixels * 3; 		// Get the total width of the 3 start codes (including 2 FNC1's
						BarcodeHeightWidth.Width += 11 * XDimensionPixels * tempLength; 		// Get the total width of the data characters
					}

					BarcodeHeightWidth.Width += 3 * XDimensionPixels; 		// Get the total width of the data characters
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
				case Symbologies.Ean13:
					// This measures the second character of the encoded data, so userDataEncoded
					// needs at least two characters. The width is truncated to whole pixels.
					FirstCharWidth = MeasureStringOnPageUnits( grfx, textFont, userDataEncoded.ToString().Substring( 1, 1 ) );
					BarcodeHeightWidth.Width = FirstCharWidth + leftMarginPixels * 2;									// Set the width of the barcode to the width of the first number (left of the barcode)+the left margin
					BarcodeHeightWidth.Width += 23 * XDimensionPixels; 						// Add in the guard marks
					BarcodeHeightWidth.Width += (11) * ( 7 * XDimensionPixels ); 					// Add in the added width of the encoded data characters
					if( blnUPCEANSupplement2 ) BarcodeHeightWidth.Width += (supSeparationPixels + 20 * XDimensionPixels);				// Add in the added width of a UPC supplement 2
					else if( blnUPCEANSupplement5 ) BarcodeHeightWidth.Width += (supSeparationPixels + 47 * XDimensionPixels);			// Add in the added width of a UPC supplement 5
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					// With text on top, UPC/EAN reserve an extra half font height here. This comes
					// on top of the full text height added after the switch.
					if( showTextLocation == Barcode.HRTextPositions.Top && showText )
						BarcodeHeightWidth.Height += HRTextFontHeight * .5F;
					break;
				case Symbologies.Ean8:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;					// Set the width of the barcode at the left and right margins
					BarcodeHeightWidth.Width += 11 * XDimensionPixels;							// Add in the START, and CENTER characters
					BarcodeHeightWidth.Width += userDataEncoded.Length * ( 7 * XDimensionPixels );	// Add in the width of the encoded data
					if( blnUPCEANSupplement2 ) BarcodeHeightWidth.Width += (supSeparationPixels + 20 * XDimensionPixels);	// Add in the added width of a UPC supplement 2
					else if( blnUPCEANSupplement5 ) BarcodeHeightWidth.Width += (supSeparationPixels + 47 * XDimensionPixels);		// Add in the added width of a UPC supplement 5
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					if( showTextLocation == Barcode.HRTextPositions.Top && showText )
						BarcodeHeightWidth.Height += HRTextFontHeight * .5F;
					break;
				case Symbologies.UPCe:
					FirstCharWidth = MeasureStringOnPageUnits( grfx, textFont, userDataEncoded.ToString().Substring( 1, 1 ) );
					// Two first-character widths leave room for the digits printed outside the
					// bars on both sides.
					BarcodeHeightWidth.Width = 2 * FirstCharWidth + leftMarginPixels * 2;				// Set the width of the barcode to the width of both numbers (left and right of the barcode)+the left margin
					BarcodeHeightWidth.Width += 12 * XDimensionPixels;							// Add in the START (3 marks) + END (6 marks) characters
					BarcodeHeightWidth.Width += 7 * XDimensionPixels * ( userDataEncoded.Length - 2 );	// Add in the width of the encoded data
					if( blnUPCEANSupplement2 ) BarcodeHeightWidth.Width += ( supSeparationPixels + 20 * XDimensionPixels );	// Add in the added width of a UPC supplement 2
					else if( blnUPCEANSupplement5 ) BarcodeHeightWidth.Width += ( supSeparationPixels + 47 * XDimensionPixels );	// Add in the added width of a UPC supplement 5
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					if( showTextLocation == Barcode.HRTextPositions.Top && showText )
						BarcodeHeightWidth.Height += HRTextFontHeight * .5F;
					break;
				case Symbologies.UPCa:
					FirstCharWidth = MeasureStringOnPageUnits( grfx, textFont, userDataEncoded.ToString().Substring( 1, 1 ) );
					BarcodeHeightWidth.Width = 2 * FirstCharWidth + leftMarginPixels * 2;				// Set the width of the barcode to the width of both numbers (left and right of the barcode)+the left margin
					BarcodeHeightWidth.Width += 13 * XDimensionPixels;							// Add in the START (3 marks) + END (6 marks) + CENTER (4 marks) characters
					BarcodeHeightWidth.Width += userDataEncoded.Length * ( 7 * XDimensionPixels );	// Add in the width of the encoded data
					if( blnUPCEANSupplement2 ) BarcodeHeightWidth.Width += ( supSeparationPixels + 20 * XDimensionPixels );		// Add in the added width of a UPC supplement 2
					else if( blnUPCEANSupplement5 ) BarcodeHeightWidth.Width += ( supSeparationPixels + 47 * XDimensionPixels );	// Add in the added width of a UPC supplement 5
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					if( showTextLocation == Barcode.HRTextPositions.Top && showText )
						BarcodeHeightWidth.Height += HRTextFontHeight * .5F;
					break;
				case Symbologies.Telepen:
					BarcodeHeightWidth.Width = leftMarginPixels * 2;							// Set the width of the barcode at the left and right margins
					int j;
					// Telepen width is summed from the start and stop patterns passed in, with "w"
					// as wide and "n" as narrow; any other letter adds nothing.
					for( j = 0; j <= userStartChar.Length - 1; j++ )
					{
						if( userStartChar.ToString( j, 1 ) == "w" )
							BarcodeHeightWidth.Width += wideBarWidthPixels;
						else if( userStartChar.ToString( j, 1 ) == "n" )
							BarcodeHeightWidth.Width += XDimensionPixels;
					}
					// One narrow gap separates the start pattern from the data.
					BarcodeHeightWidth.Width += XDimensionPixels;
					// Add in the width of the encoded data
					char[] values = userDataEncoded.ToString().ToCharArray();
					for(int letterCount = 0; letterCount <= userDataEncoded.Length - 1; letterCount++ )
					{

						int chrAsNum = values[letterCount];
						// A char is never negative, so this check only screens out values above
						// 127, which setTELEPEN does not cover.
						if( chrAsNum >= 0 && chrAsNum <= 127)
						{
							string temp = setTELEPEN[chrAsNum];
							
							for( int dataCount = 0; dataCount <= temp.Length - 1; dataCount++ )
							{
								if( temp.Substring( dataCount, 1 ) == "w" )
									BarcodeHeightWidth.Width += wideBarWidthPixels;
								else if( temp.Substring( dataCount, 1 ) == "n" )
									BarcodeHeightWidth.Width += XDimensionPixels;

							}
						}
						// The narrow gap is added for every character, even one above 127 that
						// contributes no pattern of its own.
						BarcodeHeightWidth.Width += XDimensionPixels;
					}
					for( j = 0; j <= userStopChar.Length - 1; j++ )
					{
						if( userStopChar.ToString( j, 1 ) == "w" )
							BarcodeHeightWidth.Width += wideBarWidthPixels;
						else if( userStopChar.ToString( j, 1 ) == "n" )
							BarcodeHeightWidth.Width += XDimensionPixels;
					}
					BarcodeHeightWidth.Height += barHeightPixels;								// Add in the height of the bar code
					break;
			}
			// If the HR Text is to be present
			if( showText )
			{
				// Bottom or top text both need the gap plus one full font height.
				BarcodeHeightWidth.Height += hrMarginPixels;
				BarcodeHeightWidth.Height += HRTextFontHeight;
			}
			else if( !showText )
				if( enuSymbology == Symbologies.UPCe | enuSymbology == Symbologies.UPCa | enuSymbology == Symbologies.Ean8 | enuSymbology == Symbologies.Ean13 )
					BarcodeHeightWidth.Height += HRTextFontHeight * .5F;

			// Each caption adds its spacing and font height only when it differs from "". A null
			// caption is not equal to "", so it also reserves the space.
			if( captionAbove != "" ) BarcodeHeightWidth.Height += captionTopSpacePixels + CaptionTextFontHeight;
			if( captionBelow != "" ) BarcodeHeightWidth.Height += captionBottomSpacePixels + CaptionTextFontHeight;
		}

		/// <summary>
		/// This applies BarcodeHeightWidth to ClientSize as last computed, so the control follows
		/// whatever CalculateHeightAndWidthOfBarcode produced.
		/// </summary>
		private void SizeControlArea( Graphics grfx )
		{
			// Change the size of the control boundary, to the size of the Barcode (by setting the height and width in the base class)
			Size newSize = this.ClientSize;
			// The casts drop fractions, so a computed width of 120.9 gives a client area 120
			// pixels wide.
			newSize.Width = ( int )BarcodeHeightWidth.Width;
			newSize.Height = ( int )BarcodeHeightWidth.Height;
			this.ClientSize = newSize;
		}

		// Find the placement of the UPC and EAN HR characters on the Barcode
		private void CalculateUPCEANTextPositions( Graphics lclGrfx, Font lclFont, string TextToCheck )
		{
			if( enuSymbology == Symbologies.UPCa )
			{
				float NextCharacterLocation = 0.0F;
				float AddOn = 0.0F;
				float FirstCharWidth = 0.0F;
				UPC_HR_TextPosition.FirstCharacterStart = leftMarginPixels;
				FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, TextToCheck.Substring(0, 1) );
				// Worked UPC-A layout with X = 2, left margin 10 and a first digit 8 wide: the
				// second group runs 24 to 108, the third 118 to 202, and the fourth digit starts
				// at 210. Each group spans 42X.
				NextCharacterLocation = leftMarginPixels + FirstCharWidth + ( 3 * XDimensionPixels );
				UPC_HR_TextPosition.SecondCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 42 * XDimensionPixels;
				UPC_HR_TextPosition.SecondCharacterEnd = NextCharacterLocation;
				NextCharacterLocation += 5 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 42 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterEnd = NextCharacterLocation;
				NextCharacterLocation += 4 * XDimensionPixels;
				UPC_HR_TextPosition.FourthCharacterStart = NextCharacterLocation;
				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					NextCharacterLocation = UPC_HR_TextPosition.FourthCharacterStart + supSeparationPixels;
					// UPC supplement spans are 19X and 46X, counted from FourthCharacterStart plus
					// the separation. The EAN branches use 20X and 47X, counted from
					// ThirdCharacterEnd plus 3X.
					if( blnUPCEANSupplement2 ) AddOn = NextCharacterLocation + ( 19 * XDimensionPixels );
					else if( blnUPCEANSupplement5 ) AddOn = NextCharacterLocation + ( 46 * XDimensionPixels );
					FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, UPCEANSupplement );
					// This centres the supplement text over its bars. With NextCharacterLocation
					// 200, a 40-pixel span and text 20 wide, it starts at 200 + (40-20)/2 = 210.
					// Text wider than the span starts left of the bars.
					UPC_HR_TextPosition.SupplementStart = ( ( AddOn - NextCharacterLocation - FirstCharWidth ) / 2F ) + NextCharacterLocation;
				}
			}
			else if( enuSymbology == Symbologies.UPCe )
			{
				float NextCharacterLocation = 0.0F;
				float AddOn = 0.0F;
				float FirstCharWidth = 0.0F;
				UPC_HR_TextPosition.FirstCharacterStart = leftMarginPixels;
				FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, TextToCheck.Substring(0, 1) );
				NextCharacterLocation = leftMarginPixels + FirstCharWidth + ( 4 * XDimensionPixels );
				UPC_HR_TextPosition.SecondCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 43 * XDimensionPixels;
				UPC_HR_TextPosition.SecondCharacterEnd = NextCharacterLocation;
				NextCharacterLocation += 6 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterStart = NextCharacterLocation;
				// For UPC-E, ThirdCharacterStart is where DrawHRText places the single trailing
				// digit, 6X past the six-digit group.
				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					NextCharacterLocation = UPC_HR_TextPosition.ThirdCharacterStart + supSeparationPixels;
					if( blnUPCEANSupplement2 ) AddOn = NextCharacterLocation + ( 19 * XDimensionPixels );
					else if( blnUPCEANSupplement5 ) AddOn = NextCharacterLocation + ( 46 * XDimensionPixels );
					FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, UPCEANSupplement );
					UPC_HR_TextPosition.SupplementStart = ( ( AddOn - NextCharacterLocation - FirstCharWidth ) / 2F ) + NextCharacterLocation;
				}
			}
			else if( enuSymbology == Symbologies.Ean8 )
			{
				float NextCharacterLocation = 0.0F;
				float AddOn = 0.0F;
				float FirstCharWidth = 0.0F;
				// EAN-8 has no digit outside the bars, so FirstCharacterStart is not set here.
				// DrawHRText never reads it for Ean8.
				NextCharacterLocation = leftMarginPixels + 3 * XDimensionPixels;
				UPC_HR_TextPosition.SecondCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 28 * XDimensionPixels;
				UPC_HR_TextPosition.SecondCharacterEnd = NextCharacterLocation;
				NextCharacterLocation += 5 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 28 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterEnd = NextCharacterLocation;
				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					NextCharacterLocation = UPC_HR_TextPosition.ThirdCharacterEnd + ( 3 * XDimensionPixels ) + supSeparationPixels;
					if( blnUPCEANSupplement2 ) AddOn = NextCharacterLocation + ( 20 * XDimensionPixels );
					else if( blnUPCEANSupplement5 ) AddOn = NextCharacterLocation + ( 47 * XDimensionPixels );
					FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, UPCEANSupplement );
					UPC_HR_TextPosition.SupplementStart = ( ( AddOn - NextCharacterLocation - FirstCharWidth ) / 2F ) + NextCharacterLocation;
				}
			}
			else if( enuSymbology == Symbologies.Ean13 )
			{
				float NextCharacterLocation = 0.0F;
				float AddOn = 0.0F;
				float FirstCharWidth = 0.0F;
				UPC_HR_TextPosition.FirstCharacterStart = leftMarginPixels;
				FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, TextToCheck.Substring(0, 1) );
				NextCharacterLocation = leftMarginPixels + FirstCharWidth + ( 4 * XDimensionPixels );
				UPC_HR_TextPosition.SecondCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 42 * XDimensionPixels;
				UPC_HR_TextPosition.SecondCharacterEnd = NextCharacterLocation;
				NextCharacterLocation += 5 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterStart = NextCharacterLocation;
				NextCharacterLocation += 42 * XDimensionPixels;
				UPC_HR_TextPosition.ThirdCharacterEnd = NextCharacterLocation;
				// EAN-13 has no trailing digit, so FourthCharacterStart is zeroed rather than left
				// over from an earlier UPC-A layout.
				UPC_HR_TextPosition.FourthCharacterStart = 0;
				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					NextCharacterLocation = UPC_HR_TextPosition.ThirdCharacterEnd + ( 3 * XDimensionPixels ) + supSeparationPixels;
					if( blnUPCEANSupplement2 ) AddOn = NextCharacterLocation + ( 20 * XDimensionPixels );
					else if( blnUPCEANSupplement5 ) AddOn = NextCharacterLocation + ( 47 * XDimensionPixels );
					FirstCharWidth = MeasureStringOnPageUnits( lclGrfx, lclFont, UPCEANSupplement );
					UPC_HR_TextPosition.SupplementStart = ( ( AddOn - NextCharacterLocation - FirstCharWidth ) / 2F ) + NextCharacterLocation;
				}
			}
		}
		
		/// <summary>
		/// For a two-dimensional table, table.Length counts every cell, not just rows, so the loop
		/// runs past the last row. table[i, 0] then throws, and the catch turns that into -1. A
		/// missing character, or a null CharacterToFind, therefore always ends as -1. When rows
		/// repeat, the first matching row wins.
		/// </summary>
		protected internal virtual int findChar(string[,] table, String CharacterToFind)
		{
			int theCharID = -1;
			try
			{
				for (int i = 0; i < table.Length; i++)
				{
					if (CharacterToFind.CompareTo(table[i, 0]) == 0)
					{
						theCharID = i;
						break;
					}
				}
			}
			catch
			{
				theCharID = -1;
			}
			return theCharID;
		}
		
		/// <summary>
		/// This returns the first index whose entry compares equal, or -1 when none does. A null
		/// CharacterToFind throws inside the try and also yields -1.
		/// </summary>
		protected internal virtual int findChar(string[] table, String CharacterToFind)
		{
			int theCharID = -1;
			try
			{
				for (int i = 0; i < table.Length; i++)
				{
					if (CharacterToFind.CompareTo(table[i]) == 0)
					{
						theCharID = i;
						break;
					}
				}
			}
			catch
			{
				theCharID = -1;
			}
			return theCharID;
		}
		

		private float MeasureStringOnPageUnits( Graphics lclGrfx, Font lclFont, string StringToMeasure )
		{

			// Measure the width of the string in the barcode's size
			float lclWidth = 0.0F;
			// Truncating to int keeps every measured width a whole pixel; 17.8 becomes 17.
			lclWidth = ( int )lclGrfx.MeasureString( StringToMeasure, lclFont ).Width;
			return lclWidth;
		}

		private void DrawHRText( Graphics grfx, string TextToDraw )
		{
			Brush solidBrush = new SolidBrush( fontColor );
			int xLoc = 0;
			int yLoc = 0;
			Point[] pntPoint = { new Point( xLoc, yLoc ) };

			// For symbologies other than UPC/EAN, the text is one string centred over the full
			// width, margins included.
			if( enuSymbology != Symbologies.UPCa & enuSymbology != Symbologies.UPCe & enuSymbology != Symbologies.Ean8 & enuSymbology != Symbologies.Ean13 )
			{
				// Center the text in the middle of the Barcode width
				float ypos = 0.0F;
				if( showTextLocation == Barcode.HRTextPositions.Bottom )
				{
					ypos += topMarginPixels;
					// Postnet and Planet bottom text goes below the tall bar height, matching the
					// height reserved for them.
					if( enuSymbology != Symbologies.Postnet & enuSymbology != Symbologies.Planet) ypos += barHeightPixels; else ypos += postNetTallBarHeightPixels;
					ypos += hrMarginPixels;
				}
				else
					ypos = topMarginPixels;

				yLoc = ( int )ypos;
			
				float tempWidth1 = grfx.MeasureString( TextToDraw, textFont ).Width;
				tempWidth1 = ( BarcodeHeightWidth.Width - tempWidth1 ) / 2F;
				RectangleF hrFormatRect = new RectangleF( tempWidth1, yLoc, grfx.MeasureString( TextToDraw, textFont ).Width, HRTextFontHeight );
				// Draw the Data as Human Readable Characters
				grfx.DrawString( TextToDraw, textFont, solidBrush, hrFormatRect );
			}
			else if( enuSymbology == Symbologies.UPCa )
			{
				float ypos = 0.0F;
				if( showTextLocation == Barcode.HRTextPositions.Bottom )
					ypos = topMarginPixels + barHeightPixels + hrMarginPixels;
				else
					ypos = topMarginPixels;
				yLoc = ( int )ypos;
				
				// TextToDraw must hold at least 12 characters for UPC-A: one leading digit, two
				// groups of five and one trailing digit. Shorter text makes Substring throw.
				pntPoint[0].X = ( int )UPC_HR_TextPosition.FirstCharacterStart;
				pntPoint[0].Y = yLoc;
				grfx.DrawString( TextToDraw.Substring(0, 1), textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );
				
				float tempWidth1 = ( UPC_HR_TextPosition.SecondCharacterEnd - UPC_HR_TextPosition.SecondCharacterStart );
				float tempWidth2 = tempWidth1;
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(1, 5), textFont ).Width ) / 2F + UPC_HR_TextPosition.SecondCharacterStart;
				RectangleF hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(1, 5), textFont, solidBrush, hrFormatRect );

				tempWidth1 = ( UPC_HR_TextPosition.ThirdCharacterEnd - UPC_HR_TextPosition.ThirdCharacterStart );
				tempWidth2 = tempWidth1;
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(6, 5), textFont ).Width ) / 2F + UPC_HR_TextPosition.ThirdCharacterStart;
				hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(6, 5), textFont, solidBrush, hrFormatRect );

				pntPoint[0].X = ( int )UPC_HR_TextPosition.FourthCharacterStart;
				pntPoint[0].Y = yLoc;
				grfx.DrawString( TextToDraw.Substring(11, 1), textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );

				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					pntPoint[0].X = ( int )UPC_HR_TextPosition.SupplementStart;
					// The supplement text always sits at the top margin, whichever position
					// showTextLocation selects.
					pntPoint[0].Y = ( int )topMarginPixels;
					grfx.DrawString( UPCEANSupplement, textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );
				}
			}
			else if( enuSymbology == Symbologies.UPCe )
			{
				if( showTextLocation == Barcode.HRTextPositions.Bottom )
					yLoc = ( int )( topMarginPixels + barHeightPixels + hrMarginPixels );
				else
					yLoc = ( int )topMarginPixels;
				
				pntPoint[0].X = (int)UPC_HR_TextPosition.FirstCharacterStart;
				pntPoint[0].Y = yLoc;
				// UPC-E text needs at least 8 characters: a leading digit, a six-digit group and a
				// trailing digit.
				grfx.DrawString( TextToDraw.Substring(0, 1), textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );

				float tempWidth1 = ( UPC_HR_TextPosition.SecondCharacterEnd - UPC_HR_TextPosition.SecondCharacterStart );
				float tempWidth2 = tempWidth1;
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(1, 6), textFont ).Width ) / 2F + UPC_HR_TextPosition.SecondCharacterStart;
				RectangleF hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(1, 6), textFont, solidBrush, hrFormatRect );

				pntPoint[0].X = ( int )UPC_HR_TextPosition.ThirdCharacterStart;
				pntPoint[0].Y = yLoc;
				grfx.DrawString( TextToDraw.Substring(7, 1), textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );
				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					pntPoint[0].X = ( int )UPC_HR_TextPosition.SupplementStart;
					pntPoint[0].Y = ( int )topMarginPixels;
					grfx.DrawString( UPCEANSupplement, textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );
				}
			}
			else if( enuSymbology == Symbologies.Ean8 )
			{
				if( showTextLocation == Barcode.HRTextPositions.Bottom )
					yLoc = ( int )( topMarginPixels + barHeightPixels + hrMarginPixels );
				else
					yLoc = ( int )topMarginPixels;
				
				float tempWidth1 = ( UPC_HR_TextPosition.SecondCharacterEnd - UPC_HR_TextPosition.SecondCharacterStart );
				float tempWidth2 = tempWidth1;
				// EAN-8 text needs at least 8 characters, drawn as two centred groups of four with
				// no outside digits.
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(0, 4), textFont ).Width ) / 2F + UPC_HR_TextPosition.SecondCharacterStart;
				RectangleF hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(0, 4), textFont, solidBrush, hrFormatRect );

				tempWidth1 = ( UPC_HR_TextPosition.ThirdCharacterEnd - UPC_HR_TextPosition.ThirdCharacterStart );
				tempWidth2 = tempWidth1;
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(4, 4), textFont ).Width ) / 2F + UPC_HR_TextPosition.ThirdCharacterStart;
				hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(4, 4), textFont, solidBrush, hrFormatRect );

				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					pntPoint[0].X = ( int )UPC_HR_TextPosition.SupplementStart;
					pntPoint[0].Y = ( int )topMarginPixels;
					grfx.DrawString( UPCEANSupplement, textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );
				}
			}
			else if( enuSymbology == Symbologies.Ean13 )
			{
				if( showTextLocation == Barcode.HRTextPositions.Bottom )
					yLoc = ( int )( topMarginPixels + barHeightPixels + hrMarginPixels );
				else
					yLoc = ( int )topMarginPixels;
				
				pntPoint[0].X = ( int )UPC_HR_TextPosition.FirstCharacterStart;
				pntPoint[0].Y = yLoc;
				// EAN-13 text needs at least 13 characters: one outside digit and two groups of
				// six.
				grfx.DrawString( TextToDraw.Substring(0, 1), textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );

				float tempWidth1 = ( UPC_HR_TextPosition.SecondCharacterEnd - UPC_HR_TextPosition.SecondCharacterStart );
				float tempWidth2 = tempWidth1;
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(1, 6), textFont ).Width ) / 2F + UPC_HR_TextPosition.SecondCharacterStart;
				RectangleF hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(1, 6), textFont, solidBrush, hrFormatRect );

				tempWidth1 = ( UPC_HR_TextPosition.ThirdCharacterEnd - UPC_HR_TextPosition.ThirdCharacterStart );
				tempWidth2 = tempWidth1;
				tempWidth2 = ( tempWidth2 - grfx.MeasureString( TextToDraw.Substring(7, 6), textFont ).Width ) / 2F + UPC_HR_TextPosition.ThirdCharacterStart;
				hrFormatRect = new RectangleF( tempWidth2, yLoc, tempWidth1, HRTextFontHeight );
				grfx.DrawString( TextToDraw.Substring(7, 6), textFont, solidBrush, hrFormatRect );

				if( blnUPCEANSupplement2 || blnUPCEANSupplement5 )
				{
					pntPoint[0].X = ( int )UPC_HR_TextPosition.SupplementStart;
					pntPoint[0].Y = ( int )topMarginPixels;
					grfx.DrawString( UPCEANSupplement, textFont, solidBrush, pntPoint[0].X, pntPoint[0].Y );
				}
			}
			solidBrush.Dispose();
			solidBrush = null;
		}

		// Method to place the word "DEMO" on top of the barcode graphic
		private void DrawDemo( Graphics grfx, float fltResolution )
		{
			// Text to be displayed
			string demoMessage = "DEMO";

			// Font style for the text
			Font demoTextFont = null;

			// Brush for the graphics
			SolidBrush grfxBrush = new SolidBrush( Color.White );

			// Adjust the size of the text depending on the resolution of the printer
			float tempFontSize = 12;			// Set the size of the font to optimum 12 point based on the screen resolution of 72 dots per inch if the barcode is by itself on a form
			// Worked example: 72 / 12 = 6. With a SCREEN_DPI of 96 that gives 96 / 6 = 16 points
			// at screen resolution. A 300 dpi target gives a ratio of 3.125, and (int)(16 × 3.125)
			// = 50 points.
			float dotsPerSize = ( 72.0F / tempFontSize );		// Calculate the amount of dots per point, in order to Twips/PixelX
			float matchedDPI = ( fltResolution / SCREEN_DPI );		// Calculate the ratio of the printer resolution to the screen resolution
			// Resolutions below SCREEN_DPI clamp to a ratio of 1, so the mark never shrinks below
			// its screen size.
			if( matchedDPI < 1 ) matchedDPI = 1;					// Make sure that there is only one ratio (not multiple)
			float newDotsPerSize = (int)( ( SCREEN_DPI / dotsPerSize ) * matchedDPI );	// Recalcuate the amount of dots per point (based on the screen resolution) (use a higher resolution), so as to make a match of the resolutions for the printing
			demoTextFont = new Font( this.Font.Name, newDotsPerSize, FontStyle.Regular );
			// Measurement of the text to determine the placement on the Page below "MeasureStringOnPageUnits" to use
			float textWidth = grfx.MeasureString( demoMessage, demoTextFont ).Width;	// Measure the width of the text
			float textHeight = 0.0F;
			textHeight = grfx.MeasureString( demoMessage, demoTextFont ).Height;	// Measure the height of the text
			float xPos = ( BarcodeHeightWidth.Width - textWidth ) / 2;
			RectangleF layoutRectangle = new RectangleF( xPos, 0.0F, textWidth, textHeight );
			// The white box is painted first so the black text stays legible over the bars. Both
			// are centred on the full width at y 0.
			grfx.FillRectangle( grfxBrush, ( int )xPos, 0, ( int )textWidth, ( int )textHeight );
			grfxBrush.Color = Color.Black;
			grfx.DrawString( demoMessage, demoTextFont, grfxBrush, layoutRectangle );
			demoTextFont.Dispose();
			demoTextFont = null;
			grfxBrush.Dispose();
			grfxBrush = null;
		}
		
		private void DrawTopCaption( Graphics grfx )
		{
			// Brush for the graphics
			Brush grfxBrush = new SolidBrush( BackColor );
			float xLoc = 0.0F;
			// Left puts the caption at x 0, and Right aligns its right edge with the full barcode
			// width. Center splits the leftover space evenly.
			if( captionTopAlignment == StringAlignment.Center )
				xLoc = ( BarcodeHeightWidth.Width - grfx.MeasureString( captionAbove, actualCaptionFont ).Width ) / 2;
			else if( captionTopAlignment == StringAlignment.Left )
				xLoc = 0;
			else if( captionTopAlignment == StringAlignment.Right )
				xLoc = BarcodeHeightWidth.Width - grfx.MeasureString( captionAbove, actualCaptionFont ).Width;
			RectangleF layoutRectangle = new RectangleF( xLoc, topMarginPixels, BarcodeHeightWidth.Width, CaptionTextFontHeight );
			
			((SolidBrush)grfxBrush).Color = captionTopColor;
				
			grfx.DrawString( captionAbove, actualCaptionFont, grfxBrush, layoutRectangle );
			grfxBrush.Dispose();
			grfxBrush = null;
		}
    }
}
