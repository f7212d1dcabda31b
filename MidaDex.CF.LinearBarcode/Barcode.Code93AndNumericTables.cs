using System.Windows.Forms;

namespace MidaDex.CF.LinearBarcode
{
        public partial class Barcode : Control
        {
            /// <summary>
            /// Loads both Code 93 tables, since extended characters expand through set93, and drops
            /// every other symbology's table.
            /// </summary>
            private void SetCode93EXT_Tables()
            {
                // Each pattern gives six widths in modules, alternating bar, space, bar, space,
                // bar, space, and always sums to 9: "131112" for "0" is 1+3+1+1+1+2 = 9. Row order
                // is the Code 93 value order 0 to 46 that the standard's check characters use, so
                // inserting or reordering rows shifts every value after it. The shift keys "_1" to
                // "_4" are two characters long so they never match a single data character. new
                // string(...ToCharArray()) makes a copy with the same value, so comparing with ==
                // or Equals gives the same result as the literal.
                this.set93 = new string[47, 2] {{new string("0".ToCharArray()), new string("131112".ToCharArray())},
                {new string("1".ToCharArray()), new string("111213".ToCharArray())},
                {new string("2".ToCharArray()), new string("111312".ToCharArray())},
                {new string("3".ToCharArray()), new string("111411".ToCharArray())},
                {new string("4".ToCharArray()), new string("121113".ToCharArray())},
                {new string("5".ToCharArray()), new string("121212".ToCharArray())},
                {new string("6".ToCharArray()), new string("121311".ToCharArray())},
                {new string("7".ToCharArray()), new string("111114".ToCharArray())},
                {new string("8".ToCharArray()), new string("131211".ToCharArray())},
                {new string("9".ToCharArray()), new string("141111".ToCharArray())},
                {new string("A".ToCharArray()), new string("211113".ToCharArray())},
                {new string("B".ToCharArray()), new string("211212".ToCharArray())},
                {new string("C".ToCharArray()), new string("211311".ToCharArray())},
                {new string("D".ToCharArray()), new string("221112".ToCharArray())},
                {new string("E".ToCharArray()), new string("221211".ToCharArray())},
                {new string("F".ToCharArray()), new string("231111".ToCharArray())},
                {new string("G".ToCharArray()), new string("112113".ToCharArray())},
                {new string("H".ToCharArray()), new string("112212".ToCharArray())},
                {new string("I".ToCharArray()), new string("112311".ToCharArray())},
                {new string("J".ToCharArray()), new string("122112".ToCharArray())},
                {new string("K".ToCharArray()), new string("132111".ToCharArray())},
                {new string("L".ToCharArray()), new string("111123".ToCharArray())},
                {new string("M".ToCharArray()), new string("111222".ToCharArray())},
                {new string("N".ToCharArray()), new string("111321".ToCharArray())},
                {new string("O".ToCharArray()), new string("121122".ToCharArray())},
                {new string("P".ToCharArray()), new string("131121".ToCharArray())},
                {new string("Q".ToCharArray()), new string("212112".ToCharArray())},
                {new string("R".ToCharArray()), new string("212211".ToCharArray())},
                {new string("S".ToCharArray()), new string("211122".ToCharArray())},
                {new string("T".ToCharArray()), new string("211221".ToCharArray())},
                {new string("U".ToCharArray()), new string("221121".ToCharArray())},
                {new string("V".ToCharArray()), new string("222111".ToCharArray())},
                {new string("W".ToCharArray()), new string("112122".ToCharArray())},
                {new string("X".ToCharArray()), new string("112221".ToCharArray())},
                {new string("Y".ToCharArray()), new string("122121".ToCharArray())},
                {new string("Z".ToCharArray()), new string("123111".ToCharArray())},
                {new string("-".ToCharArray()), new string("121131".ToCharArray())},
                {new string(".".ToCharArray()), new string("311112".ToCharArray())},
                {new string(" ".ToCharArray()), new string("311211".ToCharArray())},
                {new string("$".ToCharArray()), new string("321111".ToCharArray())},
                {new string("/".ToCharArray()), new string("112131".ToCharArray())},
                {new string("+".ToCharArray()), new string("113121".ToCharArray())},
                {new string("%".ToCharArray()), new string("211131".ToCharArray())},
                {new string("_1".ToCharArray()), new string("121221".ToCharArray())},
                {new string("_2".ToCharArray()), new string("312111".ToCharArray())},
                {new string("_3".ToCharArray()), new string("311121".ToCharArray())},
                {new string("_4".ToCharArray()), new string("122211".ToCharArray())}};


                // Indexed by ASCII code 0 to 127: set93Ext[65] is "A" and set93Ext[97] is "_4A". A
                // one-character entry names a set93 row directly. A three-character entry is a
                // two-character shift key followed by one set93 character, so it draws two symbols
                // and must be split after its second character to look both up. The characters $,
                // %, / and + (codes 36, 37, 47 and 43) map to shift pairs here, not to their own
                // set93 rows.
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

                // Releases every other table so only this symbology's arrays stay referenced. Each
                // setup method carries its own copy of this list. A new table field has to be
                // added to every copy, or it stays allocated after switching symbology.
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
                SetCode93EXT_Tables();
                this.set93Ext = null;
            }
            /// <summary>
            /// Loads the 2 of 5 digit table and releases all others.
            /// </summary>
            private void Set2of5_Tables()
            {
                // Five elements per digit, always exactly two of them wide. In Interleaved 2 of 5,
                // digits are drawn in pairs: the first digit's pattern forms the bars and the
                // second digit's pattern forms the spaces. This means the digit count has to be
                // even.
                this.set25 = new string[10, 2] 
	            {
		            {new string("0".ToCharArray()),		new string("nnwwn".ToCharArray())},	//0
		            {new string("1".ToCharArray()),		new string("wnnnw".ToCharArray())},	//1
		            {new string("2".ToCharArray()),		new string("nwnnw".ToCharArray())},	//2
		            {new string("3".ToCharArray()),		new string("wwnnn".ToCharArray())},	//3
		            {new string("4".ToCharArray()),		new string("nnwnw".ToCharArray())},	//4
		            {new string("5".ToCharArray()),		new string("wnwnn".ToCharArray())},	//5
		            {new string("6".ToCharArray()),		new string("nwwnn".ToCharArray())},	//6
		            {new string("7".ToCharArray()),		new string("nnnww".ToCharArray())},	//7
		            {new string("8".ToCharArray()),		new string("wnnwn".ToCharArray())},	//8
		            {new string("9".ToCharArray()),		new string("nwnwn".ToCharArray())}	//9
	            };

                // Same release list as the other setups, without set25.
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
            /// Loads the Code 11 table and releases all others.
            /// </summary>
            private void SetCode11_Tables()
            {
                // Digits 1 to 8 share their patterns with the 2 of 5 table, but 0, 9 and "-" have
                // only one wide element. Characters therefore differ in width, and this table
                // cannot simply be copied from set25. The row index is the character's value for
                // the standard check digits, with "-" as 10.
                this.set11 = new string[11, 2] 
	            {
		            {new string("0".ToCharArray()),		new string("nnnnw".ToCharArray())},	//0
		            {new string("1".ToCharArray()),		new string("wnnnw".ToCharArray())},	//1
		            {new string("2".ToCharArray()),		new string("nwnnw".ToCharArray())},	//2
		            {new string("3".ToCharArray()),		new string("wwnnn".ToCharArray())},	//3
		            {new string("4".ToCharArray()),		new string("nnwnw".ToCharArray())},	//4
		            {new string("5".ToCharArray()),		new string("wnwnn".ToCharArray())},	//5
		            {new string("6".ToCharArray()),		new string("nwwnn".ToCharArray())},	//6
		            {new string("7".ToCharArray()),		new string("nnnww".ToCharArray())},	//7
		            {new string("8".ToCharArray()),		new string("wnnwn".ToCharArray())},	//8
		            {new string("9".ToCharArray()),		new string("wnnnn".ToCharArray())},	//9
		            {new string("-".ToCharArray()),		new string("nnwnn".ToCharArray())} //-
	            };

                // Same release list as the other setups, without set11.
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
            /// Loads the Codabar table and releases all others.
            /// </summary>
            private void SetCodaBar_Tables()
            {
                // Seven elements per character, four bars and three spaces. 0 to 9, "-" and "$"
                // have two wide elements, while ":", "/", ".", "+" and A to D have three, so those
                // characters are wider. A to D are Codabar's start and stop characters.
                this.setCODABAR = new string[20, 2] 
	            {
		            {new string("0".ToCharArray()),		new string("nnnnnww".ToCharArray())}, //0
		            {new string("1".ToCharArray()),		new string("nnnnwwn".ToCharArray())}, //1
		            {new string("2".ToCharArray()),		new string("nnnwnnw".ToCharArray())}, //2
		            {new string("3".ToCharArray()),		new string("wwnnnnn".ToCharArray())}, //3
		            {new string("4".ToCharArray()),		new string("nnwnnwn".ToCharArray())}, //4
		            {new string("5".ToCharArray()),		new string("wnnnnwn".ToCharArray())}, //5
		            {new string("6".ToCharArray()),		new string("nwnnnnw".ToCharArray())}, //6
		            {new string("7".ToCharArray()),		new string("nwnnwnn".ToCharArray())}, //7
		            {new string("8".ToCharArray()),		new string("nwwnnnn".ToCharArray())}, //8
		            {new string("9".ToCharArray()),		new string("wnnwnnn".ToCharArray())}, //9
		            {new string("-".ToCharArray()),		new string("nnnwwnn".ToCharArray())}, //-
		            {new string("$".ToCharArray()),		new string("nnwwnnn".ToCharArray())}, //$
		            {new string(":".ToCharArray()),		new string("wnnnwnw".ToCharArray())}, //:
		            {new string("/".ToCharArray()),		new string("wnwnnnw".ToCharArray())}, //"/"
		            {new string(".".ToCharArray()),		new string("wnwnwnn".ToCharArray())}, //.
		            {new string("+".ToCharArray()),		new string("nnwnwnw".ToCharArray())}, //+
		            {new string("A".ToCharArray()),		new string("nnwwnwn".ToCharArray())}, //A
		            {new string("B".ToCharArray()),		new string("nwnwnnw".ToCharArray())}, //B
		            {new string("C".ToCharArray()),		new string("nnnwnww".ToCharArray())}, //C
		            {new string("D".ToCharArray()),		new string("nnnwwwn".ToCharArray())} //D
	            };

                // Same release list as the other setups, without setCODABAR.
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
            /// Loads the MSI digit table and releases all others.
            /// </summary>
            private void SetMSI_Tables()
            {
                // Each digit is four bits, most significant first, and each bit is a bar-space
                // pair where "nw" is 0 and "wn" is 1. So 5 = 0101 gives nw wn nw wn, and every
                // digit has the same width.
                this.setMSI = new string[10, 2] 
	            {
		            {new string("0".ToCharArray()),		new string("nwnwnwnw".ToCharArray())},	//0
		            {new string("1".ToCharArray()),		new string("nwnwnwwn".ToCharArray())},	//1
		            {new string("2".ToCharArray()),		new string("nwnwwnnw".ToCharArray())},	//2
		            {new string("3".ToCharArray()),		new string("nwnwwnwn".ToCharArray())},	//3
		            {new string("4".ToCharArray()),		new string("nwwnnwnw".ToCharArray())},	//4
		            {new string("5".ToCharArray()),		new string("nwwnnwwn".ToCharArray())},	//5
		            {new string("6".ToCharArray()),		new string("nwwnwnnw".ToCharArray())},	//6
		            {new string("7".ToCharArray()),		new string("nwwnwnwn".ToCharArray())},	//7
		            {new string("8".ToCharArray()),		new string("wnnwnwnw".ToCharArray())},	//8
		            {new string("9".ToCharArray()),		new string("wnnwnwwn".ToCharArray())}	//9
	            };

                // Same release list as the other setups, without setMSI.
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
            /// Loads the PLANET digit table and releases all others, including setPOSTNET.
            /// </summary>
            private void SetPlanet_Tables()
            {
                // Each row is the bit-for-bit inverse of the same digit's POSTNET row, so every
                // digit has three 1s: 0 is "00111" here against "11000" in POSTNET. A change to
                // one table has to be mirrored in the other.
                this.setPLANET = new string[10, 2] 
	            {
		            {new string("0".ToCharArray()),		new string("00111".ToCharArray())},	//0
		            {new string("1".ToCharArray()),		new string("11100".ToCharArray())},	//1
		            {new string("2".ToCharArray()),		new string("11010".ToCharArray())},	//2
		            {new string("3".ToCharArray()),		new string("11001".ToCharArray())},	//3
		            {new string("4".ToCharArray()),		new string("10110".ToCharArray())},	//4
		            {new string("5".ToCharArray()),		new string("10101".ToCharArray())},	//5
		            {new string("6".ToCharArray()),		new string("10011".ToCharArray())},	//6
		            {new string("7".ToCharArray()),		new string("01110".ToCharArray())},	//7
		            {new string("8".ToCharArray()),		new string("01101".ToCharArray())},	//8
		            {new string("9".ToCharArray()),		new string("01011".ToCharArray())}	//9
	            };

                // Same release list as the other setups, without setPLANET.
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
            /// Loads the POSTNET digit table and releases all others, including setPLANET.
            /// </summary>
            private void SetPostnet_Tables()
            {
                // Five bars per digit, where 1 is a tall bar and 0 a short one, with exactly two
                // tall bars in every row. The positions weigh 7, 4, 2, 1 and 0, and a digit is the
                // sum of its two tall positions: 8 is "10010" = 7+1, and 0 uses 7+4 = 11.
                this.setPOSTNET = new string[10, 2] 
	            {
		            {new string("0".ToCharArray()),		new string("11000".ToCharArray())},	//0
		            {new string("1".ToCharArray()),		new string("00011".ToCharArray())},	//1
		            {new string("2".ToCharArray()),		new string("00101".ToCharArray())},	//2
		            {new string("3".ToCharArray()),		new string("00110".ToCharArray())},	//3
		            {new string("4".ToCharArray()),		new string("01001".ToCharArray())},	//4
		            {new string("5".ToCharArray()),		new string("01010".ToCharArray())},	//5
		            {new string("6".ToCharArray()),		new string("01100".ToCharArray())},	//6
		            {new string("7".ToCharArray()),		new string("10001".ToCharArray())},	//7
		            {new string("8".ToCharArray()),		new string("10010".ToCharArray())},	//8
		            {new string("9".ToCharArray()),		new string("10100".ToCharArray())}	//9
	            };

                // Same release list as the other setups, without setPOSTNET.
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
