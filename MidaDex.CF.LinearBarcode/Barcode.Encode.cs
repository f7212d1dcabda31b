/*
 * Turns the control's UserData into the character string a barcode font draws for the selected
 * symbology, together with the text shown under the bars and any check characters.
 * EncodeDataForBarcoding is the entry point. It dispatches on enuSymbology to one encoder, which
 * appends symbol characters to UserDataEncoded, display text to the UserHRText field and check
 * characters to UserCheckDigit. It then wraps that result with the start, stop and check
 * characters the caller passed in. SetTelepenStartStopChars fills those start and stop builders
 * for Telepen from the digit runs in UserData. The Code 128 encoder can replace the start
 * character in Auto mode, so the wrapping has to run after the encoder returns.
 */
namespace MidaDex.CF.LinearBarcode
{
	using System;
	using System.Windows.Forms;
	using System.Text;

	public partial class Barcode : Control
	{
		/// <summary>
		/// Appends exactly one start and one stop character to the given builders, so they should
		/// arrive empty. Pair 2 is used for all-numeric data, or when the longest digit run sits at
		/// the front. Pair 3 is used when a trailing run of four or more digits is longer than the
		/// leading run. Pair 1 is used for anything else. Examples: "1234AB" has 4 leading digits
		/// and gives pair 2. "AB12345" has 5 trailing digits and gives pair 3. "A12B" has no run of
		/// four and gives pair 1.
		/// </summary>
		private void SetTelepenStartStopChars(StringBuilder UserStartChar, StringBuilder UserStopChar)
		{
			// The data starts out as numeric and loses that status at the first character that
			// rules it out. char.IsNumber accepts any Unicode numeric character, not only '0' to
			// '9'.
			telepenIsAllNumeric = true;

			/* Determined whether to use start1 start2 or start 3. */  
			/* Is all integers? */
			char[] chrs = UserData.ToCharArray();
			for (int i = 0; i< UserData.Length; i++)
			{
				if (!char.IsNumber(chrs[i])) 
				{
					// A non-digit below TELEPEN_DLE_CHAR does not end the numeric run. Neither
					// does an 'X' that directly follows a digit. Anything else at or above that
					// character makes the data non-numeric.
					if (chrs[i] >= TELEPEN_DLE_CHAR && chrs[i].ToString() != "X")
					{
						telepenIsAllNumeric = false;
						break;
					}
					else if (chrs[i].ToString() == "X")
					{
						/* an "X" at the start or immediately following a non-numeric 
						 * character is not allowed
						 */
						if (i == 0)
						{
							telepenIsAllNumeric = false;
							break;
						}
						else
						{
							if (!char.IsNumber(chrs[i-1]))
							{
								telepenIsAllNumeric = false;
								break;
							}
						}
					}
				}
			}

			if (telepenIsAllNumeric)
			{
				UserStartChar.Append(TELEPEN_START_2);
				UserStopChar.Append(TELEPEN_STOP_2);
			}
			else
			{
				// These count only the unbroken digits at each end of the data. For "12AB345" the
				// counts are 2 and 3.
				int LeftCountNum = 0;
				int RightCountNum = 0;

				for (int i = 0; i <= UserData.Length-1; i++)
				{
					if (char.IsNumber(UserData, i))
						LeftCountNum += 1;
					else
						break;
				}

				for (int i = UserData.Length-1; i >= 0; i--)
				{
					if (char.IsNumber(UserData, i))
						RightCountNum += 1;
					else
						break;
				}

				// At least one end needs four or more digits to leave pair 1. On a tie the leading
				// run wins, so "1234AB5678" gives pair 2.
				if (LeftCountNum >= 4 || RightCountNum >= 4)
				{
					if (LeftCountNum >= RightCountNum)
					{
						UserStartChar.Append(TELEPEN_START_2);
						UserStopChar.Append(TELEPEN_STOP_2);
					}
					else if (RightCountNum > LeftCountNum)
					{
						UserStartChar.Append(TELEPEN_START_3);
						UserStopChar.Append(TELEPEN_STOP_3);
					}
				}
				else
				{
					UserStartChar.Append(TELEPEN_START_1);
					UserStopChar.Append(TELEPEN_STOP_1);
				}
			}
			
		}

