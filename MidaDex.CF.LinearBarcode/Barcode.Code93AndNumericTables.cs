/*
 * Builds the lookup tables that map each character of one barcode symbology to its bar pattern,
 * with one method per symbology. Each method fills its own table or tables and sets every other
 * table field named here to null, so after a call only one symbology's tables are loaded and
 * reading any other table gives null. The matching method must run before patterns are looked up,
 * and calling another one drops the previous tables. Patterns are module widths for Code 93,
 * 'n'/'w' narrow and wide elements for 2 of 5, Code 11, Codabar and MSI, and 0/1 digits for
 * POSTNET and PLANET.
 */
using System.Windows.Forms;

namespace MidaDex.CF.LinearBarcode
{
        public partial class Barcode : Control
        {
            /// <summary>
            /// Loads both tables that full-ASCII Code 93 needs and clears all the others.
            /// SetCode93_Tables reuses this method and then discards set93Ext.
            /// </summary>
            private void SetCode93EXT_Tables()
            {
                // Each pattern gives six widths in modules, alternating bar, space, bar, space,
                // bar, space, and always sums to 9: "131112" for "0" is 1+3+1+1+1+2 = 9. Row order
                // is the Code 93 value order 0 to 46 that the standard's check characters use, so
                // inserting or reordering rows shifts every value after it. The shift keys "_1" to
                // "_4" are two characters long so they never match a single data character.
                this.set93 = new string[47, 2] {{"0", "131112"},
                {"1", "111213"},
                {"2", "111312"},
                {"3", "111411"},
                {"4", "121113"},
                {"5", "121212"},
                {"6", "121311"},
                {"7", "111114"},
                {"8", "131211"},
                {"9", "141111"},
                {"A", "211113"},
                {"B", "211212"},
                {"C", "211311"},
                {"D", "221112"},
                {"E", "221211"},
                {"F", "231111"},
                {"G", "112113"},
                {"H", "112212"},
                {"I", "112311"},
                {"J", "122112"},
                {"K", "132111"},
                {"L", "111123"},
                {"M", "111222"},
                {"N", "111321"},
                {"O", "121122"},
                {"P", "131121"},
                {"Q", "212112"},
                {"R", "212211"},
                {"S", "211122"},
                {"T", "211221"},
                {"U", "221121"},
                {"V", "222111"},
                {"W", "112122"},
                {"X", "112221"},
                {"Y", "122121"},
                {"Z", "123111"},
                {"-", "121131"},
                {".", "311112"},
                {" ", "311211"},
                {"$", "321111"},
                {"/", "112131"},
                {"+", "113121"},
                {"%", "211131"},
                {"_1", "121221"},
                {"_2", "312111"},
                {"_3", "311121"},
                {"_4", "122211"}};


                // Indexed by ASCII code, so only codes 0 to 127 have an entry, and entry n gives
                // the set93 characters that encode character n. Digits, upper-case letters, space,
                // '-' and '.' map to themselves. Every other entry is a two-character shift key
                // from set93 followed by one set93 letter. For example, 'a' (97) is "_4A", NUL (0)
                // is "_2U" and '$' (36) is "_3D" rather than the plain "$" row of set93. A reader
                // of these entries must split "_4A" into "_4" and "A" before looking them up,
                // because set93 has no three-character keys.
                this.set93Ext = new string[128] {
	                "_2U","_1A","_1B","_1C","_1D","_1E","_1F","_1G","_1H","_1I",
	                "_1J","_1K","_1L","_1M","_1N","_1O","_1P","_1Q","_1R","_1S",
	                "_1T","_1U","_1V","_1W","_1X","_1Y","_1Z","_2A","_2B","_2C",
	                "_2D","_2E"," ","_3A","_3B","_3C","_3D","_3E","_3F","_3G",
	                "_3H","_3I","_3J","_3K","_3L","-",".","_3O","0","1",
	                "2","3","4","5","6","7","8","9","_3Z","_2F",
	                "_2G","_2H","_2I","_2J","_2V","A","B","C","D","E",
	                "F","G","H","I","J","K","L","M","N","O",
	                "P","Q","R","S","T","U","V","W","X","Y",
	                "Z","_2K","_2L","_2M","_2N","_2O","_2W","_4A","_4B","_4C",
	                "_4D","_4E","_4F","_4G","_4H","_4I","_4J","_4K","_4L","_4M",
	                "_4N","_4O","_4P","_4Q","_4R","_4S","_4T","_4U","_4V","_4W",
	                "_4X","_4Y","_4Z","_2P","_2Q","_2R","_2S","_2T"};

                // Releases every other symbology's table so only Code 93 data stays referenced.
                // set93 and set93Ext are absent from this list because they were just filled.
                this.set39 = null;
                this.set25 = null;
                this.setMSI = null;
                this.set11 = null;
                this.setCODABAR = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPOSTNET = null;
                this.setPLANET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
            /// <summary>
            /// Loads set93 alone: the Code 93 tables without the extended set93Ext.
            /// </summary>
            private void SetCode93_Tables()
            {
                // The called method fills set93Ext and nulls everything else, so the next line
                // must come after it. In the reverse order, set93Ext would stay loaded.
                SetCode93EXT_Tables();
                this.set93Ext = null;
            }
            /// <summary>
            /// Each digit has five 'n' (narrow) or 'w' (wide) elements, and every pattern has
            /// exactly two 'w', as in "nnwwn" for 0. The row index equals the digit, so digit d is
            /// found at row d.
            /// </summary>
            private void Set2of5_Tables()
            {
                this.set25 = new string[10, 2] 
	            {
		            {"0",		"nnwwn"},	//0
		            {"1",		"wnnnw"},	//1
		            {"2",		"nwnnw"},	//2
		            {"3",		"wwnnn"},	//3
		            {"4",		"nnwnw"},	//4
		            {"5",		"wnwnn"},	//5
		            {"6",		"nwwnn"},	//6
		            {"7",		"nnnww"},	//7
		            {"8",		"wnnwn"},	//8
		            {"9",		"nwnwn"}	//9
	            };

                // Clears both Code 93 tables along with the rest, so a control switched from Code
                // 93 to 2 of 5 keeps no lookup from the earlier symbology.
                this.set39 = null;
                this.setMSI = null;
                this.set11 = null;
                this.setCODABAR = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.set93 = null;
                this.set93Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPOSTNET = null;
                this.setPLANET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
            /// <summary>
            /// Digits 0 to 9 sit at rows 0 to 9 and '-' at row 10, each with five 'n'/'w' elements.
            /// Rows 1 to 8 have the same patterns as the 2 of 5 table, but the two are separate
            /// arrays, so editing one leaves the other unchanged. Most patterns have two wide
            /// elements, but 0 ("nnnnw"), 9 ("wnnnn") and '-' ("nnwnn") have only one. Character
            /// widths therefore vary, and layout cannot assume a fixed width per character.
            /// </summary>
            private void SetCode11_Tables()
            {
                this.set11 = new string[11, 2] 
	            {
		            {"0",		"nnnnw"},	//0
		            {"1",		"wnnnw"},	//1
		            {"2",		"nwnnw"},	//2
		            {"3",		"wwnnn"},	//3
		            {"4",		"nnwnw"},	//4
		            {"5",		"wnwnn"},	//5
		            {"6",		"nwwnn"},	//6
		            {"7",		"nnnww"},	//7
		            {"8",		"wnnwn"},	//8
		            {"9",		"wnnnn"},	//9
		            {"-",		"nnwnn"} //-
	            };

                // Sets every table except set11 to null, including setPOSTNET and setPLANET.
                this.set39 = null;
                this.set25 = null;
                this.setMSI = null;
                this.setCODABAR = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.set93 = null;
                this.set93Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPOSTNET = null;
                this.setPLANET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
            /// <summary>
            /// Each character has seven elements, alternating bar and space and starting and ending
            /// with a bar. Digits, '-' and '$' have two wide elements, while ':', '/', '.', '+' and
            /// A to D have three, so ':' as "wnnnwnw" draws wider than '3' as "wwnnnnn". A to D are
            /// the Codabar start/stop characters and sit at rows 16 to 19.
            /// </summary>
            private void SetCodaBar_Tables()
            {
                this.setCODABAR = new string[20, 2] 
	            {
		            {"0",		"nnnnnww"}, //0
		            {"1",		"nnnnwwn"}, //1
		            {"2",		"nnnwnnw"}, //2
		            {"3",		"wwnnnnn"}, //3
		            {"4",		"nnwnnwn"}, //4
		            {"5",		"wnnnnwn"}, //5
		            {"6",		"nwnnnnw"}, //6
		            {"7",		"nwnnwnn"}, //7
		            {"8",		"nwwnnnn"}, //8
		            {"9",		"wnnwnnn"}, //9
		            {"-",		"nnnwwnn"}, //-
		            {"$",		"nnwwnnn"}, //$
		            {":",		"wnnnwnw"}, //:
		            {"/",		"wnwnnnw"}, //"/"
		            {".",		"wnwnwnn"}, //.
		            {"+",		"nnwnwnw"}, //+
		            {"A",		"nnwwnwn"}, //A
		            {"B",		"nwnwnnw"}, //B
		            {"C",		"nnnwnww"}, //C
		            {"D",		"nnnwwwn"} //D
	            };

                // Clears all tables but setCODABAR, so Code 11 and 2 of 5 patterns loaded earlier
                // are no longer reachable.
                this.set39 = null;
                this.set25 = null;
                this.setMSI = null;
                this.set11 = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.set93 = null;
                this.set93Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPOSTNET = null;
                this.setPLANET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
            /// <summary>
            /// Each digit has eight elements, read as four pairs where "nw" stands for bit 0 and
            /// "wn" for bit 1, giving the digit's 4-bit binary value. For 5, "nw wn nw wn" reads
            /// 0101 = 5, and for 8, "wn nw nw nw" reads 1000 = 8. A new row has to follow the same
            /// pairing, or it no longer matches its digit.
            /// </summary>
            private void SetMSI_Tables()
            {
                this.setMSI = new string[10, 2] 
	            {
		            {"0",		"nwnwnwnw"},	//0
		            {"1",		"nwnwnwwn"},	//1
		            {"2",		"nwnwwnnw"},	//2
		            {"3",		"nwnwwnwn"},	//3
		            {"4",		"nwwnnwnw"},	//4
		            {"5",		"nwwnnwwn"},	//5
		            {"6",		"nwwnwnnw"},	//6
		            {"7",		"nwwnwnwn"},	//7
		            {"8",		"wnnwnwnw"},	//8
		            {"9",		"wnnwnwwn"}	//9
	            };

                // Leaves only setMSI loaded; every other table field named in this method becomes
                // null.
                this.set39 = null;
                this.set25 = null;
                this.set11 = null;
                this.setCODABAR = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.set93 = null;
                this.set93Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPOSTNET = null;
                this.setPLANET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
            /// <summary>
            /// Each digit has five 0/1 symbols with exactly three 1s. Every row is the bitwise
            /// complement of the same digit's row in setPOSTNET: 2 is "11010" here and "00101"
            /// there. Changing one table without the other breaks that relation.
            /// </summary>
            private void SetPlanet_Tables()
            {
                this.setPLANET = new string[10, 2] 
	            {
		            {"0",		"00111"},	//0
		            {"1",		"11100"},	//1
		            {"2",		"11010"},	//2
		            {"3",		"11001"},	//3
		            {"4",		"10110"},	//4
		            {"5",		"10101"},	//5
		            {"6",		"10011"},	//6
		            {"7",		"01110"},	//7
		            {"8",		"01101"},	//8
		            {"9",		"01011"}	//9
	            };

                // setPOSTNET is cleared here too, so these methods never leave the PLANET and
                // POSTNET tables loaded together.
                this.set39 = null;
                this.set25 = null;
                this.setMSI = null;
                this.set11 = null;
                this.setCODABAR = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.set93 = null;
                this.set93Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPOSTNET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
            /// <summary>
            /// Each digit has five 0/1 symbols with exactly two 1s. Under the POSTNET weights 7, 4,
            /// 2, 1, 0, the positions of the 1s add up to the digit: 6 is "01100", giving 4 + 2 =
            /// 6, and 1 is "00011", giving 1 + 0 = 1. Zero is the exception: "11000" sums to 7 + 4
            /// = 11.
            /// </summary>
            private void SetPostnet_Tables()
            {
                this.setPOSTNET = new string[10, 2] 
	            {
		            {"0",		"11000"},	//0
		            {"1",		"00011"},	//1
		            {"2",		"00101"},	//2
		            {"3",		"00110"},	//3
		            {"4",		"01001"},	//4
		            {"5",		"01010"},	//5
		            {"6",		"01100"},	//6
		            {"7",		"10001"},	//7
		            {"8",		"10010"},	//8
		            {"9",		"10100"}	//9
	            };

                // Clears setPLANET along with the rest, which mirrors how the PLANET method clears
                // setPOSTNET.
                this.set39 = null;
                this.set25 = null;
                this.setMSI = null;
                this.set11 = null;
                this.setCODABAR = null;
                this.setUPCALeft = null;
                this.setUPCARight = null;
                this.setUPCEOdd = null;
                this.setUPCEEven = null;
                this.set39Ext = null;
                this.set93 = null;
                this.set93Ext = null;
                this.UPCESystem0 = null;
                this.UPCESystem1 = null;
                this.setEANLeftA = null;
                this.setEANLeftB = null;
                this.setEANRight = null;
                this.setEANCode = null;
                this.fiveSuplement = null;
                this.set128 = null;
                this.set128A = null;
                this.set128B = null;
                this.set128C = null;
                this.setPLANET = null;
                this.setTELEPEN = null;
                this.setCompressedTELEPEN = null;
            }
        }
}
