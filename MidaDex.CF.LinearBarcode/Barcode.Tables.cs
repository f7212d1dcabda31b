/*
 * Builds the lookup tables that turn barcode text into bar patterns and keeps only the tables for
 * one symbology in memory. SetTableValues reads the enuSymbology field and calls the matching
 * loader. The Code 128 loader fills the width table and three character-subset tables, all indexed
 * by the same symbol value 0 to 102. The Code 39 loaders fill a character-to-pattern table and,
 * for the extended form, a map from ASCII code to one or two Code 39 characters. Each loader shown
 * here nulls the table fields it does not fill. ClearTableValues nulls every table field, so a
 * field read before its loader has run is null.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MidaDex.CF.LinearBarcode
{
    public partial class Barcode : System.Windows.Forms.Control
    {
		#region Barcode Table Values
        /// <summary>
        /// Fills set128, set128A, set128B and set128C so that one symbol value indexes all four.
        /// Finding a character's index in a subset table gives the value, and that value read from
        /// set128 gives the bar and space widths to draw. It then nulls the tables of every other
        /// symbology.
        /// </summary>
        private void SetCode128_Tables()
        {
            //Code 128 Bar Width Totals, 103 possible values
            //0-63 space-underscore
            //64-95 NUL-US
            //96-102 FNC3-FNC1
            set128 = new string[103];
            // Six digits give alternating bar and space widths in modules, starting with a bar.
            // For value 0, "212222" is a 2-wide bar, 1-wide space, 2-wide bar, then 2-wide space,
            // bar and space, which is 11 modules in all.
            set128[0] = "212222";
            set128[1] = "222122";
            set128[2] = "222221";
            set128[3] = "121223";
            set128[4] = "121322";
            set128[5] = "131222";
            set128[6] = "122213";
            set128[7] = "122312";
            set128[8] = "132212";
            set128[9] = "221213";
            set128[10] = "221312";
            set128[11] = "231212";
            set128[12] = "112232";
            set128[13] = "122132";
            set128[14] = "122231";
            set128[15] = "113222";
            set128[16] = "123122";
            set128[17] = "123221";
            set128[18] = "223211";
            set128[19] = "221132";
            set128[20] = "221231";
            set128[21] = "213212";
            set128[22] = "223112";
            set128[23] = "312131";
            set128[24] = "311222";
            set128[25] = "321122";
            set128[26] = "321221";
            set128[27] = "312212";
            set128[28] = "322112";
            set128[29] = "322211";
            set128[30] = "212123";
            set128[31] = "212321";
            set128[32] = "232121";
            set128[33] = "111323";
            set128[34] = "131123";
            set128[35] = "131321";
            set128[36] = "112313";
            set128[37] = "132113";
            set128[38] = "132311";
            set128[39] = "211313";
            set128[40] = "231113";
            set128[41] = "231311";
            set128[42] = "112133";
            set128[43] = "112331";
            set128[44] = "132131";
            set128[45] = "113123";
            set128[46] = "113321";
            set128[47] = "133121";
            set128[48] = "313121";
            set128[49] = "211331";
            set128[50] = "231131";
            set128[51] = "213113";
            set128[52] = "213311";
            set128[53] = "213131";
            set128[54] = "311123";
            set128[55] = "311321";
            set128[56] = "331121";
            set128[57] = "312113";
            set128[58] = "312311";
            set128[59] = "332111";
            set128[60] = "314111";
            set128[61] = "221411";
            set128[62] = "431111";
            // From here on, set128A holds control characters and set128B holds lowercase letters
            // at the same value. A value's widths are the same whichever subset it came from.
            set128[63] = "111224";
            set128[64] = "111422";
            set128[65] = "121124";
            set128[66] = "121421";
            set128[67] = "141122";
            set128[68] = "141221";
            set128[69] = "112214";
            set128[70] = "112412";
            set128[71] = "122114";
            set128[72] = "122411";
            set128[73] = "142112";
            set128[74] = "142211";
            set128[75] = "241211";
            set128[76] = "221114";
            set128[77] = "413111";
            set128[78] = "241112";
            set128[79] = "134111";
            set128[80] = "111242";
            set128[81] = "121142";
            set128[82] = "121241";
            set128[83] = "114212";
            set128[84] = "124112";
            set128[85] = "124211";
            set128[86] = "411212";
            set128[87] = "421112";
            set128[88] = "421211";
            set128[89] = "212141";
            set128[90] = "214121";
            set128[91] = "412121";
            set128[92] = "111143";
            set128[93] = "111341";
            set128[94] = "131141";
            set128[95] = "114113";
            set128[96] = "114311";
            set128[97] = "411113";
            set128[98] = "411311";
            set128[99] = "113141";
            set128[100] = "114131";
            set128[101] = "311141";
            set128[102] = "411131";

            //Subset A
            set128A = new string[103]; //Code 128 character set
            // Indexes 0 to 63 hold the same printable characters in subsets A and B, from space to
            // underscore. A value in that range therefore encodes the same text in either subset.
            set128A[0] = " ";
            set128A[1] = "!";
            set128A[2] = "\"";
            set128A[3] = "#";
            set128A[4] = "$";
            set128A[5] = "%";
            set128A[6] = "&";
            set128A[7] = "'";
            set128A[8] = "(";
            set128A[9] = ")";
            set128A[10] = "*";
            set128A[11] = "+";
            set128A[12] = ",";
            set128A[13] = "-";
            set128A[14] = ".";
            set128A[15] = "/";
            set128A[16] = "0";
            set128A[17] = "1";
            set128A[18] = "2";
            set128A[19] = "3";
            set128A[20] = "4";
            set128A[21] = "5";
            set128A[22] = "6";
            set128A[23] = "7";
            set128A[24] = "8";
            set128A[25] = "9";
            set128A[26] = ":";
            set128A[27] = ";";
            set128A[28] = "<";
            set128A[29] = "=";
            set128A[30] = ">";
            set128A[31] = "?";
            set128A[32] = "@";
            set128A[33] = "A";
            set128A[34] = "B";
            set128A[35] = "C";
            set128A[36] = "D";
            set128A[37] = "E";
            set128A[38] = "F";
            set128A[39] = "G";
            set128A[40] = "H";
            set128A[41] = "I";
            set128A[42] = "J";
            set128A[43] = "K";
            set128A[44] = "L";
            set128A[45] = "M";
            set128A[46] = "N";
            set128A[47] = "O";
            set128A[48] = "P";
            set128A[49] = "Q";
            set128A[50] = "R";
            set128A[51] = "S";
            set128A[52] = "T";
            set128A[53] = "U";
            set128A[54] = "V";
            set128A[55] = "W";
            set128A[56] = "X";
            set128A[57] = "Y";
            set128A[58] = "Z";
            set128A[59] = "[";
            set128A[60] = "\\";
            set128A[61] = "]";
            set128A[62] = "^";
            set128A[63] = "_";
            // One reusable single-character buffer builds every non-printable entry. new
            // string(char[]) copies the array, so changing the buffer afterwards does not alter
            // strings already stored.
            char[] cUnicode128A = new char[1];
            // Indexes 64 to 95 hold control characters 0 to 31, so the char code is the index
            // minus 64. For example, index 74 holds char 10 and index 77 holds char 13.
            cUnicode128A[0] = (char)//NUL
                0;
            set128A[64] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//SOH
                1;
            set128A[65] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//STX
                2;
            set128A[66] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//ETX
                3;
            set128A[67] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//EOT
                4;
            set128A[68] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//ENQ
                5;
            set128A[69] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//ACK
                6;
            set128A[70] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//BEL
                7;
            set128A[71] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//BS
                8;
            set128A[72] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//HT
                9;
            set128A[73] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//LF
                10;
            set128A[74] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//VT
                11;
            set128A[75] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//FF
                12;
            set128A[76] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//CR
                13;
            set128A[77] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//SO
                14;
            set128A[78] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//SI
                15;
            set128A[79] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//DLE
                16;
            set128A[80] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//DC1
                17;
            set128A[81] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//DC2
                18;
            set128A[82] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//DC3
                19;
            set128A[83] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//DC4
                20;
            set128A[84] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//NAK
                21;
            set128A[85] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//SYN
                22;
            set128A[86] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//ETB
                23;
            set128A[87] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//CAN
                24;
            set128A[88] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//EM
                25;
            set128A[89] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//SUB
                26;
            set128A[90] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//ESC
                27;
            set128A[91] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//FS
                28;
            set128A[92] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//GS
                29;
            set128A[93] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//RS
                30;
            set128A[94] = new string(cUnicode128A);
            cUnicode128A[0] = (char)//US
                31;
            set128A[95] = new string(cUnicode128A);
            // Indexes 96 to 102 hold char codes 196 to 202, one code per index in ascending order.
            // This lets function and code-change symbols be looked up as single characters, like
            // ordinary text.
            cUnicode128A[0] = (char)/*FNC3*/ 196;
            set128A[96] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*FNC2*/ 197;
            set128A[97] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*SHIFT*/198;
            set128A[98] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*CODEC*/199;
            set128A[99] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*CODEB*/200;
            set128A[100] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*FNC4*/201;
            set128A[101] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*FNC1*/ 202;
            set128A[102] = new string(cUnicode128A);

            //Subset B
            set128B = new string[103];
            // Subset B repeats subset A for indexes 0 to 63 and then continues the printable
            // range. Backquote is at index 64 and tilde is at index 94.
            set128B[0] = " ";
            set128B[1] = "!";
            set128B[2] = "\"";
            set128B[3] = "#";
            set128B[4] = "$";
            set128B[5] = "%";
            set128B[6] = "&";
            set128B[7] = "'";
            set128B[8] = "(";
            set128B[9] = ")";
            set128B[10] = "*";
            set128B[11] = "+";
            set128B[12] = ",";
            set128B[13] = "-";
            set128B[14] = ".";
            set128B[15] = "/";
            set128B[16] = "0";
            set128B[17] = "1";
            set128B[18] = "2";
            set128B[19] = "3";
            set128B[20] = "4";
            set128B[21] = "5";
            set128B[22] = "6";
            set128B[23] = "7";
            set128B[24] = "8";
            set128B[25] = "9";
            set128B[26] = ":";
            set128B[27] = ";";
            set128B[28] = "<";
            set128B[29] = "=";
            set128B[30] = ">";
            set128B[31] = "?";
            set128B[32] = "@";
            set128B[33] = "A";
            set128B[34] = "B";
            set128B[35] = "C";
            set128B[36] = "D";
            set128B[37] = "E";
            set128B[38] = "F";
            set128B[39] = "G";
            set128B[40] = "H";
            set128B[41] = "I";
            set128B[42] = "J";
            set128B[43] = "K";
            set128B[44] = "L";
            set128B[45] = "M";
            set128B[46] = "N";
            set128B[47] = "O";
            set128B[48] = "P";
            set128B[49] = "Q";
            set128B[50] = "R";
            set128B[51] = "S";
            set128B[52] = "T";
            set128B[53] = "U";
            set128B[54] = "V";
            set128B[55] = "W";
            set128B[56] = "X";
            set128B[57] = "Y";
            set128B[58] = "Z";
            set128B[59] = "[";
            set128B[60] = "\\";
            set128B[61] = "]";
            set128B[62] = "^";
            set128B[63] = "_";
            set128B[64] = "`";
            set128B[65] = "a";
            set128B[66] = "b";
            set128B[67] = "c";
            set128B[68] = "d";
            set128B[69] = "e";
            set128B[70] = "f";
            set128B[71] = "g";
            set128B[72] = "h";
            set128B[73] = "i";
            set128B[74] = "j";
            set128B[75] = "k";
            set128B[76] = "l";
            set128B[77] = "m";
            set128B[78] = "n";
            set128B[79] = "o";
            set128B[80] = "p";
            set128B[81] = "q";
            set128B[82] = "r";
            set128B[83] = "s";
            set128B[84] = "t";
            set128B[85] = "u";
            set128B[86] = "v";
            set128B[87] = "w";
            set128B[88] = "x";
            set128B[89] = "y";
            set128B[90] = "z";
            set128B[91] = "{";
            set128B[92] = "|";
            set128B[93] = "}";
            set128B[94] = "~";
            // Index 95 of subset B holds char code 195, which sits just below the 196 to 202 run
            // used for indexes 96 to 102.
            cUnicode128A[0] = (char)//DEL
                195;
            set128B[95] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*FNC3*/ 196;
            set128B[96] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*FNC2*/ 197;
            set128B[97] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*SHIFT*/ 198;
            set128B[98] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*CODEC*/ 199;
            set128B[99] = new string(cUnicode128A);
            // Indexes 96 to 102 in set128B hold the same char codes, 196 to 202, as the same
            // indexes in set128A. A given code therefore yields the same value whichever of the
            // two tables is searched.
            cUnicode128A[0] = (char)/*FNC4*/200;
            set128B[100] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*CODEA*/201;
            set128B[101] = new string(cUnicode128A);
            cUnicode128A[0] = (char)/*FNC1*/ 202;
            set128B[102] = new string(cUnicode128A);

            //Subset C
            set128C = new string[103];
            // Subset C entries are two-digit strings equal to their index, from "00" to "99". A
            // digit pair maps straight to its value, for example "42" to 42, so one symbol carries
            // two digits.
            set128C[0] = "00";
            set128C[1] = "01";
            set128C[2] = "02";
            set128C[3] = "03";
            set128C[4] = "04";
            set128C[5] = "05";
            set128C[6] = "06";
            set128C[7] = "07";
            set128C[8] = "08";
            set128C[9] = "09";
            set128C[10] = "10";
            set128C[11] = "11";
            set128C[12] = "12";
            set128C[13] = "13";
            set128C[14] = "14";
            set128C[15] = "15";
            set128C[16] = "16";
            set128C[17] = "17";
            set128C[18] = "18";
            set128C[19] = "19";
            set128C[20] = "20";
            set128C[21] = "21";
            set128C[22] = "22";
            set128C[23] = "23";
            set128C[24] = "24";
            set128C[25] = "25";
            set128C[26] = "26";
            set128C[27] = "27";
            set128C[28] = "28";
            set128C[29] = "29";
            set128C[30] = "30";
            set128C[31] = "31";
            set128C[32] = "32";
            set128C[33] = "33";
            set128C[34] = "34";
            set128C[35] = "35";
            set128C[36] = "36";
            set128C[37] = "37";
            set128C[38] = "38";
            set128C[39] = "39";
            set128C[40] = "40";
            set128C[41] = "41";
            set128C[42] = "42";
            set128C[43] = "43";
            set128C[44] = "44";
            set128C[45] = "45";
            set128C[46] = "46";
            set128C[47] = "47";
            set128C[48] = "48";
            set128C[49] = "49";
            set128C[50] = "50";
            set128C[51] = "51";
            set128C[52] = "52";
            set128C[53] = "53";
            set128C[54] = "54";
            set128C[55] = "55";
            set128C[56] = "56";
            set128C[57] = "57";
            set128C[58] = "58";
            set128C[59] = "59";
            set128C[60] = "60";
            set128C[61] = "61";
            set128C[62] = "62";
            set128C[63] = "63";
            set128C[64] = "64";
            set128C[65] = "65";
            set128C[66] = "66";
            set128C[67] = "67";
            set128C[68] = "68";
            set128C[69] = "69";
            set128C[70] = "70";
            set128C[71] = "71";
            set128C[72] = "72";
            set128C[73] = "73";
            set128C[74] = "74";
            set128C[75] = "75";
            set128C[76] = "76";
            set128C[77] = "77";
            set128C[78] = "78";
            set128C[79] = "79";
            set128C[80] = "80";
            set128C[81] = "81";
            set128C[82] = "82";
            set128C[83] = "83";
            set128C[84] = "84";
            set128C[85] = "85";
            set128C[86] = "86";
            set128C[87] = "87";
            set128C[88] = "88";
            set128C[89] = "89";
            set128C[90] = "90";
            set128C[91] = "91";
            set128C[92] = "92";
            set128C[93] = "93";
            set128C[94] = "94";
            set128C[95] = "95";
            set128C[96] = "96";
            set128C[97] = "97";
            set128C[98] = "98";
            set128C[99] = "99";
            // Subset C matches text two characters at a time, so its indexes 100 to 102 are pairs
            // of one repeated code. Indexes 100, 101 and 102 use codes 200, 201 and 202, the same
            // codes that indexes 100 to 102 hold in subsets A and B.
            char[] cUnicode128C = new char[2];
            cUnicode128C[0] = (char)/*CODEB*/ 200;
            cUnicode128C[1] = (char)/*CODEB*/ 200;
            set128C[100] = new string(cUnicode128C);
            cUnicode128C[0] = (char)/*CODEA*/201;
            cUnicode128C[1] = (char)/*CODEA*/201;
            set128C[101] = new string(cUnicode128C);
            cUnicode128C[0] = (char)/*FNC1*/202;
            cUnicode128C[1] = (char)/*FNC1*/202;
            set128C[102] = new string(cUnicode128C);

            // Nulling the other symbologies' tables leaves only the Code 128 tables set after this
            // call.
            setPOSTNET = null;
            setPLANET = null;
            setTELEPEN = null;
            setCompressedTELEPEN = null;
            set39 = null;
            set25 = null;
            setMSI = null;
            set11 = null;
            setCODABAR = null;
            setUPCALeft = null;
            setUPCARight = null;
            setUPCEOdd = null;
            setUPCEEven = null;
            set39Ext = null;
            set93 = null;
            set93Ext = null;
            UPCESystem0 = null;
            UPCESystem1 = null;
            setEANLeftA = null;
            setEANLeftB = null;
            setEANRight = null;
            setEANCode = null;
            fiveSuplement = null;
        }

        /// <summary>
        /// Fills set39 with 44 rows, each pairing a character with its pattern, and nulls every
        /// other table, including set39Ext and the four Code 128 tables.
        /// </summary>
        private void SetCode39_Tables()
        {
            //CODE 39 BAR WIDTHS
            set39 = new string[44, 2]{
			{"0", "nnnwwnwnn"},
			{"1", "wnnwnnnnw"},
			{"2", "nnwwnnnnw"},
			{"3", "wnwwnnnnn"},
			{"4", "nnnwwnnnw"},
			{"5", "wnnwwnnnn"},
			{"6", "nnwwwnnnn"},
			{"7", "nnnwnnwnw"},
			{"8", "wnnwnnwnn"},
			{"9", "nnwwnnwnn"},
			{"A", "wnnnnwnnw"},
			{"B", "nnwnnwnnw"},
			{"C", "wnwnnwnnn"},
			{"D", "nnnnwwnnw"},
			{"E", "wnnnwwnnn"},
			{"F", "nnwnwwnnn"},
			{"G", "nnnnnwwnw"},
			{"H", "wnnnnwwnn"},
			{"I", "nnwnnwwnn"},
			{"J", "nnnnwwwnn"},
			{"K", "wnnnnnnww"},
			{"L", "nnwnnnnww"},
			{"M", "wnwnnnnwn"},
			{"N", "nnnnwnnww"},
			{"O", "wnnnwnnwn"},
			{"P", "nnwnwnnwn"},
			{"Q", "nnnnnnwww"},
			{"R", "wnnnnnwwn"},
			{"S", "nnwnnnwwn"},
			{"T", "nnnnwnwwn"},
			{"U", "wwnnnnnnw"},
			{"V", "nwwnnnnnw"},
			{"W", "wwwnnnnnn"},
			{"X", "nwnnwnnnw"},
			{"Y", "wwnnwnnnn"},
			{"Z", "nwwnwnnnn"},
			{"-", "nwnnnnwnw"},
			{".", "wwnnnnwnn"},
			{" ", "nwwnnnwnn"},
			{"$", "nwnwnwnnn"},
			{"/", "nwnwnnnwn"},
			{"+", "nwnnnwnwn"},
			{"%", "nnnwnwnwn"},
			{"*", "nwnnwnwnn"}
		};


            // set39 is not in this list, so it stays loaded. set39Ext is nulled here, which is why
            // the extended loader has to fill it after this method returns.
            set25 = null;
            setMSI = null;
            set11 = null;
            setCODABAR = null;
            setUPCALeft = null;
            setUPCARight = null;
            setUPCEOdd = null;
            setUPCEEven = null;
            set39Ext = null;
            set93 = null;
            set93Ext = null;
            UPCESystem0 = null;
            UPCESystem1 = null;
            setEANLeftA = null;
            setEANLeftB = null;
            setEANRight = null;
            setEANCode = null;
            fiveSuplement = null;
            set128 = null;
            set128A = null;
            set128B = null;
            set128C = null;
            setPOSTNET = null;
            setPLANET = null;
            setTELEPEN = null;
            setCompressedTELEPEN = null;
        }

        /// <summary>
        /// Loads set39 and the full ASCII table set39Ext, indexed by ASCII code 0 to 127, each
        /// entry one or two Code 39 characters, and releases every other table.
        /// </summary>
        private void SetCode39EXT_Tables()
        {
            // This call must come first because SetCode39_Tables nulls set39Ext. Filling set39Ext
            // before it would leave the extended table null.
            SetCode39_Tables();
            // Ten entries per source row give each entry's index directly from its row and column.
            // For example, index 48, the character '0', maps to "0"; index 32, space, maps to " ";
            // and index 97, the letter 'a', maps to the pair "+A". Index 0 maps to "%U". Each
            // resulting character is then looked up in set39 for its bar pattern.
            set39Ext = new string[128] {
                "%U","$A","$B","$C","$D","$E","$F","$G","$H","$I",
                "$J","$K","$L","$M","$N","$O","$P","$Q","$R","$S",
                "$T","$U","$V","$W","$X","$Y","$Z","%A","%B","%C",
                "%D","%E"," ","/A","/B","/C","/D","/E","/F","/G",
                "/H","/I","/J","/K","/L","-",".","/O","0","1",
                "2","3","4","5","6","7","8","9","/Z","%F",
                "%G","%H","%I","%J","%V","A","B","C","D","E",
                "F","G","H","I","J","K","L","M","N","O",
                "P","Q","R","S","T","U","V","W","X","Y",
                "Z","%K","%L","%M","%N","%O","%W","+A","+B","+C",
                "+D","+E","+F","+G","+H","+I","+J","+K","+L","+M",
                "+N","+O","+P","+Q","+R","+S","+T","+U","+V","+W",
                "+X","+Y","+Z","%P","%Q","%R","%S","%T"};
        }
        #endregion

        #region Apply Table Values

        /// <summary>
        /// Loads the tables for the current enuSymbology value. A value with no matching case
        /// leaves the table fields as they were.
        /// </summary>
        private void SetTableValues()
        {
            switch (enuSymbology)
            {
                case Symbologies.Code128:
                    SetCode128_Tables();
                    break;
                case Symbologies.Code39:
                    SetCode39_Tables();
                    break;
                case Symbologies.Code39Ext:
                    SetCode39EXT_Tables();
                    break;
                case Symbologies.Code93:
                    SetCode93_Tables();
                    break;
                case Symbologies.Code93Ext:
                    SetCode93EXT_Tables();
                    break;
                // These three symbologies share one loader, so they read the same set25 table.
                case Symbologies.Interleaved25:
                case Symbologies.Ind25:
                case Symbologies.Mat25:
                    Set2of5_Tables();
                    break;
                case Symbologies.Code11:
                    SetCode11_Tables();
                    break;
                case Symbologies.Codabar:
                    SetCodaBar_Tables();
                    break;
                case Symbologies.MSI:
                    SetMSI_Tables();
                    break;
                case Symbologies.Postnet:
                    SetPostnet_Tables();
                    break;
                case Symbologies.Planet:
                    SetPlanet_Tables();
                    break;
                case Symbologies.Ean13:
                    SetEAN13_Tables();
                    break;
                case Symbologies.Ean8:
                    SetEAN8_Tables();
                    break;
                case Symbologies.UPCe:
                    SetUPCE_Tables();
                    break;
                case Symbologies.UPCa:
                    SetUPCA_Tables();
                    break;
                case Symbologies.Telepen:
                    SetTelepen_Tables();
                    break;
            }
        }
        /// <summary>
        /// Nulls every table field, including set39, which SetCode39_Tables leaves set. Afterwards
        /// no symbology has tables until SetTableValues, or one of the loaders, runs again.
        /// </summary>
        private void ClearTableValues()
        {
            //CLEAR TABLES
            set39 = null;
            set25 = null;
            setMSI = null;
            set11 = null;
            setCODABAR = null;
            setUPCALeft = null;
            setUPCARight = null;
            setUPCEOdd = null;
            setUPCEEven = null;
            set39Ext = null;
            set93 = null;
            set93Ext = null;
            UPCESystem0 = null;
            UPCESystem1 = null;
            setEANLeftA = null;
            setEANLeftB = null;
            setEANRight = null;
            setEANCode = null;
            fiveSuplement = null;
            set128 = null;
            set128A = null;
            set128B = null;
            set128C = null;
            setPOSTNET = null;
            setPLANET = null;
            setTELEPEN = null;
            setCompressedTELEPEN = null;
        }

        #endregion
    }
}