		/// <summary>
		/// Runs the encoder for the current symbology and then assembles the final encoded string
		/// in place. An empty UserData skips the encoder, but the wrapping below still runs on the
		/// empty builder. Matrix 2 of 5 is the only encoder that receives no check-digit builder,
		/// so UserCheckDigit keeps whatever the caller put there.
		/// </summary>
		private void EncodeDataForBarcoding(StringBuilder UserCheckDigit, StringBuilder UserStartChar, StringBuilder UserStopChar, StringBuilder UserDataEncoded)
		{
			if (UserData != "")
			{
				switch (enuSymbology)
				{
					case Symbologies.Code39:
						EncodeCode39(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Code39Ext:
						EncodeCode39EXT(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Code93:
						EncodeCode93(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Code93Ext:
						EncodeCode93EXT(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Interleaved25:
						EncodeI2of5(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Code11:
						EncodeCode11(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Codabar:
						EncodeCodaBar(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.MSI:
						EncodeMSI(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Ind25:
						EncodeIndustrial2Of5(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Mat25:
						EncodeMatrix2of5(UserDataEncoded);
						break;
					case Symbologies.Postnet:
						EncodePlanetPostnet(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Planet:
						EncodePlanetPostnet(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Code128:
						EncodeCode128(UserCheckDigit,UserStartChar,UserDataEncoded);
						break;
					case Symbologies.Ean13:
						EncodeEAN13(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Ean8:
						EncodeEAN8(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.UPCe:
						EncodeUPCE(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.UPCa:
						EncodeUPCA(UserCheckDigit,UserDataEncoded);
						break;
					case Symbologies.Telepen:
						EncodeTelepen(UserCheckDigit,UserDataEncoded);
						break;
				}
			}


			// Symbologies outside this list get the start character, an optional check digit and
			// then the stop character. Telepen adds only the check digit, because its start and
			// stop characters are already inside the encoded data. Code 128, EAN and UPC always
			// append UserCheckDigit, whatever checkCharacter says.
			if (enuSymbology != Symbologies.Telepen 
				&& enuSymbology != Symbologies.Code128 
				&& enuSymbology != Symbologies.Ean8 
				&& enuSymbology != Symbologies.Ean13 
				&& enuSymbology != Symbologies.UPCa 
				&& enuSymbology != Symbologies.UPCe)	 
			{
				UserDataEncoded.Insert(0, UserStartChar.ToString());
				if (checkCharacter)
				{
					UserDataEncoded.Append(UserCheckDigit.ToString()); 
				}	 
				UserDataEncoded.Append(UserStopChar.ToString()); 
			}
			else if (enuSymbology == Symbologies.Telepen)
			{
				/* Telepen start ad stop chars are embedded in UserDataEncoded */
				if (checkCharacter)
				{
					UserDataEncoded.Append(UserCheckDigit.ToString());
				}
			}
			else
			{
				UserDataEncoded.Insert(0, UserStartChar.ToString());
				UserDataEncoded.Append(UserCheckDigit.ToString()); 
				UserDataEncoded.Append(UserStopChar.ToString()); 
			}

			// The check digit is added to the display text only when text is shown and something
			// was encoded. Code 128 never shows it. Telepen also requires checkCharacter to be
			// set.
			if (showText && UserDataEncoded.ToString() != "")
			{
				if (checkCharacterInText && enuSymbology != Symbologies.Code128 && enuSymbology != Symbologies.Telepen)
					UserHRText.Append(UserCheckDigit.ToString());
				else if (enuSymbology == Symbologies.Telepen && checkCharacterInText && checkCharacter)
					UserHRText.Append(UserCheckDigit.ToString());
			}
		}
		
		/// <summary>
		/// Keeps digits and the six symbols - $ : / . + in both the encoded and the display text.
		/// Every other character, letters included, is dropped without error. The check character
		/// makes the sum of the symbol values, start and stop included, a multiple of 16.
		/// </summary>
		private void EncodeCodaBar(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
		{

			for (int i = 0; i <= UserData.Length-1; i++)
			{
				if (char.IsNumber(UserData, i) || UserData.Substring(i, 1) == "-" || UserData.Substring(i, 1) == "$" ||	UserData.Substring(i, 1) == ":" || UserData.Substring(i, 1) == "/" || UserData.Substring(i, 1) == "." || UserData.Substring(i, 1) == "+")
				{
					UserHRText.Append(UserData, i, 1);
					UserDataEncoded.Append(UserData.Substring(i, 1)); 
				}
			}
			if (checkCharacter)
			{
				int intTotal = 0;
				// The start and stop characters count toward the sum, even though they are added
				// to UserDataEncoded only later by EncodeDataForBarcoding.
				intTotal += findChar(setCODABAR, CODABAR_Start_Character.ToString());
				intTotal += findChar(setCODABAR, CODABAR_Stop_Character.ToString());
				/* All other alpha-num characters in UserDataEncoded */
				for (int i = 0; i <= UserDataEncoded.Length-1; i++)
				{
					intTotal += findChar(setCODABAR, UserDataEncoded.ToString().Substring(i, 1));
				}
				// Example: a total of 37 gives 37 % 16 = 5, so index 16 - 5 = 11 is used. A total
				// of 32 gives 0, which stays 0 instead of becoming 16, so the index remains inside
				// 0 to 15.
				intTotal %= 16;
				if (intTotal != 0)
					intTotal = 16 - intTotal;
				UserCheckDigit.Append(setCODABAR[intTotal,0]);	
			}
		}
		/// <summary>
		/// Keeps only digits and '-'. If nothing survives, the method returns without a check
		/// digit. One check character (C) is always produced when checkCharacter is set, and a
		/// second (K) is added only when more than 10 characters were encoded.
		/// </summary>
		private void EncodeCode11(StringBuilder UserCheckDigit,StringBuilder UserDataEncoded)
		{

			for (int i = 0; i <= UserData.Length-1; i++)
			{
				
				if (char.IsNumber(UserData, i) || UserData.Substring(i, 1) == "-")
				{
					UserHRText.Append(UserData, i, 1);
					UserDataEncoded.Append(UserData.Substring(i, 1)); 
				}
			}

			if (UserDataEncoded.ToString() == "")
				return;

			if (checkCharacter)
			{
				/* Calculate the C Checksum digit */
				int intMultiplier = 1;
				int intTotal = 0;
				// Weights run from the rightmost character leftward as 1, 2, ... 10 and then start
				// again at 1. In a 12-character string, the rightmost character gets weight 1, the
				// tenth from the right gets 10 and the eleventh gets 1 again.
				for (int i = UserDataEncoded.Length-1; i >= 0; i--)
				{
					intTotal += findChar(set11,UserDataEncoded.ToString().Substring(i, 1)) * intMultiplier;
					intMultiplier += 1;
					if (intMultiplier == 11)
						intMultiplier = 1;
				}
				// The remainder 0 to 10 is used directly as the row in set11.
				intTotal %= 11;
				UserCheckDigit.Append(set11[intTotal,0]);
				// The second pass adds onto intTotal as the C step left it, with weights starting
				// at 2.
				if (UserDataEncoded.Length > 10)
				{
					/* Calculate the K checksum */
					intMultiplier = 2;
					for (int i = UserDataEncoded.Length-1; i >= 0; i--)
					{
						intTotal += findChar(set11, UserDataEncoded.ToString().Substring(i, 1)) * intMultiplier;
						intMultiplier += 1;
						if (intMultiplier == 10)
							intMultiplier = 1;
					}
					intTotal %= 11;
					UserCheckDigit.Append(set11[intTotal,0]);			
				}
			}
		}
		/// <summary>
		/// Fills UserDataEncoded with font characters and, in Auto mode, replaces
		/// UserStartChar. The Code 128 checksum is computed from the start value plus
		/// position-weighted symbol values.
		/// </summary>
		private void EncodeCode128(StringBuilder UserCheckDigit, StringBuilder UserStartChar, StringBuilder UserDataEncoded)
		{
			// code128 is reused for the user data and later for the start character. mySet128 and
			// intChecksum are set from the start character before the checksum loop.
			char[] code128;
			string[] mySet128 = set128B;
			char msetOn = 'B';
			int intPosition = 1;
			int intChecksum = 0;
			string strChar;
			
			// In a fixed set (A, B or C), each user character is translated for that set. Auto
			// mode (the else branch) chooses start and switch characters on the fly.
			if (Code128Sets != Code128CharacterSets.Auto)
			{
				code128 = UserData.ToCharArray();
				for (int i = 1; i <= UserData.Length; i++)
				{
					// Control characters 1 to 31 need set-specific handling. NUL fails the > 0
					// test and goes to the printable branch.
					if (code128[i-1] < ASCII_SPACE_CHARACTER && code128[i-1] > 0)
					{
						switch(this.Code128Sets)
						{
							case Code128CharacterSets.A:
								UserDataEncoded.Append(code128[i-1]);
								break;
							case Code128CharacterSets.B:
								// Set B cannot hold control codes, so each one is wrapped in shift
								// characters: É, the code plus 96, then È. Two control codes in a
								// row share one wrapper, and i++ consumes the second.
								if (i < UserData.Length && code128[i] < ASCII_SPACE_CHARACTER)
								{
									UserDataEncoded.Append('É');
									UserDataEncoded.Append((char)(code128[i-1] + 96));
									UserDataEncoded.Append((char)(code128[i] + 96));
									UserDataEncoded.Append('È');
									i++;
								}
								else
								{
									UserDataEncoded.Append('É');
									UserDataEncoded.Append((char)(code128[i-1] + 96));
									UserDataEncoded.Append('È');
								}
								break;
							case Code128CharacterSets.C:
								// Code A, then each control code's set A value (64 to 95) as a digit
								// pair, then Code C (99).
								if (i < UserData.Length && code128[i] < ASCII_SPACE_CHARACTER)
								{
									UserDataEncoded.Append('É');
									UserDataEncoded.Append('É');
									// Adding an int to a char gives an int, so Append writes its
									// decimal digits. This matches the digit-pair form that set C
									// uses.
									UserDataEncoded.Append(code128[i-1] + 64);
									UserDataEncoded.Append(code128[i] + 64);
									UserDataEncoded.Append("99");
									i++;
								}
								else
								{
									UserDataEncoded.Append('É');
									UserDataEncoded.Append('É');
									UserDataEncoded.Append(code128[i-1] + 64);
									UserDataEncoded.Append("99");
								}
								break;
						}
						
						// Only carriage return and tab show as a space in the display text. Other
						// control codes show nothing.
						if (code128[i-1] == '\r' || code128[i-1] == '\t')
							UserHRText.Append(" ");
					}
					else
					{
						strChar = UserData.Substring(i-1, 1);
						// Set A has no lowercase, so letters are upper-cased in both outputs.
						if (char.IsLower(code128[i-1]) && Code128Sets == Code128CharacterSets.A)
						{
							UserDataEncoded.Append(strChar.ToUpper());
							UserHRText.Append(strChar.ToUpper());
						}
						else if (code128[i-1] >= 96 && code128[i-1] <= 126 && Code128Sets == Code128CharacterSets.A)
						{
							UserDataEncoded.Append((char)(code128[i-1]-32));
							UserHRText.Append(UserData, i-1, 1);
						}
						else if (Code128Sets == Code128CharacterSets.C)
						{
							if (char.IsNumber(strChar, 0))
							{
								UserDataEncoded.Append(UserData.Substring(i-1, 1)); 
								UserHRText.Append(UserData, i-1, 1);
							}
						}
						else
						{
							// Characters from 203 upward are never copied, since the Auto start
							// characters Ë, Ì and Í begin at 203.
							if (code128[i-1] < 203)
							{
								UserDataEncoded.Append(UserData.Substring(i-1, 1)); 
								UserHRText.Append(UserData, i-1, 1);
							}
						}
					}
				}
				/* for odd numbered fixed length sets */
				if (UserDataEncoded.Length % 2 != 0 && Code128Sets == Code128CharacterSets.C)
				{
					UserDataEncoded.Insert(0, "0");
					UserHRText.Insert(0, "0"); 
				}
			}
			else
			{
				// UserData is non-empty here, because EncodeDataForBarcoding calls the encoders
				// only for non-empty data, so reading code128[0] is in range.
				code128 = UserData.ToCharArray();
				if (code128[0] < ASCII_SPACE_CHARACTER)
				{
					char startC = 'Ë'; // 203
					UserStartChar.Remove(0, UserStartChar.Length);
					UserStartChar.Append(startC.ToString());
					msetOn = 'A';
				}

				if (code128[0] > 31 && code128[0] < 127)
				{
					char startC = 'Ì'; // 204
					UserStartChar.Remove(0, UserStartChar.Length);
					UserStartChar.Append(startC.ToString());
					msetOn = 'B';
				}

				// Four leading digits override the earlier A or B choice and start in set C. Three
				// digits are not enough.
				if (UserData.Length > 3 && char.IsNumber(code128[0]) && char.IsNumber(code128[1]) && char.IsNumber(code128[2]) && char.IsNumber(code128[3]))
				{
					char startC = 'Í'; // 205
					UserStartChar.Remove(0, UserStartChar.Length);
					UserStartChar.Append(startC.ToString());
					msetOn = 'C';
				}
				
				// A leading function character from Ê or Ô to × also forces a set C start.
				switch(code128[0])
				{
					case '\u00ca':
					case '\u00d4':
					case '\u00d5':
					case '\u00d6':
					case '\u00d7':
					{
						char startC = 'Í'; // 205
						UserStartChar.Remove(0, UserStartChar.Length);
						UserStartChar.Append(startC.ToString());
						msetOn = 'C';

						break;
					}  
				}

				// i is 1-based, so code128[i-1] is the current character and code128[i] is the
				// next one.
				for (int i = 1; i <= UserData.Length; i++)
				{
					// A function character is written as Ê only when it is not among the last two
					// characters. Its following digits are then encoded like ordinary data.
					if (i < UserData.Length - 1)
					{
						switch (code128[i-1])
						{
							case '\u00ca':
							case '\u00d4':
							case '\u00d5':
							case '\u00d6':
							case '\u00d7':
								UserDataEncoded.Append('Ê'); //202
								continue;
						}
					}
					// Digits switch to set C when four are in a row, or stay in C while at least
					// two remain. Each pair is then written as one character.
					if ((UserData.Length > 3 && i < UserData.Length - 2 && char.IsNumber(code128[i-1])
					&& char.IsNumber(code128[i]) && char.IsNumber(code128[i+1])
					&& char.IsNumber(code128[i+2])) || i <= UserData.Length - 1
					&& char.IsNumber(code128[i-1]) && char.IsNumber(code128[i]) && msetOn == 'C') 
					{
						if (msetOn != 'C')
						{
							UserDataEncoded.Append('Ç');  //128C
							msetOn = 'C';
						}
						
						// A pair value below 95 is offset by ASCII_SPACE_CHARACTER. Values from 95
						// up are offset by 100, so "95" becomes 195 and "99" becomes 199. i += 1
						// skips the second digit of the pair.
						if (Convert.ToInt32(UserData.Substring(i-1, 2)) >=0 && Convert.ToInt32(UserData.Substring(i-1, 2))<95)
							UserDataEncoded.Append((char)(Convert.ToInt32(UserData.Substring(i-1, 2)) + ASCII_SPACE_CHARACTER));
						else if (Convert.ToInt32(UserData.Substring(i-1, 2))>94)
							UserDataEncoded.Append((char)(Convert.ToInt32(UserData.Substring(i-1, 2)) + 100));
						i += 1;
					}
					else
					{
						if (i <= UserData.Length)
						{
							// The branch handles control codes, and characters below 96 while
							// already in set A. A control code is written as its value plus 96,
							// for example 9 becomes 105. The continue statement skips the set B
							// branch.
							if (code128[i-1] < ASCII_SPACE_CHARACTER || (msetOn == 'A' && code128[i-1] < 96))
							{
								if (msetOn != 'A')
								{
									UserDataEncoded.Append('É');  //128A 
									msetOn = 'A';
								} 
								if (code128[i-1] < ASCII_SPACE_CHARACTER)
									UserDataEncoded.Append((char)(code128[i-1] + 96)); 
								else if (code128[i-1] > 31)
									UserDataEncoded.Append(code128[i-1]); 
								else if (code128[i-1] == ASCII_SPACE_CHARACTER)
									UserDataEncoded.Append('Â');  // ' ' + 64 = 'Â'
								continue;
							}
						}
						
						if (i <= UserData.Length)
						{
							if (code128[i-1] > 31 && code128[i-1] < 127)
							{
								if (msetOn != 'B')
								{
									UserDataEncoded.Append('È');  //128B 
									msetOn = 'B';
								} 
								// With applyTilde on, a "~" followed by three digits for 1 to 31
								// puts one control code into set B. It is written as É, the code
								// plus 96, then È, and the three digits are skipped. For example,
								// "~009" gives É, 'i', È. Other three-digit values leave the tilde
								// as an ordinary character.
								if (UserData.Length >= 4 && i <= UserData.Length - 3 && code128[i-1] == '~' && applyTilde && char.IsNumber(UserData, i) && char.IsNumber(UserData, i+1) && char.IsNumber(UserData, i+2))
								{
									// ~nnn encodes the ASCII control character nnn
									if (Convert.ToInt32(UserData.Substring(i, 3)) > 0 && Convert.ToInt32(UserData.Substring(i, 3)) < 32)
									{
										int controlCode = Convert.ToInt32(UserData.Substring(i, 3));
										UserDataEncoded.Append('É');
										UserDataEncoded.Append((char)(controlCode + 96));
										UserDataEncoded.Append('È');
										
										i += 3; // skip the three digits
									}
									else
									{
										UserDataEncoded.Append(code128[i-1]); 
									} 
								}
								else
								{
									UserDataEncoded.Append(code128[i-1]);  
								}
							}
						}
					}
				}

				// This second pass builds only the display text. It walks UserData with a 0-based
				// index.
				code128 = UserData.ToCharArray();
				for (int i = 0; i <= UserData.Length-1; i++)
				{
					// The condition catches the function characters Ê and Ô to ×. Convert.ToInt32
					// then throws unless the next two characters are digits.
					if (i < UserData.Length-1 && (code128[i] == '\u00ca' || (code128[i] > '\u00d3' && code128[i] < '\u00d8')) && UserData.Length > i + 2)
					{
						string nchar = "";
						int intnChar = 0;
						bool blncHRTextFunctionChar = false;
						nchar = UserData.Substring(i + 1, 2);
						// Convert.ToInt32 reads the two digits after the function character. That
						// value picks the display length when the character is Ê.
						intnChar = Convert.ToInt32(nchar);
						// Ô, Õ, Ö and × show the next 2, 3, 4 or 5 characters in parentheses. Ê
						// instead chooses 2, 3 or 4 characters by the two-digit value. For
						// example, "Ê0112345" shows " (01) " followed by 12345.
						if (code128[i] == '\u00d4')
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 2);
							UserHRText.Append(") ");
							i += 2;
							blncHRTextFunctionChar = true;
						}
						else if (i < UserData.Length - 2 && code128[i] == '\u00d5' && UserData.Length > i + 3)
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 3);
							UserHRText.Append(") ");
							i += 3;
							blncHRTextFunctionChar = true;
						}
						else if (i < UserData.Length - 3 && code128[i] == '\u00d6' && UserData.Length > i + 4)
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 4);
							UserHRText.Append(") ");
							i += 4;
							blncHRTextFunctionChar = true;
						}
						else if (i < UserData.Length - 4 && code128[i] == '\u00d7' && UserData.Length > i + 5)
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 5);
							UserHRText.Append(") ");
							i += 5;
							blncHRTextFunctionChar = true;
						}
						else if ((intnChar <= 30 && intnChar >= 0) || (intnChar <=99 && intnChar >= 90))
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 2);
							UserHRText.Append(") ");
							i += 2;
							blncHRTextFunctionChar = true;
						}
						else if (i < UserData.Length - 2 && ((intnChar <= 49 && intnChar >= 40) || (intnChar <=25 && intnChar >= 23)) && UserData.Length > i + 3)
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 3);
							UserHRText.Append(") ");
							i += 3;
							blncHRTextFunctionChar = true;
						}
						else if (i < UserData.Length - 3 && ((intnChar <= 81 && intnChar >= 80) || (intnChar <= 34 && intnChar >= 31)) && UserData.Length > i + 4)
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 4);
							UserHRText.Append(") ");
							i += 4;
							blncHRTextFunctionChar = true;
						}
						else if (i < UserData.Length - 3 && !blncHRTextFunctionChar && UserData.Length > i + 4)
						{
							UserHRText.Append(" (");
							UserHRText.Append(UserData, i + 1, 4);
							UserHRText.Append(") ");
							i += 4;
							blncHRTextFunctionChar = true;
						}
						// continue also covers the case where no branch matched. The function
						// character then adds nothing to the display text, and the digits after it
						// are read on later passes as ordinary characters.
						continue;
					}

					// A "~nnn" escape for 1 to 31 shows as a single space and skips its three
					// digits. Any other tilde is shown as-is.
					if (UserData.Length >= 4 && i <= UserData.Length - 4 && UserData.Substring(i, 1) == "~" && applyTilde && char.IsNumber(UserData, i+1) && char.IsNumber(UserData, i+2) && char.IsNumber(UserData, i+3))
					{
						if(Convert.ToInt32(UserData.Substring(i + 1, 3)) > 0 && Convert.ToInt32(UserData.Substring(i + 1, 3)) < 32)
						{
							UserHRText.Append(" ");
							i += 3;
						}
						else
						{
							UserHRText.Append(UserData, i, 1);
						}
					}
					else
					{
						// Control codes show as spaces. Characters from 128 upward are omitted.
						if (code128[i] < ASCII_SPACE_CHARACTER)
							UserHRText.Append(" ");
						else if (code128[i] > 31 && code128[i] < 128)
							UserHRText.Append(UserData, i, 1);
					}
				}
			}
			
			// The start character fixes the checksum's starting value: Ë gives 103, Ì gives 104
			// and Í gives 105. In the fixed-set modes, UserStartChar comes from the caller, and it
			// must begin with one of these three characters or intChecksum stays 0.
			code128 = UserStartChar.ToString().ToCharArray();
			/* get barcode start char */
			
			if (code128[0] == '\u00cb')
			{
				intChecksum = 103;
				mySet128 = set128A;
			}
			else if (code128[0] == '\u00cc')
			{
				intChecksum = 104;
				mySet128 = set128B;
			}
			else if (code128[0] == '\u00cd')
			{
				intChecksum = 105;
				mySet128 = set128C;
			}

			/* use set to encode other chars */
			code128 = UserStartChar.ToString().ToCharArray();
			if (Code128Sets != Code128CharacterSets.C)
			{
				// Auto always looks values up in set128B, whatever start character was
				// chosen.
				if (Code128Sets == Code128CharacterSets.Auto)
					mySet128 = set128B;
				
				// Each encoded character adds its table value times its 1-based position. For
				// example, start B (104) followed by characters with values 33 and 34 gives 104 +
				// 33 + 68 = 205.
				char[] encodedChars = UserDataEncoded.ToString().ToCharArray();
				for (int i = 0; i <= UserDataEncoded.Length-1; i++)
				{
					string strchar = UserDataEncoded.ToString().Substring(i, 1);
					int intNum = 0;
					if (char.IsLower(encodedChars[i]) && Code128Sets == Code128CharacterSets.A)
						intNum = findChar(mySet128, strchar.ToUpper());
					else
						intNum = findChar(mySet128, UserDataEncoded.ToString().Substring(i, 1));
					intChecksum += intNum*intPosition;
					intPosition += 1;
				} 
			}
			else
			{
				// In set C, every two characters form one symbol, looked up as a pair. The
				// position advances once per pair, and i += 1 skips the second character.
				for (int i = 0; i <= UserDataEncoded.Length-1; i++)
				{
					string strchar = UserDataEncoded.ToString().Substring(i, 2);
					int intNum = 0;
					intNum = findChar(mySet128, strchar);
					intNum *= intPosition;
					intChecksum += intNum;
					i += 1;
					intPosition += 1;
				}  
			}

			// The check value is the weighted sum modulo 103. In the example above, 205 % 103 =
			// 102. Outside set C it is looked up in set128B. In set C it is mapped with the same
			// offsets used for digit pairs.
			if (checkCharacter && UserDataEncoded.ToString() != "")
			{
				/* intChecksum % 103 result is checksum index value */
				int intCheckValue = 0;
				intCheckValue = intChecksum % 103;
				if (Code128Sets != Code128CharacterSets.C)
				{
					string strch128 = set128B[intCheckValue];
					UserCheckDigit.Append(strch128);
				}
				else
				{
					if (intCheckValue < 95 && intCheckValue >= 0)
						intCheckValue += ASCII_SPACE_CHARACTER;
					else if (intCheckValue > 94)
						intCheckValue += 100;
					char checkChar = (char)intCheckValue;
					UserCheckDigit.Append(checkChar.ToString());

				}
			}
			mySet128 = null;
	
		} 
		/// <summary>
		/// Keeps ASCII letters (upper-cased), digits, and the symbols - . $ / + % and space.
		/// Everything else is dropped. The display text is the filtered string, so it matches what
		/// is encoded.
		/// </summary>
		private void EncodeCode39(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
		{
			char[] code39 = this.UserData.ToCharArray();
			for (int i = 0; i <= this.UserData.Length-1; i++)
			{
				if (code39[i] < 127)
				{
					if (char.IsUpper(code39[i])) 
						UserDataEncoded.Append(this.UserData.Substring(i, 1)); 
					else if (char.IsLower(code39[i]))
						UserDataEncoded.Append(this.UserData.Substring(i, 1).ToUpper());
					else if (char.IsNumber(this.UserData, i))
						UserDataEncoded.Append(this.UserData.Substring(i, 1));
					else if (this.UserData.Substring(i, 1) == "-" || this.UserData.Substring(i, 1) == "." || 
						this.UserData.Substring(i, 1) == "$" || this.UserData.Substring(i, 1) == "/" || this.UserData.Substring(i, 1) == "+" || 
						this.UserData.Substring(i, 1) == "%" || this.UserData.Substring(i, 1) == " ")
						UserDataEncoded.Append(this.UserData.Substring(i, 1));
				}
			}
			UserHRText.Append(UserDataEncoded.ToString());
			if (checkCharacter)
			{
				int intNum = 0; 
				int intChecksum = 0;
				for (int i = 0; i <= UserDataEncoded.Length-1; i++)
				{
					intNum = findChar(set39, UserDataEncoded.ToString().Substring(i, 1));
					intChecksum += intNum;
				}
				// The check character is the sum of the characters' values modulo 43, used as the
				// row in set39.
				intChecksum %= 43;
				UserCheckDigit.Append(set39[intChecksum,0]);	
			}	
		}

		/// <summary>
		/// Each character up to 128 is replaced by its set39Ext sequence. Characters above 128 are
		/// skipped. The check character is computed over the expanded sequences, not over UserData.
		/// </summary>
		private void EncodeCode39EXT(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
		{
			char [] code39Ext = UserData.ToCharArray();
			for (int i=0; i<UserData.Length; i++)
			{
				/* Encode the string */
				int m = code39Ext[i];
				if (m <= 128)
				{
					UserDataEncoded.Append(set39Ext[m]);
					// Control characters are encoded but do not appear in the display text, except
					// carriage return and tab, which show as a space.
					if (code39Ext[i] < ASCII_SPACE_CHARACTER && code39Ext[i] >= 0)
					{		
						if (code39Ext[i] == '\r' || code39Ext[i] == '\t')
							UserHRText.Append(" ");
					}
					else
						UserHRText.Append(UserData, i, 1);
				}
			}
			if (checkCharacter)
			{
				int intNum = 0; 
				int intChecksum = 0;
				for (int i = 0; i <= UserDataEncoded.Length-1; i++)
				{
					intNum = findChar(set39, UserDataEncoded.ToString().Substring(i, 1));
					intChecksum += intNum;
				}
				intChecksum %= 43;
				UserCheckDigit.Append(set39[intChecksum,0]);	
			}		
		}

		/// <summary>
		/// Applies the same character filter as Code 39 and always upper-cases letters in the
		/// display text. When checkCharacter is set, two check characters, C and then K, are
		/// appended.
		/// </summary>
		private void EncodeCode93(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
		{
			char[] code93 = UserData.ToCharArray();
			for (int i = 0; i <= UserData.Length-1; i++)
			{
				if (char.IsUpper(code93[i]))
				{
					UserDataEncoded.Append(UserData.Substring(i, 1)); 
					UserHRText.Append(UserData.Substring(i, 1));
				}
				else if (char.IsLower(code93[i]))
				{
					UserHRText.Append(UserData.Substring(i, 1).ToUpper());
					UserDataEncoded.Append(UserData.Substring(i, 1).ToUpper());
				}
				else if (char.IsNumber(UserData, i))
				{
					UserHRText.Append(UserData.Substring(i, 1));
					UserDataEncoded.Append(UserData.Substring(i, 1));
				}
				else if (UserData.Substring(i, 1) == "-" || UserData.Substring(i, 1) == "." ||UserData.Substring(i, 1) == "$" || UserData.Substring(i, 1) == "/" ||
						 UserData.Substring(i, 1) == "+" ||	UserData.Substring(i, 1) == "%" || UserData.Substring(i, 1) == " ") 
				{
					UserHRText.Append(UserData.Substring(i, 1));
					UserDataEncoded.Append(UserData.Substring(i, 1));
				}
				else if (i <= UserData.Length-1 && UserData.Substring(i, 1) == "_")
				{
					if (UserData.Substring(i, 1) == "1" || UserData.Substring(i, 1) == "2" || UserData.Substring(i, 1) == "3" || UserData.Substring(i, 1) == "4")
					{
						UserHRText.Append(UserData.Substring(i, 2));
						UserDataEncoded.Append(UserData.Substring(i, 2));
						i += 1;
					}
				}
			}
			if (checkCharacter)
			{
				/* Calculate the C Checksum digit */
				int intMultiplier = 1;
				int intChecksum = 0;
				// C weights run from the right as 1 to 20 and then restart at 1. A 25-character
				// string gives weight 20 to the twentieth character from the right and weight 1 to
				// the twenty-first.
				for (int i = UserDataEncoded.Length-1; i >= 0; i--)
				{
					intChecksum += findChar(set93, UserDataEncoded.ToString().Substring(i, 1)) * intMultiplier;
					intMultiplier += 1;
					if (intMultiplier == 21)
						intMultiplier = 1;
				}
				intChecksum %= 47;
				UserCheckDigit.Append(set93[intChecksum,0]);
				string ch93cd = set93[intChecksum, 0];
				/* Calculate the K checksum */
				intMultiplier = 1;
				intChecksum = 0;
				// The K sum counts the C check character first at weight 1. The data then takes
				// weights from 2, and the weights cycle back to 1 after 15.
				intChecksum = (findChar(set93, ch93cd)) * intMultiplier;
				intMultiplier += 1;
				for (int i = UserDataEncoded.Length-1; i >= 0; i--)
				{
					string value = UserDataEncoded.ToString().Substring(i, 1);
					int iIndex = findChar(set93, value);
					intChecksum += iIndex * intMultiplier;
					intMultiplier += 1;
					if (intMultiplier == 16)
						intMultiplier = 1;
				}
				intChecksum %= 47;
				UserCheckDigit.Append(set93[intChecksum,0]);
			}
		}

		/// <summary>
		/// A space is encoded as a literal space. Other characters up to 128 become their set93Ext
		/// sequence, and characters above 128 are dropped. Both check sums run over the expanded
		/// sequences, walking UserData from the right.
		/// </summary>
		private void EncodeCode93EXT(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
		{
			char[] code93EXTS = this.UserData.ToCharArray();
			int i;
			int intNum;
			string strchar = "";
			for (i=0; i<this.UserData.Length; i++)
			{
				/* Encode the string */
				intNum = code93EXTS[i];
				if (intNum != ASCII_SPACE_CHARACTER && intNum <= 128)
				{
					strchar = set93Ext[intNum];
					UserDataEncoded.Append(strchar); 
					UserHRText.Append(this.UserData, i, 1);
				}
				else
				{
					if (intNum <= 128)
					{
						UserDataEncoded.Append(" "); 
						UserHRText.Append(" ");
					}
				}
			}
			if (checkCharacter)
			{
				int intMultiplier = 1;
				int intTotalC = 0;
				int intTotalK = 0;
				int intValue = 0;
				string strExtChars;
				code93EXTS = this.UserData.ToCharArray();
				for (i=this.UserData.Length-1; i>=0; i--)
				{
					intNum = code93EXTS[i];
					if (intNum <= 128)
					{
						strExtChars = set93Ext[intNum];
						// A three-character entry is a two-character shift plus one character. The
						// character takes weight m and the shift the next weight in the cycle.
						if (strExtChars.Length == 3)
						{
							intValue = findChar(set93, strExtChars.Substring(2,1));
							intTotalC += intValue * intMultiplier;
							intMultiplier += 1;
							if (intMultiplier == 21)
								intMultiplier = 1;
							intValue = findChar(set93, strExtChars.Substring(0,2));
							intTotalC += intValue * intMultiplier;
							intMultiplier += 1;
							if (intMultiplier == 21)
								intMultiplier = 1;
						}
						else
						{
							intValue = findChar(set93, strExtChars);
							intTotalC += intValue * intMultiplier;
							intMultiplier += 1;
							if (intMultiplier == 21)
								intMultiplier = 1;
						}
					}
				}
				intTotalC %= 47;
				UserCheckDigit.Append(set93[intTotalC,0]);
				/* if we need the K digit ... */
				intMultiplier = 1;
				// Starting K from intTotalC counts the C check value at weight 1. The data then
				// takes weights from 2, and the weights cycle back to 1 after 15.
				intTotalK = intTotalC;
				intMultiplier += 1;
				for (i=this.UserData.Length-1; i>=0; i--)
				{
					intNum = code93EXTS[i];
					if (intNum <= 128)
					{
						strExtChars = set93Ext[intNum];
						if (strExtChars.Length == 3)
						{
							intValue = findChar(set93, strExtChars.Substring(2,1));
							intTotalK += intValue * intMultiplier;
							intMultiplier += 1;
							if (intMultiplier == 16)
								intMultiplier = 1;
							intValue = findChar(set93, strExtChars.Substring(0,2));
							intTotalK += intValue * intMultiplier;
							intMultiplier += 1;
							if (intMultiplier == 16)
								intMultiplier = 1;
						}
						else
						{
							intTotalK += findChar(set93, strExtChars) * intMultiplier;
							intMultiplier += 1;
							if (intMultiplier == 16)
								intMultiplier = 1;
						}
					}
				}
				intTotalK %= 47;
				UserCheckDigit.Append(set93[intTotalK,0]);
			}
		}

		/// <summary>
		/// Accepts only digits. On any error it clears the supplement state, sets
		/// DataErrors.ErrorDescription and returns with nothing encoded. The first 12 digits are
		/// always encoded and shown, and the check digit is recomputed from them.
		/// </summary>
		private void EncodeEAN13(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
		{
			for (int i = 0; i <= UserData.Length-1; i++)
			{
				if (!(char.IsNumber(UserData, i))) 
				{
					blnUPCEANSupplement5 = false;
					blnUPCEANSupplement2 = false;
					UPCEANSupplement = "";
					DataErrors.ErrorDescription = "EAN-13 barcodes can contain only numeric characters";
					return;
				}
			}

			// Valid lengths are 12 and 13 (no supplement), 14 and 15 (2-digit supplement), and 17
			// and 18 (5-digit supplement).
			if (UserData.Length < 12 || UserData.Length > 18 || UserData.Length == 16)
			{
					blnUPCEANSupplement5 = false;
					blnUPCEANSupplement2 = false;
					UPCEANSupplement = "";
					DataErrors.ErrorDescription = "EAN-13 barcodes should contain between 12 and 18 digits";
					return;
			}
			else if (UserData.Length == 12)
			{
				UserDataEncoded.Append(this.UserData.Substring(0, 12)); 
				UserHRText.Append(this.UserData, 0, 12);	
				this.blnUPCEANSupplement5 = false;
				this.blnUPCEANSupplement2 = false;
				this.UPCEANSupplement = "";
				UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
			}
			else if (UserData.Length == 13)
			{
				UserDataEncoded.Append(this.UserData.Substring(0, 12)); 
				UserHRText.Append(this.UserData, 0, 12);	
				this.blnUPCEANSupplement5 = false;
				this.blnUPCEANSupplement2 = false;
				this.UPCEANSupplement = "";
				UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
			}
			else if (UserData.Length == 14)
			{
				UserDataEncoded.Append(this.UserData.Substring(0, 12)); 
				this.blnUPCEANSupplement2 = true;
				UserHRText.Append(this.UserData, 0, 12);
				this.UPCEANSupplement = UserData.Substring(12, 2);
				this.blnUPCEANSupplement5 = false;
				UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
			}
			else if (UserData.Length == 15)
			{
				UserDataEncoded.Append(UserData.Substring(0, 12)); 
				this.blnUPCEANSupplement2 = true;
				UserHRText.Append(this.UserData, 0, 12);
				// Length 15 is 13 digits plus a supplement, so index 12 (the supplied check digit)
				// is skipped and the supplement starts at 13.
				this.UPCEANSupplement = UserData.Substring(13, 2);
				this.blnUPCEANSupplement5 = false;
				UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
			}
			else if (UserData.Length == 16)
			{
				this.blnUPCEANSupplement5 = false;
				this.UPCEANSupplement = "";
				this.blnUPCEANSupplement2 = false;
				DataErrors.ErrorDescription = "EAN-13 data contains an invalid number of characters";
				return;
			}
			else if (UserData.Length == 17)
			{
				UserDataEncoded.Append(this.UserData.Substring(0, 12)); 
				this.blnUPCEANSupplement5 = true;
				this.blnUPCEANSupplement2 = false;
				UserHRText.Append(this.UserData, 0, 12);
				this.UPCEANSupplement = UserData.Substring(12,5);
				UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
			}
			else if (UserData.Length == 18)
			{
				UserDataEncoded.Append(this.UserData.Substring(0, 12)); 
				this.blnUPCEANSupplement5 = true;
				this.blnUPCEANSupplement2 = false;
				UserHRText.Append(this.UserData, 0, 12);
				// Length 18 is 13 digits plus a 5-digit supplement starting at index 13. Length 17
				// instead takes the supplement from index 12.
				this.UPCEANSupplement = UserData.Substring(13,5);
				UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
			}
		}
	}
}
