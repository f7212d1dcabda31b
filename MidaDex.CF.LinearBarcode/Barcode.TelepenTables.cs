/*
 * Builds two 128-entry lookup tables for the Telepen symbology inside the partial Barcode control.
 * setTELEPEN holds one pattern string, made of the letters 'w' and 'n', per index.
 * setCompressedTELEPEN holds a short text value per index, and both arrays share the index range 0
 * to 127, so the same position lines up across them. SetTelepen_Tables fills both arrays and then
 * sets the table fields of every other symbology listed here to null, so afterwards only the
 * Telepen tables among those fields hold data.
 */
using System.Windows.Forms;

namespace MidaDex.CF.LinearBarcode
{
    public partial class Barcode : Control
    {
        //Set the Telepen Compress Barcode table
        private void SetTelepen_Tables()
        {
            // A new array is allocated on every call, so calling the method again replaces the
            // previous table instead of changing it in place. With 128 slots the valid indexes are
            // 0 to 127, and any index outside that range throws IndexOutOfRangeException when
            // read.
            setTELEPEN = new string[128];
            // Each literal is a run of the letters 'w' and 'n', but the lengths differ: index 18
            // ("wwwww") has five characters and index 127 has fifteen. Code that walks these
            // entries must take each string's own Length rather than assume a fixed width.
            setTELEPEN[0] = "wnwnwnw";
            setTELEPEN[1] = "nnwnwnwnn";
            setTELEPEN[2] = "wwwnwnn";
            setTELEPEN[3] = "nnnnwnwnw";
            setTELEPEN[4] = "wnnnwnwnn";
            setTELEPEN[5] = "nnwwwnw";
            setTELEPEN[6] = "nwnwwnw";
            setTELEPEN[7] = "nnnnnnwnwnn";
            setTELEPEN[8] = "wnwwwnn";
            setTELEPEN[9] = "nnwnnnwnw";
            setTELEPEN[10] = "wwnnwnw";
            setTELEPEN[11] = "nnnnwwwnn";
            setTELEPEN[12] = "wnnnnnwnw";
            setTELEPEN[13] = "nnnwnwwnn";
            setTELEPEN[14] = "nwnnnwwnn";
            setTELEPEN[15] = "nnnnnnnnwnw";
            setTELEPEN[16] = "wnwnnnwnn";
            setTELEPEN[17] = "nnwnwww";
            setTELEPEN[18] = "wwwww";
            setTELEPEN[19] = "nnnnwnnnwnn";
            setTELEPEN[20] = "wnnnwww";
            setTELEPEN[21] = "nnwwnnwnn";
            setTELEPEN[22] = "nwnwnnwnn";
            setTELEPEN[23] = "nnnnnnwww";
            setTELEPEN[24] = "wnnwnww";
            setTELEPEN[25] = "nnwnnnnnwnn";
            setTELEPEN[26] = "wwnnnnwnn";
            setTELEPEN[27] = "nnnnnwnww";
            setTELEPEN[28] = "wnnnnnnnwnn";
            setTELEPEN[29] = "nnnwnnnww";
            setTELEPEN[30] = "nwnnnnnww";
            setTELEPEN[31] = "nnnnnnnnnnwnn";
            setTELEPEN[32] = "wnwnwwn";
            setTELEPEN[33] = "nnwnwnnnw";
            setTELEPEN[34] = "wwwnnnw";
            setTELEPEN[35] = "nnnnwnwwn";
            setTELEPEN[36] = "wnnnwnnnw";
            setTELEPEN[37] = "nnwwwwn";
            setTELEPEN[38] = "nwnwwwn";
            setTELEPEN[39] = "nnnnnnwnnnw";
            setTELEPEN[40] = "wnwwnnw";
            setTELEPEN[41] = "nnwnnnwwn";
            setTELEPEN[42] = "wwnnwwn";
            setTELEPEN[43] = "nnnnwwnnw";
            setTELEPEN[44] = "wnnnnnwwn";
            setTELEPEN[45] = "nnnwnwnnw";
            setTELEPEN[46] = "nwnnnwnnw";
            setTELEPEN[47] = "nnnnnnnnwwn";
            setTELEPEN[48] = "wnwnnnnnw";
            setTELEPEN[49] = "nnwnnwnwn";
            setTELEPEN[50] = "wwnwnwn";
            setTELEPEN[51] = "nnnnwnnnnnw";
            setTELEPEN[52] = "wnnnnwnwn";
            setTELEPEN[53] = "nnwwnnnnw";
            setTELEPEN[54] = "nwnwnnnnw";
            setTELEPEN[55] = "nnnnnnnwnwn";
            setTELEPEN[56] = "wnnwnnnwn";
            setTELEPEN[57] = "nnwnnnnnnnw";
            setTELEPEN[58] = "wwnnnnnnw";
            setTELEPEN[59] = "nnnnnwnnnwn";
            setTELEPEN[60] = "wnnnnnnnnnw";
            setTELEPEN[61] = "nnnwnnnnnwn";
            setTELEPEN[62] = "nwnnnnnnnwn";
            setTELEPEN[63] = "nnnnnnnnnnnnw";
            setTELEPEN[64] = "wnwnwnnnn";
            setTELEPEN[65] = "nnwnwnww";
            setTELEPEN[66] = "wwwnww";
            setTELEPEN[67] = "nnnnwnwnnnn";
            setTELEPEN[68] = "wnnnwnww";
            setTELEPEN[69] = "nnwwwnnnn";
            setTELEPEN[70] = "nwnwwnnnn";
            setTELEPEN[71] = "nnnnnnwnww";
            setTELEPEN[72] = "wnwwww";
            setTELEPEN[73] = "nnwnnnwnnnn";
            setTELEPEN[74] = "wwnnwnnnn";
            setTELEPEN[75] = "nnnnwwww";
            setTELEPEN[76] = "wnnnnnwnnnn";
            setTELEPEN[77] = "nnnwnwww";
            setTELEPEN[78] = "nwnnnwww";
            setTELEPEN[79] = "nnnnnnnnwnnnn";
            setTELEPEN[80] = "wnwnnnww";
            setTELEPEN[81] = "nnwnwwnnn";
            setTELEPEN[82] = "wwwwnnn";
            setTELEPEN[83] = "nnnnwnnnww";
            setTELEPEN[84] = "wnnnwwnnn";
            setTELEPEN[85] = "nnwwnnww";
            setTELEPEN[86] = "nwnwnnww";
            setTELEPEN[87] = "nnnnnnwwnnn";
            setTELEPEN[88] = "wnnwnwnnn";
            setTELEPEN[89] = "nnwnnnnnww";
            setTELEPEN[90] = "wwnnnnww";
            setTELEPEN[91] = "nnnnnwnwnnn";
            setTELEPEN[92] = "wnnnnnnnww";
            setTELEPEN[93] = "nnnwnnnwnnn";
            setTELEPEN[94] = "nwnnnnnwnnn";
            // Index 95 is not a literal; it takes the value of the TELEPEN_START_1 constant, so
            // changing that constant also changes what this slot holds.
            setTELEPEN[95] = TELEPEN_START_1;
            // From index 96 the literal patterns resume and run up to index 121, with the next
            // slot again taken from a constant.
            setTELEPEN[96] = "wnwnnwnw";
            setTELEPEN[97] = "nnwnwnnnnnn";
            setTELEPEN[98] = "wwwnnnnnn";
            setTELEPEN[99] = "nnnnwnnwnw";
            setTELEPEN[100] = "wnnnwnnnnnn";
            setTELEPEN[101] = "nnwwnwnw";
            setTELEPEN[102] = "nwnwnwnw";
            setTELEPEN[103] = "nnnnnnwnnnnnn";
            setTELEPEN[104] = "wnwwnnnnn";
            setTELEPEN[105] = "nnwnnnnwnw";
            setTELEPEN[106] = "wwnnnwnw";
            setTELEPEN[107] = "nnnnwwnnnnn";
            setTELEPEN[108] = "wnnnnnnwnw";
            setTELEPEN[109] = "nnnwnwnnnnn";
            setTELEPEN[110] = "nwnnnwnnnnn";
            setTELEPEN[111] = "nnnnnnnnnwnw";
            setTELEPEN[112] = "wnwnnnnnnnn";
            setTELEPEN[113] = "nnwnnwnnnw";
            setTELEPEN[114] = "wwnwnnnw";
            setTELEPEN[115] = "nnnnwnnnnnnnn";
            setTELEPEN[116] = "wnnnnwnnnw";
            setTELEPEN[117] = "nnwwnnnnnnn";
            setTELEPEN[118] = "nwnwnnnnnnn";
            setTELEPEN[119] = "nnnnnnnwnnnw";
            setTELEPEN[120] = "wnnwnnnnnw";
            setTELEPEN[121] = "nnwnnnnnnnnnn";
            // Index 122 likewise comes from the TELEPEN_STOP_1 constant, so its contents follow
            // that constant rather than a value written here.
            setTELEPEN[122] = TELEPEN_STOP_1;
            // Indexes 123 to 127 after the stop constant are ordinary literals again, ending with
            // the longest pattern in the table.
            setTELEPEN[123] = "nnnnnwnnnnnw";
            setTELEPEN[124] = "wnnnnnnnnnnnn";
            setTELEPEN[125] = "nnnwnnnnnnnw";
            setTELEPEN[126] = "nwnnnnnnnnnw";
            // With this slot set, every index from 0 to 127 has an entry. Only indexes 95 and 122
            // could be null, and only if their constants are null.
            setTELEPEN[127] = "nnnnnnnnnnnnnnn";

            // The second table lines up with the first by index and maps each position to text in
            // three bands. Indexes 0 to 16 are single characters whose code equals the index.
            // Indexes 17 to 26 are a digit followed by 'X'. Indexes 27 to 126 are two-digit
            // strings, and 127 is a single character again.
            setCompressedTELEPEN = new string[128];
            // One scratch buffer is reused for every single-character entry. The string
            // constructor copies the array, so overwriting c[0] afterwards leaves the strings
            // already stored unchanged.
            char[] c = {'\0'};
            // Index 0 becomes a one-character string holding '\0', not an empty string, so its
            // Length is 1 like the other single-character entries.
            setCompressedTELEPEN[0] = new string(c);
            // The cast from int to char keeps the exact code, so each entry in this band holds the
            // character with the same number as its index; for example, index 9 ends up as the tab
            // character.
            c[0] = (char)1;
            setCompressedTELEPEN[1] = new string(c);
            c[0] = (char)2;
            setCompressedTELEPEN[2] = new string(c);
            c[0] = (char)3;
            setCompressedTELEPEN[3] = new string(c);
            c[0] = (char)4;
            setCompressedTELEPEN[4] = new string(c);
            c[0] = (char)5;
            setCompressedTELEPEN[5] = new string(c);
            c[0] = (char)6;
            setCompressedTELEPEN[6] = new string(c);
            c[0] = (char)7;
            setCompressedTELEPEN[7] = new string(c);
            c[0] = (char)8;
            setCompressedTELEPEN[8] = new string(c);
            c[0] = (char)9;
            setCompressedTELEPEN[9] = new string(c);
            c[0] = (char)10;
            setCompressedTELEPEN[10] = new string(c);
            c[0] = (char)11;
            setCompressedTELEPEN[11] = new string(c);
            c[0] = (char)12;
            setCompressedTELEPEN[12] = new string(c);
            c[0] = (char)13;
            setCompressedTELEPEN[13] = new string(c);
            c[0] = (char)14;
            setCompressedTELEPEN[14] = new string(c);
            c[0] = (char)15;
            setCompressedTELEPEN[15] = new string(c);
            c[0] = (char)16;
            // Index 16 is the last single-character entry of the first band; the next slot
            // switches to two-character strings.
            setCompressedTELEPEN[16] = new string(c);
            // In this band the entry is the digit (index − 17) followed by 'X'. For example, index
            // 20 gives 20 − 17 = 3, hence "3X", and index 26 gives "9X", which closes the band.
            setCompressedTELEPEN[17] = "0X";
            setCompressedTELEPEN[18] = "1X";
            setCompressedTELEPEN[19] = "2X";
            setCompressedTELEPEN[20] = "3X";
            setCompressedTELEPEN[21] = "4X";
            setCompressedTELEPEN[22] = "5X";
            setCompressedTELEPEN[23] = "6X";
            setCompressedTELEPEN[24] = "7X";
            setCompressedTELEPEN[25] = "8X";
            setCompressedTELEPEN[26] = "9X";
            // In the two-digit band the entry is (index − 27) written with a leading zero. Index
            // 27 gives "00", index 50 gives 50 − 27 = 23, so "23", and index 126 gives "99". The
            // band covers each pair from 00 to 99 exactly once.
            setCompressedTELEPEN[27] = "00";
            setCompressedTELEPEN[28] = "01";
            setCompressedTELEPEN[29] = "02";
            setCompressedTELEPEN[30] = "03";
            setCompressedTELEPEN[31] = "04";
            setCompressedTELEPEN[32] = "05";
            setCompressedTELEPEN[33] = "06";
            setCompressedTELEPEN[34] = "07";
            setCompressedTELEPEN[35] = "08";
            setCompressedTELEPEN[36] = "09";
            setCompressedTELEPEN[37] = "10";
            setCompressedTELEPEN[38] = "11";
            setCompressedTELEPEN[39] = "12";
            setCompressedTELEPEN[40] = "13";
            setCompressedTELEPEN[41] = "14";
            setCompressedTELEPEN[42] = "15";
            setCompressedTELEPEN[43] = "16";
            setCompressedTELEPEN[44] = "17";
            setCompressedTELEPEN[45] = "18";
            setCompressedTELEPEN[46] = "19";
            setCompressedTELEPEN[47] = "20";
            setCompressedTELEPEN[48] = "21";
            setCompressedTELEPEN[49] = "22";
            setCompressedTELEPEN[50] = "23";
            setCompressedTELEPEN[51] = "24";
            setCompressedTELEPEN[52] = "25";
            setCompressedTELEPEN[53] = "26";
            setCompressedTELEPEN[54] = "27";
            setCompressedTELEPEN[55] = "28";
            setCompressedTELEPEN[56] = "29";
            setCompressedTELEPEN[57] = "30";
            setCompressedTELEPEN[58] = "31";
            setCompressedTELEPEN[59] = "32";
            setCompressedTELEPEN[60] = "33";
            setCompressedTELEPEN[61] = "34";
            setCompressedTELEPEN[62] = "35";
            setCompressedTELEPEN[63] = "36";
            setCompressedTELEPEN[64] = "37";
            setCompressedTELEPEN[65] = "38";
            setCompressedTELEPEN[66] = "39";
            setCompressedTELEPEN[67] = "40";
            setCompressedTELEPEN[68] = "41";
            setCompressedTELEPEN[69] = "42";
            setCompressedTELEPEN[70] = "43";
            setCompressedTELEPEN[71] = "44";
            setCompressedTELEPEN[72] = "45";
            setCompressedTELEPEN[73] = "46";
            setCompressedTELEPEN[74] = "47";
            setCompressedTELEPEN[75] = "48";
            setCompressedTELEPEN[76] = "49";
            setCompressedTELEPEN[77] = "50";
            setCompressedTELEPEN[78] = "51";
            setCompressedTELEPEN[79] = "52";
            setCompressedTELEPEN[80] = "53";
            setCompressedTELEPEN[81] = "54";
            setCompressedTELEPEN[82] = "55";
            setCompressedTELEPEN[83] = "56";
            setCompressedTELEPEN[84] = "57";
            setCompressedTELEPEN[85] = "58";
            setCompressedTELEPEN[86] = "59";
            setCompressedTELEPEN[87] = "60";
            setCompressedTELEPEN[88] = "61";
            setCompressedTELEPEN[89] = "62";
            setCompressedTELEPEN[90] = "63";
            setCompressedTELEPEN[91] = "64";
            setCompressedTELEPEN[92] = "65";
            setCompressedTELEPEN[93] = "66";
            setCompressedTELEPEN[94] = "67";
            // Index 95 here holds the plain text "68", even though the same index in setTELEPEN
            // comes from a constant; the two tables only share positions, not special cases.
            setCompressedTELEPEN[95] = "68";
            setCompressedTELEPEN[96] = "69";
            setCompressedTELEPEN[97] = "70";
            setCompressedTELEPEN[98] = "71";
            setCompressedTELEPEN[99] = "72";
            setCompressedTELEPEN[100] = "73";
            setCompressedTELEPEN[101] = "74";
            setCompressedTELEPEN[102] = "75";
            setCompressedTELEPEN[103] = "76";
            setCompressedTELEPEN[104] = "77";
            setCompressedTELEPEN[105] = "78";
            setCompressedTELEPEN[106] = "79";
            setCompressedTELEPEN[107] = "80";
            setCompressedTELEPEN[108] = "81";
            setCompressedTELEPEN[109] = "82";
            setCompressedTELEPEN[110] = "83";
            setCompressedTELEPEN[111] = "84";
            setCompressedTELEPEN[112] = "85";
            setCompressedTELEPEN[113] = "86";
            setCompressedTELEPEN[114] = "87";
            setCompressedTELEPEN[115] = "88";
            setCompressedTELEPEN[116] = "89";
            setCompressedTELEPEN[117] = "90";
            setCompressedTELEPEN[118] = "91";
            setCompressedTELEPEN[119] = "92";
            setCompressedTELEPEN[120] = "93";
            setCompressedTELEPEN[121] = "94";
            setCompressedTELEPEN[122] = "95";
            setCompressedTELEPEN[123] = "96";
            setCompressedTELEPEN[124] = "97";
            setCompressedTELEPEN[125] = "98";
            setCompressedTELEPEN[126] = "99";
            // Index 127 breaks the two-digit run and returns to the single-character rule of
            // indexes 0 to 16, holding the character with code 0x7F (127).
            c[0] = (char)0x7F;
            setCompressedTELEPEN[127] = new string(c);

            // Once both Telepen arrays are built, the pattern tables of the other symbologies are
            // set to null, dropping this control's references to them. Reading any of these fields
            // after this call yields null, so they cannot be used until something assigns them
            // again.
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
            // This is the last field cleared. The method returns nothing, and its only lasting
            // effects are the two new Telepen arrays and the nulled fields above.
            setPLANET = null;
        }//SetTelepen_Tables
    }
}
