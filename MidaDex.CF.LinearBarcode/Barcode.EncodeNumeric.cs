using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace MidaDex.CF.LinearBarcode
{
    ///<summary>
    ///  This native control will render 1D barcodes.
    ///</summary>
    public partial class Barcode : Control
    {

        #region Symbology Encoding Methods

        /// <summary>
        ///  This private method handles the encoding of EAN data for EAN8.
        /// </summary>
        private void EncodeEAN8(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (!(char.IsNumber(UserData, DataIndex)))
                {
                    // Supplement state is cleared on every rejected input, so a supplement from an
                    // earlier value is never drawn.
                    blnUPCEANSupplement5 = false;
                    blnUPCEANSupplement2 = false;
                    UPCEANSupplement = "";
                    DataErrors.ErrorDescription = "EAN barcodes can contain only numeric characters";
                    return;
                }
            }
            // Accepted lengths are 7, 8, 9, 10, 12 and 13. With 8, 10 or 13 digits the eighth
            // digit, at index 7, is dropped and the check digit is always recalculated from
            // the first seven.
            if ((UserData.Length < 7) | (UserData.Length > 13) | (UserData.Length == 11))
            {
                UPCEANSupplement = "";
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                DataErrors.ErrorDescription = "EAN barcodes must contain between 8 and 14 characters";
                return;
            }
            else if (UserData.Length == 7)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData));
                UserHRText.Append(UserData);
                UserDataEncoded.Append(UserData);
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UPCEANSupplement = "";
            }
            else if (UserData.Length == 8)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 7)));
                UserHRText.Append(UserData, 0, 7);
                UserDataEncoded.Append(UserData.Substring(0, 7));
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UPCEANSupplement = "";
            }
            else if (UserData.Length == 9)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 7)));
                UserHRText.Append(UserData, 0, 7);
                UserDataEncoded.Append(UserData.Substring(0, 7));
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = true;
                // With 9 digits, the last two are the 2-digit supplement.
                UPCEANSupplement = UserData.Substring(7, 2);
            }
            else if (UserData.Length == 10)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 7)));
                UserHRText.Append(UserData, 0, 7);
                UserDataEncoded.Append(UserData.Substring(0, 7));
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = true;
                // With 10 digits, index 7 is skipped and the supplement is the final two
                // digits.
                UPCEANSupplement = UserData.Substring(8, 2);
            }
            else if (UserData.Length == 12)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 7)));
                UserHRText.Append(UserData, 0, 7);
                UserDataEncoded.Append(UserData.Substring(0, 7));
                blnUPCEANSupplement5 = true;
                blnUPCEANSupplement2 = false;
                // With 12 digits, the last five are the 5-digit supplement.
                UPCEANSupplement = UserData.Substring(7, 5);
            }
            else if (UserData.Length == 13)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 7)));
                UserHRText.Append(UserData, 0, 7);
                UserDataEncoded.Append(UserData.Substring(0, 7));
                blnUPCEANSupplement5 = true;
                blnUPCEANSupplement2 = false;
                // With 13 digits, index 7 is skipped and the supplement is the final five
                // digits.
                UPCEANSupplement = UserData.Substring(8, 5);
            }
        }

        /// <summary>
        ///  This private method handles the encoding of data for Interleaved 2 of 5
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeI2of5(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            // Non-digit characters are dropped silently, both from the encoded data and from the
            // human-readable text.
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (char.IsNumber(UserData, DataIndex))
                {
                    UserDataEncoded.Append(UserData.Substring(DataIndex, 1));
                    UserHRText.Append(UserData, DataIndex, 1);
                }
            }
            // The data digits plus the optional check digit must come to an even count. With a
            // check digit the data must be odd, so an even length gets a leading 0. Without one,
            // an odd length gets the 0. The same 0 goes into the human-readable text so both stay
            // aligned.
            if ((UserDataEncoded.Length % 2 == 0) & (checkCharacter)) // must be even length with but mandatory check digit so pad with 0
            {
                UserDataEncoded.Insert(0, "0");
                UserHRText.Insert(0, "0");
            }
            else if ((UserDataEncoded.Length % 2 != 0) & !(checkCharacter)) // must be even length without mandatory check digit so pad with 0
            {
                UserDataEncoded.Insert(0, "0");
                UserHRText.Insert(0, "0");
            }
            if (checkCharacter) //checkcharacter has been selected by the user.
            {
                int intDigit1 = 0;
                int intDigit2 = 0;
                int intCheckCharacter = 0;
                bool blnTwoDigits = true;
                //find the checkdigit counting from the last numeric of the data.
                for (int I = UserDataEncoded.Length - 1; I >= 0; I--)
                {
                    if (blnTwoDigits)
                        intDigit1 += System.Convert.ToInt32(UserDataEncoded.ToString().Substring(I, 1));
                    else
                        intDigit2 += System.Convert.ToInt32(UserDataEncoded.ToString().Substring(I, 1));
                    blnTwoDigits = !blnTwoDigits;
                }
                intCheckCharacter = (intDigit1 * 3) + intDigit2;
                intCheckCharacter = intCheckCharacter % 10;
                if (intCheckCharacter != 0)
                    intCheckCharacter = 10 - intCheckCharacter;
                UserCheckDigit.Append(intCheckCharacter.ToString());
            }
        }

        /// <summary>
        ///  This private method handles the encoding of data for Industrial 2 of 5
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeIndustrial2Of5(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (char.IsNumber(UserData, DataIndex))
                {
                    UserDataEncoded.Append(UserData.Substring(DataIndex, 1));
                    UserHRText.Append(UserData, DataIndex, 1);
                }
            }
            if (checkCharacter)
            {
                int intDigit1 = 0;
                int intDigit2 = 0;
                bool blnTwoDigits = true;
                int intCheckCharacter = 0;
                for (int I = UserDataEncoded.Length - 1; I >= 0; I--)
                {
                    if (blnTwoDigits)
                        intDigit1 += findChar(set25, UserDataEncoded.ToString().Substring(I, 1));
                    else
                        intDigit2 += findChar(set25, UserDataEncoded.ToString().Substring(I, 1));
                    //flip our check boolean
                    blnTwoDigits = !(blnTwoDigits);
                }
                intDigit1 = (intDigit1 * 3) + intDigit2;
                intCheckCharacter = intDigit1 % 10;
                if (intCheckCharacter != 0)
                    intCheckCharacter = 10 - intCheckCharacter;
                UserCheckDigit.Append(intCheckCharacter.ToString());
            }
        }

        /// <summary>
        /// This private method handles the encoding of data for MSI
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeMSI(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (char.IsNumber(UserData, DataIndex))
                {
                    UserDataEncoded.Append(UserData.Substring(DataIndex, 1));
                    UserHRText.Append(UserData, DataIndex, 1);
                }
            }
            if (UserDataEncoded.ToString() == "")
                return;
            if (checkCharacter)
            {
                //split the number into two sets of digits, counted from the right: the digits in odd positions
                //are set to `oddNumbers` and the digits in even positions are set to `evenNumbers`
                string oddNumbers = "", evenNumbers = "";
                double intSumOddNumbers = 0, intMultipliedOddSum = 0;
                bool blnOddEven = false;
                double evenNumberSum = 0;

                //this loop simply sets the odd and even positioned digits into variables, keeping their order
                for (int i = UserDataEncoded.Length - 1; i >= 0; i--)
                {
                    //if 'blnOddEven' is false then the current digit is in an odd position
                    if (blnOddEven == false)
                    {
                        //add the current odd digit to 'oddNumbers' from the 'UserDataEncoded' string starting from the right
                        oddNumbers = UserDataEncoded.ToString().Substring(i, 1) + oddNumbers;
                    }
                    else
                    {
                        //current digit is even so add to 'evenNumbers' starting from the right
                        evenNumbers = UserDataEncoded.ToString().Substring(i, 1) + evenNumbers;
                    }
                    //flip the boolean ready for the next number
                    blnOddEven = !(blnOddEven);
                }

                //read the odd digits as one number and multiply it by two
                intSumOddNumbers = System.Convert.ToDouble(oddNumbers);
                // The odd digits are treated as one number before doubling, so carries spread
                // across its digits. Example: "1234" has odd "24" and even "13". 24*2 = 48, and
                // 4+8 = 12. Adding 1+3 gives 16, 16 % 10 = 6, and the check digit is 4.
                intSumOddNumbers = intSumOddNumbers * 2;

                //set the 'oddNumbers' variable as this will be used soon
                oddNumbers = intSumOddNumbers.ToString("F0"); //the odd digits read as one number and multiplied by two

                //assing 0 to 'intSumOddNumbers' as we need to use it again for a different set of data
                intSumOddNumbers = 0;

                //foreach digit in the 'oddNumbers' string
                for (int i = 0; i <= oddNumbers.Length - 1; i++)
                    //add the converted digit to the 'intSumOddNumbers' variable
                    intSumOddNumbers = intSumOddNumbers + System.Convert.ToInt32(oddNumbers.Substring(i, 1));

                //foreach digit in the 'evenNumbers'
                for (int i = 0; i <= evenNumbers.Length - 1; i++)
                    //add the converted digit to the 'evenNumberSum' variable
                    evenNumberSum = evenNumberSum + System.Convert.ToInt32(evenNumbers.Substring(i, 1));

                // `intSumOddNumbers` + `evenNumberSum` then modular 10
                intMultipliedOddSum = intSumOddNumbers + evenNumberSum;
                intMultipliedOddSum = intMultipliedOddSum % 10;

                if (intMultipliedOddSum != 0)
                    intMultipliedOddSum = 10 - intMultipliedOddSum;
                UserCheckDigit.Append(intMultipliedOddSum.ToString());
            }
        }

        /// <summary>
        ///  This private method handles the encoding of data for Matrix 2 of 5
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeMatrix2of5(StringBuilder UserDataEncoded)
        {
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (char.IsNumber(UserData, DataIndex))
                {
                    UserDataEncoded.Append(UserData.Substring(DataIndex, 1));
                    UserHRText.Append(UserData, DataIndex, 1);
                }
            }
        }

        /// <summary>
        ///  This private method handles the encoding of data for Planet/Postnet
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodePlanetPostnet(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (char.IsNumber(UserData, DataIndex))
                {
                    UserHRText.Append(UserData.Substring(DataIndex, 1));
                    UserDataEncoded.Append(UserData.Substring(DataIndex, 1));
                }
            }
            // An empty digit string is excluded, so no check digit is written for it.
            if (checkCharacter & (UserDataEncoded.ToString() != ""))
            {
                int intCheckCharacter = 0;
                //calculate the checkcharacter for the user entry
                for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
                {
                    if (char.IsNumber(UserData, DataIndex))
                        intCheckCharacter += System.Convert.ToInt32(UserData.Substring(DataIndex, 1));
                }
                intCheckCharacter = intCheckCharacter % 10;
                if (intCheckCharacter != 0)
                    intCheckCharacter = 10 - intCheckCharacter;
                UserCheckDigit.Append(intCheckCharacter.ToString());
            }
        }

        /// <summary>
        /// This private method handles the encoding of data for TELEPEN
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeTelepen(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            char[] telepenDataArray = UserData.ToCharArray();
            // Telepen starts a new human-readable buffer instead of appending, so any text already
            // in UserHRText is dropped.
            UserHRText = new StringBuilder();
            int x;

            //Human Readable text only keeps the printable characters from space to tilde
            for (x = 0; x < UserData.Length; x++)
            {
                // Only printable ASCII from space to tilde is shown, while control characters
                // still go into the encoded data.
                if (telepenDataArray[x] >= ' ' && telepenDataArray[x] <= '~')
                    UserHRText.Append(telepenDataArray[x]);
            }
            telepenDataArray = null;

            // Numeric mode works through the data in pairs. Any character up to DLE is copied as
            // it is. A lone final character gets a DLE prefix. Other pairs become one compressed
            // character from setCompressedTELEPEN. dleCount counts the DLE prefixes written; once it
            // is non-zero, later pairs are copied uncompressed.
            if (telepenIsAllNumeric)
            {
                string telepenData = UserData;

                //convert into an array of characters
                char[] convertedTelepenData = telepenData.ToCharArray();

                int dleCount = 0;
                //for each character of the telepenData
                for (int i = 0; i <= telepenData.Length - 1; i++)
                {
                    //characters up to the DLE character are added as they are
                    if (convertedTelepenData[i] <= TELEPEN_DLE_CHAR)
                    {
                        UserDataEncoded.Append(convertedTelepenData[i].ToString());
                    }
                    else if (i == telepenData.Length - 1)
                    {
                        //set the Telepen DLE character to the data encoded
                        UserDataEncoded.Append((char)TELEPEN_DLE_CHAR);
                        //add the character
                        UserDataEncoded.Append(convertedTelepenData[i].ToString());
                    }
                    else if (i <= telepenData.Length - 2 && convertedTelepenData[i + 1] <= TELEPEN_DLE_CHAR)
                    {
                        //the next character is up to the DLE character
                        if (convertedTelepenData[i + 1] <= TELEPEN_DLE_CHAR)
                        {
                            // DLE is written before a pair whose second character is up to DLE. i
                            // is advanced past both characters so they are not handled again.
                            UserDataEncoded.Append((char)TELEPEN_DLE_CHAR);
                            UserDataEncoded.Append(convertedTelepenData[i].ToString());
                            UserDataEncoded.Append(convertedTelepenData[i + 1].ToString());
                            dleCount++;
                            i++;
                        }
                        else
                        {
                            //if no DLE character has been added yet
                            if (dleCount < 1)
                            {
                                //retrieve the compressed character for the pair of characters
                                int charValue = findChar(setCompressedTELEPEN, telepenData.Substring(i, 2));
                                UserDataEncoded.Append(((char)charValue).ToString());
                            }
                            else
                            {
                                UserDataEncoded.Append(convertedTelepenData[i]);
                                UserDataEncoded.Append(convertedTelepenData[i + 1]);
                            }
                            i++;
                        }
                    }
                    else
                    {
                        //if no DLE character has been added yet
                        if (dleCount < 1)
                        {
                            //retrieve the compressed character for the pair of characters
                            int charValue = findChar(setCompressedTELEPEN, telepenData.Substring(i, 2));
                            UserDataEncoded.Append(((char)charValue).ToString());
                        }
                        else
                        {
                            UserDataEncoded.Append(convertedTelepenData[i]);
                            UserDataEncoded.Append(convertedTelepenData[i + 1]);
                        }
                        // This skips the second character of the pair just written. It is safe
                        // because this branch is only reached when i is not the last index.
                        i++;
                    }
                }
                CalculateTelepenCheckDigit(UserCheckDigit, UserDataEncoded);
            }
            else
            {
                int numbersAtStart = 0;
                int numbersAtEnd = 0;

                //basically find the amount of numbers at the start and end of the UserData string
                //start at the beginning of the string
                for (x = 0; x <= UserData.Length - 1; x++)
                {
                    //count the number at the current position
                    if (char.IsNumber(UserData, x))
                        numbersAtStart++;
                    else
                        break;
                }

                //start at the end of the string
                for (x = UserData.Length - 1; x >= 0; x--)
                {
                    //count the number at the current position
                    if (char.IsNumber(UserData, x))
                        numbersAtEnd++;
                    else
                        break;
                }

                // Digit runs shorter than 4 at both ends are left uncompressed. When both ends
                // qualify, the leading run wins on a tie. An all-digit string counts as both runs
                // at full length, so it goes through the leading-run branch.
                if (numbersAtStart >= 4 || numbersAtEnd >= 4)
                {
                    //if the string contains at least as many numbers at the start of the string as at the end,
                    //use the compression method for those numbers within the Telepen set
                    if (numbersAtStart >= numbersAtEnd)
                    {
                        string numberSet = "";
                        // Only whole pairs can be compressed, so an odd leading run gives up its
                        // last digit to the uncompressed tail. Example: "12345AB" compresses "12"
                        // and "34", then writes DLE, then "5AB".
                        if (numbersAtStart % 2 != 0)
                            numbersAtStart = numbersAtStart - 1;

                        numberSet = UserData.Substring(0, numbersAtStart);

                        for (int i = 0; i < numbersAtStart; i++, i++)
                        {
                            int charValue = findChar(setCompressedTELEPEN, numberSet.Substring(i, 2));
                            UserDataEncoded.Append(((char)charValue).ToString());
                        }
                        UserDataEncoded.Append((char)TELEPEN_DLE_CHAR);
                        UserDataEncoded.Append(UserData.Substring(numbersAtStart));

                        CalculateTelepenCheckDigit(UserCheckDigit, UserDataEncoded);
                    }
                    else if (numbersAtEnd > numbersAtStart)
                    {
                        string numberSet = "";
                        int mid = 0;
                        // An odd trailing run leaves its first digit in the uncompressed head.
                        // Example: "AB12345" has a run of 5, so mid = 7 - 5 + 1 = 3. The result is
                        // "AB1", then DLE, then the pairs "23" and "45".
                        if (numbersAtEnd % 2 == 0)
                        {
                            mid = UserData.Length - numbersAtEnd;
                            numberSet = UserData.Substring(mid);
                        }
                        else
                        {
                            mid = UserData.Length - numbersAtEnd + 1;
                            numberSet = UserData.Substring(mid);
                            numbersAtEnd = numbersAtEnd - 1;
                        }

                        UserDataEncoded.Append(UserData.Substring(0, mid));
                        UserDataEncoded.Append((char)TELEPEN_DLE_CHAR);

                        for (int i = 0; i < numbersAtEnd; i++, i++)
                        {
                            int charValue = findChar(setCompressedTELEPEN, numberSet.Substring(i, 2));
                            UserDataEncoded.Append(((char)charValue).ToString());
                        }

                        CalculateTelepenCheckDigit(UserCheckDigit, UserDataEncoded);
                    }
                }
                else
                {
                    UserDataEncoded.Append(UserData);
                    CalculateTelepenCheckDigit(UserCheckDigit, UserDataEncoded);
                }
            }
        }

        /// <summary>
        ///  This private method handles the encoding of UPC data for UPCA.
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeUPCA(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            //verify that the data is numeric only
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (!(char.IsNumber(UserData, DataIndex)))
                {
                    blnUPCEANSupplement5 = false;
                    blnUPCEANSupplement2 = false;
                    UPCEANSupplement = "";
                    DataErrors.ErrorDescription = "UPCA barcodes can contain only numeric characters";
                    return;
                }
            }

            // Out-of-range and 15-digit input set an error but do not return. UserDataEncoded
            // stays empty, and the length test before the check-digit step keeps it from
            // running.
            if ((UserData.Length < 11) || (UserData.Length > 17))
            {
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UPCEANSupplement = "";
                DataErrors.ErrorDescription = "UPCA barcodes should contain between 11 and 17 digits";
            }
            else if (UserData.Length == 11)
            {
                UserDataEncoded.Append(UserData.Substring(0, 11));

                UserHRText.Append(UserData.Substring(0, 11));
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
            }
            else if (UserData.Length == 12)
            {
                // With 12 or 14 digits the twelfth digit, at index 11, is skipped and the
                // check digit is recalculated. With 14 digits the supplement is the last two.
                UserDataEncoded.Append(UserData.Substring(0, 11));

                UserHRText.Append(UserData, 0, 11);
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UPCEANSupplement = "";
            }
            else if (UserData.Length == 13)
            {
                UserDataEncoded.Append(UserData.Substring(0, 11));

                blnUPCEANSupplement2 = true; // 2 digit supplement
                UserHRText.Append(UserData, 0, 11);
                UPCEANSupplement = UserData.Substring(11, 2);
                blnUPCEANSupplement5 = false;

            }
            else if (UserData.Length == 14)
            {
                UserDataEncoded.Append(UserData.Substring(0, 11));

                blnUPCEANSupplement2 = true; // 2 digit supplement
                UserHRText.Append(UserData, 0, 11);
                UPCEANSupplement = UserData.Substring(12, 2);
                blnUPCEANSupplement5 = false;

            }
            else if (UserData.Length == 15)
            {
                blnUPCEANSupplement2 = false;
                blnUPCEANSupplement5 = false;
                UPCEANSupplement = "";
                DataErrors.ErrorDescription = "The UPCA data is incorrect";
            }
            else if (UserData.Length == 16)
            {
                UserDataEncoded.Append(UserData.Substring(0, 11));

                blnUPCEANSupplement2 = false;
                blnUPCEANSupplement5 = true;

                UserHRText.Append(UserData, 0, 11);
                // With 16 digits, indexes 11 to 15 are the 5-digit supplement. With 17, index
                // 11 is skipped and the last five are used.
                UPCEANSupplement = UserData.Substring(11, 5);
            }
            else if (UserData.Length == 17)
            {
                UserDataEncoded.Append(UserData.Substring(0, 11));

                blnUPCEANSupplement5 = true;
                blnUPCEANSupplement2 = false;
                UserHRText.Append(UserData, 0, 11);
                UPCEANSupplement = UserData.Substring(12, 5);
            }
            //calculate the check digit for the barcode
            if (UserDataEncoded.Length > 0)
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserDataEncoded.ToString()));
        }

        /// <summary>
        ///  This private method handles the encoding of UPC data for UPCE.
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeDataForBarcoding based upon user entry
        ///</remarks>
        private void EncodeUPCE(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            //verify that the data is numeric
            for (int DataIndex = 0; DataIndex <= UserData.Length - 1; DataIndex++)
            {
                if (!(char.IsNumber(UserData, DataIndex)))
                {
                    blnUPCEANSupplement5 = false;
                    blnUPCEANSupplement2 = false;
                    UPCEANSupplement = "";
                    DataErrors.ErrorDescription = "UPCE barcodes can contain only numeric characters";
                    return;
                }
            }

            if ((UserData.Length < 11) || (UserData.Length > 17))
            {
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UPCEANSupplement = "";
                DataErrors.ErrorDescription = "The data for UPCE barcodes must be between 11 and 17 numbers";
                return;
            }
            else if (UserData.Length == 11)
            {
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData));
            }
            else if (UserData.Length == 12)
            {
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = false;
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 11)));
            }
            else if (UserData.Length == 13)
            {
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 11)));
                blnUPCEANSupplement5 = false;
                blnUPCEANSupplement2 = true;
                UPCEANSupplement = UserData.Substring(11, 2);
            }
            else if (UserData.Length == 14)
            {
                blnUPCEANSupplement2 = true;
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 11)));
                UPCEANSupplement = UserData.Substring(12, 2);
                blnUPCEANSupplement5 = false;
            }
            else if (UserData.Length == 15)
            {
                blnUPCEANSupplement2 = false;
                blnUPCEANSupplement5 = false;
                UPCEANSupplement = "";
                DataErrors.ErrorDescription = "The UPCE data is incorrect";
                return;
            }
            else if (UserData.Length == 16)
            {
                blnUPCEANSupplement5 = true;
                UPCEANSupplement = UserData.Substring(11, 5);
                blnUPCEANSupplement2 = false;
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 11)));
            }
            else if (UserData.Length == 17)
            {
                blnUPCEANSupplement5 = true;
                blnUPCEANSupplement2 = false;
                UPCEANSupplement = UserData.Substring(12, 5);
                UserCheckDigit.Append(CalculateUPCEANCheckDigit(UserData.Substring(0, 11)));
            }
            // The compression below reads UserData as an 11-digit UPC-A number, so UPC-E still
            // needs at least 11 digits. Every short or 15-digit input has already returned by this
            // point. left holds digits 1 to 5 and right holds digits 6 to 10. The leading
            // number-system digit is only compared with UPCESystem, and any trailing check or
            // supplement digits are never read here.
            string left = "";
            string right = "";
            left = UserData.Substring(1, 5);
            right = UserData.Substring(6, 5);
            // Example: UserData "01200000345" gives left "12000" and right "00345". That builds
            // "0" + "12" + "345" + "0" = "0123450". The last digit records which of the three
            // middle digits of left was kept.
            if (((left.Substring(2, 3) == "000") || (left.Substring(2, 3) == "100") || (left.Substring(2, 3) == "200")) && (right.Substring(0, 2) == "00"))
            {
                UserDataEncoded.Append(strUPCESystem);
                UserDataEncoded.Append(left.Substring(0, 2));
                UserDataEncoded.Append(right.Substring(2, 3));
                UserDataEncoded.Append(left.Substring(2, 1));
            }
            else if (((left.Substring(2, 3) == "300") || (left.Substring(2, 3) == "400") || (left.Substring(2, 3) == "500") || (left.Substring(2, 3) == "600") || (left.Substring(2, 3) == "700") || (left.Substring(2, 3) == "800") || (left.Substring(2, 3) == "900")) && (right.Substring(0, 3) == "000"))
            {
                UserDataEncoded.Append(strUPCESystem);
                UserDataEncoded.Append(left.Substring(0, 3));
                UserDataEncoded.Append(right.Substring(3, 2));
                UserDataEncoded.Append("3");
            }
            else if (((left.Substring(3, 2) == "10") || (left.Substring(3, 2) == "20") || (left.Substring(3, 2) == "30") || (left.Substring(3, 2) == "40") || (left.Substring(3, 2) == "50") || (left.Substring(3, 2) == "60") || (left.Substring(3, 2) == "70") || (left.Substring(3, 2) == "80") || (left.Substring(3, 2) == "90")) && (right.Substring(0, 4) == "0000"))
            {
                UserDataEncoded.Append(strUPCESystem);
                UserDataEncoded.Append(left.Substring(0, 4));
                UserDataEncoded.Append(right.Substring(4, 1));
                UserDataEncoded.Append("4");
            }
            else if ((left.Substring(4, 1) != "0") && (right.Substring(0, 4) == "0000") && (right[4] >= '5'))
            {
                UserDataEncoded.Append(strUPCESystem);
                UserDataEncoded.Append(left);
                UserDataEncoded.Append(right.Substring(4, 1));
            }
            // A number that UPC-E cannot hold, or whose number system is not UPCESystem, is refused
            // rather than drawn as another number.
            if ((UserDataEncoded.Length == 0) || (UserData.Substring(0, 1) != strUPCESystem))
            {
                UserCheckDigit.Remove(0, UserCheckDigit.Length);
                UserDataEncoded.Remove(0, UserDataEncoded.Length);
                DataErrors.ErrorDescription = "The UPCE data is incorrect";
                return;
            }
            // UPC-E human-readable text is the compressed 7-digit form, not the 11 digits the user
            // entered.
            UserHRText.Append(UserDataEncoded.ToString());
        }

        /// <summary>
        ///  This private method handles finding the check digit for UPC type symbologies (both UPCA and UPCE)
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by the UPC and EAN encoders
        ///</remarks>
        private string CalculateUPCEANCheckDigit(string DataToCheck)
        {
            bool blnTwoDigits = true;
            int intDigit1 = 0;
            int intDigit2 = 0;
            int intCheckCharacter = 0;
            //find the checkdigit
            for (int I = DataToCheck.Length-1; I >= 0; I--)
            {
                if (blnTwoDigits)
                    intDigit1 += int.Parse("" + DataToCheck[I]);
                else
                    intDigit2 += int.Parse("" + DataToCheck[I]);
                //flip our check boolean
                blnTwoDigits = !(blnTwoDigits);
            }
            intDigit2 = (intDigit1 * 3) + intDigit2;
            intCheckCharacter = intDigit2 % 10;
            if (intCheckCharacter != 0)
                intCheckCharacter = 10 - intCheckCharacter;
            return intCheckCharacter.ToString();
        }

        /// <summary>
        /// This private method handles finding the check digit for TELEPEN type symbology
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by EncodeTelepen
        ///</remarks>
        private void CalculateTelepenCheckDigit(StringBuilder UserCheckDigit, StringBuilder UserDataEncoded)
        {
            // The check character is built from the encoded characters after compression and DLE
            // insertion, not from UserData.
            int intCheckDigit = 0;
            char[] convertedTelePenData = UserDataEncoded.ToString().ToCharArray();

            //calculate check digit
            for (int DataIndex = 0; DataIndex <= UserDataEncoded.Length - 1; DataIndex++)
                intCheckDigit += convertedTelePenData[DataIndex];

            // Example: encoded "AB" sums 65 + 66 = 131. 131 % 127 = 4, and 127 - 4 = 123, so the
            // check character is '{'. A total that is a multiple of 127, including 0, gives the
            // character with code 0.
            if (intCheckDigit != 0)
            {
                //find the modulo 127 value
                int Mod127 = intCheckDigit % 127;
                if (Mod127 != 0)
                    Mod127 = 127 - Mod127;
                UserCheckDigit.Append(Char.ConvertFromUtf32(Mod127));
            }
            else
                UserCheckDigit.Append(Char.ConvertFromUtf32(0));

        }

        #endregion

        #region Draw Methods

        /// <summary>
        ///  This private method handles the generation of captionAbove and captionBelow fonts for printing and display.
        /// </summary>
        /// <remarks>
        ///  Subroutine is called by PaintEntryPoint and CreateBitmap
        ///</remarks>
        private void SetCaptionFont(Graphics grfx, float fltResolution)
        {
            //this method assigns the default caption font assigned by the user after having converted the PointFont size
            //to match the output medium the font will be rendered too.
            float fltScale;
            float fltResizedFont;

            //this also sets the fontheight property
            fltScale = captionFont.Size / 72;
            //Resize Font for Printer if used and handle this error
            fltResizedFont = fltScale * fltResolution;

            // If the named font cannot be created, Arial at the same size is used instead, with
            // the requested style dropped. The font is still created when there are no captions.
            try
            {
                actualCaptionFont = new Font(captionFont.Name, fltResizedFont, captionFont.Style);

                //we don't need to let an exception occur if the font they want is trimmed from the system
                //we will simply assign a different font
            }
            catch //we don't need to let an exception occur as we will use a temporary font
            {
                actualCaptionFont = new Font("Arial", fltResizedFont);
            }

            // A single height is measured, from captionAbove if it has text and otherwise from
            // captionBelow. It is 0 only when both captions are empty, so no space is set aside.
            if (captionAbove != "" || captionBelow != "")
            {
                //must have size greater than 0 second designation needed here to support captions that are not empty
                if (captionAbove != "")
                    CaptionTextFontHeight = grfx.MeasureString(captionAbove, actualCaptionFont).Height;
                else
                    CaptionTextFontHeight = grfx.MeasureString(captionBelow, actualCaptionFont).Height;
            }
            else
                CaptionTextFontHeight = 0;

        }

        /// <summary>
        ///  This private method handles the generation of the human readable text font for printing and display.
        /// </summary>
        private void SetHRTextFont(Graphics grfx, float fltResolution)
        {
            //this method assigns the control font after having converted the PointFont
            //size to match the output medium the font will be rendered too.
            float fltScale;
            float fltResizedFont;

            //this also sets the fontheight property
            fltScale = Font.Size / 72;
            //Resize Font for Printer if used and handle this error
            fltResizedFont = fltScale * fltResolution;

            try
            {
                textFont = new Font(Font.Name, fltResizedFont, Font.Style);

                //we don't need to let an exception occur if the font they want is trimmed from the system
                //we will simply assign a different font
            }
            catch //we don't need to let an exception occur as we will use a temporary font
            {
                textFont = new Font("Arial", fltResizedFont);
            }

            // With no human-readable text the height is 0, so no space is set aside for it.
            if (UserHRText.ToString() != "")
                HRTextFontHeight = grfx.MeasureString(UserHRText.ToString(), textFont).Height;
            else
                HRTextFontHeight = 0;

        }

        #endregion
    }
}
