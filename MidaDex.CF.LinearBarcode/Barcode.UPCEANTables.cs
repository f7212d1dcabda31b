/*
 * Fills the lookup tables that the Barcode control needs for one UPC/EAN symbology and sets the
 * tables of every other symbology to null. Each of the four methods builds new arrays on every
 * call, so the tables left non-null afterwards are exactly those assigned by the most recent call.
 * Digit tables are 10×2 string arrays: column 0 holds the digit, and column 1 holds four element
 * widths that add up to 7 in every row. Pattern tables are one-dimensional arrays of ten letter
 * strings, indexed by digit, that say which digit table each following position draws from. All
 * four methods build setUPCEOdd, setUPCEEven and fiveSuplement.
 */
#region Using

using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

#endregion

namespace MidaDex.CF.LinearBarcode
{
	public partial class Barcode : System.Windows.Forms.Control
	{
		/// <summary>
		/// Builds the tables for EAN-13: the two UPC-E parity sets, the EAN A, B and right-hand
		/// sets, the first-digit pattern table and the five-digit supplement pattern. It then drops
		/// the tables of the other symbologies, including the UPC-A and UPC-E system tables, so
		/// readers of those fields get null until another setter runs.
		/// </summary>
		private void	SetEAN13_Tables()
		{
			// Row d holds digit d in column 0, so a digit value can serve directly as the row
			// index or be matched against column 0. Each entry is built with new string(char[]),
			// which gives a new instance equal to the literal, so lookups must compare by value,
			// not by reference. Example: digit 5 maps to "1231", and 1+2+3+1 = 7.
			setUPCEOdd = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//UPC-E Odd Parity
														{new string("1".ToCharArray()),new string("2221".ToCharArray())},
														{new string("2".ToCharArray()),new string("2122".ToCharArray())},
														{new string("3".ToCharArray()),new string("1411".ToCharArray())},
														{new string("4".ToCharArray()),new string("1132".ToCharArray())},
														{new string("5".ToCharArray()),new string("1231".ToCharArray())},
														{new string("6".ToCharArray()),new string("1114".ToCharArray())},
														{new string("7".ToCharArray()),new string("1312".ToCharArray())},
														{new string("8".ToCharArray()),new string("1213".ToCharArray())},
														{new string("9".ToCharArray()),new string("3112".ToCharArray())}};
			
			// Every width string here is the matching odd-parity string reversed, for example 3211
			// in the odd table and 1123 here for digit 0, or 1132 and 2311 for digit 4. Keep the
			// two tables in step when editing either one.
			setUPCEEven = new string[10,2]{{new string("0".ToCharArray()),new string("1123".ToCharArray())},//UPC-E Even Parity
						   {new string("1".ToCharArray()),new string("1222".ToCharArray())},
						   {new string("2".ToCharArray()),new string("2212".ToCharArray())},
						   {new string("3".ToCharArray()),new string("1141".ToCharArray())},
						   {new string("4".ToCharArray()),new string("2311".ToCharArray())},
						   {new string("5".ToCharArray()),new string("1321".ToCharArray())},
						   {new string("6".ToCharArray()),new string("4111".ToCharArray())},
						   {new string("7".ToCharArray()),new string("2131".ToCharArray())},
						   {new string("8".ToCharArray()),new string("3121".ToCharArray())},
						   {new string("9".ToCharArray()),new string("2113".ToCharArray())}};

			// Row for row, this table has the same width strings as setUPCEOdd, so a change to one
			// without the other makes the EAN and UPC-E encodings differ.
			setEANLeftA = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//EAN-8 Characters
							{new string("1".ToCharArray()),new string("2221".ToCharArray())},
							{new string("2".ToCharArray()),new string("2122".ToCharArray())},
							{new string("3".ToCharArray()),new string("1411".ToCharArray())},
							{new string("4".ToCharArray()),new string("1132".ToCharArray())},
							{new string("5".ToCharArray()),new string("1231".ToCharArray())},
							{new string("6".ToCharArray()),new string("1114".ToCharArray())},
							{new string("7".ToCharArray()),new string("1312".ToCharArray())},
							{new string("8".ToCharArray()),new string("1213".ToCharArray())},
							{new string("9".ToCharArray()),new string("3112".ToCharArray())}};

			// Row for row, this table has the same width strings as setUPCEEven, which is
			// setEANLeftA with each width string reversed.
			setEANLeftB = new string[10,2]{{new string("0".ToCharArray()),new string("1123".ToCharArray())},//EAN-8 Characters
							{new string("1".ToCharArray()),new string("1222".ToCharArray())},
							{new string("2".ToCharArray()),new string("2212".ToCharArray())},
							{new string("3".ToCharArray()),new string("1141".ToCharArray())},
							{new string("4".ToCharArray()),new string("2311".ToCharArray())},
							{new string("5".ToCharArray()),new string("1321".ToCharArray())},
							{new string("6".ToCharArray()),new string("4111".ToCharArray())},
							{new string("7".ToCharArray()),new string("2131".ToCharArray())},
							{new string("8".ToCharArray()),new string("3121".ToCharArray())},
							{new string("9".ToCharArray()),new string("2113".ToCharArray())}};

			// The right-hand table holds exactly the same width strings as setEANLeftA, so the
			// table alone does not tell right-hand digits apart from A-set digits.
			setEANRight = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//EAN-8 Characters
						   {new string("1".ToCharArray()),new string("2221".ToCharArray())},
						   {new string("2".ToCharArray()),new string("2122".ToCharArray())},
						   {new string("3".ToCharArray()),new string("1411".ToCharArray())},
						   {new string("4".ToCharArray()),new string("1132".ToCharArray())},
						   {new string("5".ToCharArray()),new string("1231".ToCharArray())},
						   {new string("6".ToCharArray()),new string("1114".ToCharArray())},
						   {new string("7".ToCharArray()),new string("1312".ToCharArray())},
						   {new string("8".ToCharArray()),new string("1213".ToCharArray())},
						   {new string("9".ToCharArray()),new string("3112".ToCharArray())}};

			// Indexed by the leading EAN-13 digit. Each letter names the left-hand set,
			// setEANLeftA or setEANLeftB, to use for one of the five positions after the left
			// half's first digit. Only five letters are stored because, in the EAN-13 standard,
			// that first position always uses set A. Example: leading digit 5 gives "BBAAB", so
			// the next five digits use B, B, A, A, B. Entry 0 is all A, and every other entry has
			// three B and two A.
			setEANCode = new string[10] {new string("AAAAA".ToCharArray()),
						  new string("ABABB".ToCharArray()),
						  new string("ABBAB".ToCharArray()),
						  new string("ABBBA".ToCharArray()),
						  new string("BAABB".ToCharArray()),
						  new string("BBAAB".ToCharArray()),
						  new string("BBBAA".ToCharArray()),
						  new string("BABAB".ToCharArray()),
						  new string("BABBA".ToCharArray()),
						  new string("BBABA".ToCharArray())};

			// Indexed by a digit from 0 to 9. Each letter picks the even (E) or odd (O) width
			// table for one of the five supplement digits. Every entry has exactly two E among
			// five letters. The ten entries are distinct, so each of the ten ways to place two E
			// occurs once.
			fiveSuplement = new string [10] {new string("EEOOO".ToCharArray()),
							  new string("EOEOO".ToCharArray()),
							  new string("EOOEO".ToCharArray()),
							  new string("EOOOE".ToCharArray()),
							  new string("OEEOO".ToCharArray()),
							  new string("OOEEO".ToCharArray()),
							  new string("OOOEE".ToCharArray()),
							  new string("OEOEO".ToCharArray()),
							  new string("OEOOE".ToCharArray()),
							  new string("OOEOE".ToCharArray())};

			// Clearing these references lets the garbage collector reclaim tables built for an
			// earlier symbology. Any table read after this point that is not assigned above is
			// null.
			set128=null;
			set128A=null;
			set128B=null;
			set128C=null;
			setPOSTNET=null;
			setPLANET=null;
			setTELEPEN=null;
			setCompressedTELEPEN=null;
			set39Ext=null;
			set39=null;
			set25=null;
			setMSI=null;
			set11=null;
			setCODABAR=null;
			setUPCALeft=null;
			setUPCARight=null;
			set93=null;
			set93Ext=null;
			UPCESystem0=null;
			UPCESystem1=null;
		}
		
		/// <summary>
		/// Assigns the same tables with the same contents as SetEAN13_Tables and sets the same
		/// twenty fields to null, only in a different order. After either call the field state is
		/// identical, so EAN-8 and EAN-13 can share any code that reads these tables.
		/// </summary>
		private void	SetEAN8_Tables()
		{

			// These are the same UPC-E odd widths as in the other setters. Each setter builds its
			// own copy, so an edit to this table has to be repeated in all four methods.
			setUPCEOdd = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//UPC-E Odd Parity
										  {new string("1".ToCharArray()),new string("2221".ToCharArray())},
										  {new string("2".ToCharArray()),new string("2122".ToCharArray())},
										  {new string("3".ToCharArray()),new string("1411".ToCharArray())},
										  {new string("4".ToCharArray()),new string("1132".ToCharArray())},
										  {new string("5".ToCharArray()),new string("1231".ToCharArray())},
										  {new string("6".ToCharArray()),new string("1114".ToCharArray())},
										  {new string("7".ToCharArray()),new string("1312".ToCharArray())},
										  {new string("8".ToCharArray()),new string("1213".ToCharArray())},
										  {new string("9".ToCharArray()),new string("3112".ToCharArray())}};
			
			setUPCEEven = new string[10,2]{{new string("0".ToCharArray()),new string("1123".ToCharArray())},//UPC-E Even Parity
						   {new string("1".ToCharArray()),new string("1222".ToCharArray())},
						   {new string("2".ToCharArray()),new string("2212".ToCharArray())},
						   {new string("3".ToCharArray()),new string("1141".ToCharArray())},
						   {new string("4".ToCharArray()),new string("2311".ToCharArray())},
						   {new string("5".ToCharArray()),new string("1321".ToCharArray())},
						   {new string("6".ToCharArray()),new string("4111".ToCharArray())},
						   {new string("7".ToCharArray()),new string("2131".ToCharArray())},
						   {new string("8".ToCharArray()),new string("3121".ToCharArray())},
						   {new string("9".ToCharArray()),new string("2113".ToCharArray())}};

			// This table again matches setUPCEOdd row for row. EAN-8 uses no leading-digit
			// pattern, but setEANCode is still built just below.
			setEANLeftA = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//EAN-8 Characters
							{new string("1".ToCharArray()),new string("2221".ToCharArray())},
							{new string("2".ToCharArray()),new string("2122".ToCharArray())},
							{new string("3".ToCharArray()),new string("1411".ToCharArray())},
							{new string("4".ToCharArray()),new string("1132".ToCharArray())},
							{new string("5".ToCharArray()),new string("1231".ToCharArray())},
							{new string("6".ToCharArray()),new string("1114".ToCharArray())},
							{new string("7".ToCharArray()),new string("1312".ToCharArray())},
							{new string("8".ToCharArray()),new string("1213".ToCharArray())},
							{new string("9".ToCharArray()),new string("3112".ToCharArray())}};

			setEANLeftB = new string[10,2]{{new string("0".ToCharArray()),new string("1123".ToCharArray())},//EAN-8 Characters
							{new string("1".ToCharArray()),new string("1222".ToCharArray())},
							{new string("2".ToCharArray()),new string("2212".ToCharArray())},
							{new string("3".ToCharArray()),new string("1141".ToCharArray())},
							{new string("4".ToCharArray()),new string("2311".ToCharArray())},
							{new string("5".ToCharArray()),new string("1321".ToCharArray())},
							{new string("6".ToCharArray()),new string("4111".ToCharArray())},
							{new string("7".ToCharArray()),new string("2131".ToCharArray())},
							{new string("8".ToCharArray()),new string("3121".ToCharArray())},
							{new string("9".ToCharArray()),new string("2113".ToCharArray())}};

			setEANRight = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//EAN-8 Characters
						   {new string("1".ToCharArray()),new string("2221".ToCharArray())},
						   {new string("2".ToCharArray()),new string("2122".ToCharArray())},
						   {new string("3".ToCharArray()),new string("1411".ToCharArray())},
						   {new string("4".ToCharArray()),new string("1132".ToCharArray())},
						   {new string("5".ToCharArray()),new string("1231".ToCharArray())},
						   {new string("6".ToCharArray()),new string("1114".ToCharArray())},
						   {new string("7".ToCharArray()),new string("1312".ToCharArray())},
						   {new string("8".ToCharArray()),new string("1213".ToCharArray())},
						   {new string("9".ToCharArray()),new string("3112".ToCharArray())}};

			setEANCode = new string[10] {new string("AAAAA".ToCharArray()),
										  new string("ABABB".ToCharArray()),
										  new string("ABBAB".ToCharArray()),
										  new string("ABBBA".ToCharArray()),
										  new string("BAABB".ToCharArray()),
										  new string("BBAAB".ToCharArray()),
										  new string("BBBAA".ToCharArray()),
										  new string("BABAB".ToCharArray()),
										  new string("BABBA".ToCharArray()),
										  new string("BBABA".ToCharArray())};

			// Same supplement pattern as in the EAN-13 setter. It is kept here so an add-on can be
			// encoded after an EAN-8 setup.
			fiveSuplement = new string [10] {new string("EEOOO".ToCharArray()),
											  new string("EOEOO".ToCharArray()),
											  new string("EOOEO".ToCharArray()),
											  new string("EOOOE".ToCharArray()),
											  new string("OEEOO".ToCharArray()),
											  new string("OOEEO".ToCharArray()),
											  new string("OOOEE".ToCharArray()),
											  new string("OEOEO".ToCharArray()),
											  new string("OEOOE".ToCharArray()),
											  new string("OOEOE".ToCharArray())};
			// The list of fields cleared here is the same set as in SetEAN13_Tables, in another
			// order. A table added to one list must be added to the other so both setters leave
			// the same state.
			set128=null;
			set128A=null;
			set128B=null;
			set128C=null;
			setPOSTNET=null;
			setPLANET=null;
			setTELEPEN=null;
			setCompressedTELEPEN=null;
			set39Ext=null;
			set93=null;
			set93Ext=null;
			UPCESystem0=null;
			UPCESystem1=null;
			set39=null;
			set25=null;
			setMSI=null;
			set11=null;
			setCODABAR=null;
			setUPCALeft=null;
			setUPCARight=null;
		}

		/// <summary>
		/// Builds the tables for UPC-E: the two parity width tables, the number-system patterns 0
		/// and 1, and the supplement pattern. The EAN digit and pattern tables and the UPC-A tables
		/// are set to null, so code reached after this call must not read setEANLeftA, setEANCode
		/// or setUPCALeft.
		/// </summary>
		private void	SetUPCE_Tables()
		{
			// Identical to the odd-parity table in the EAN setters. Digit d is row d, and every
			// width string adds up to 7.
			setUPCEOdd = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//UPC-E Odd Parity
														{new string("1".ToCharArray()),new string("2221".ToCharArray())},
														{new string("2".ToCharArray()),new string("2122".ToCharArray())},
														{new string("3".ToCharArray()),new string("1411".ToCharArray())},
														{new string("4".ToCharArray()),new string("1132".ToCharArray())},
														{new string("5".ToCharArray()),new string("1231".ToCharArray())},
														{new string("6".ToCharArray()),new string("1114".ToCharArray())},
														{new string("7".ToCharArray()),new string("1312".ToCharArray())},
														{new string("8".ToCharArray()),new string("1213".ToCharArray())},
														{new string("9".ToCharArray()),new string("3112".ToCharArray())}};
			
			setUPCEEven = new string[10,2]{{new string("0".ToCharArray()),new string("1123".ToCharArray())},//UPC-E Even Parity
						   {new string("1".ToCharArray()),new string("1222".ToCharArray())},
						   {new string("2".ToCharArray()),new string("2212".ToCharArray())},
						   {new string("3".ToCharArray()),new string("1141".ToCharArray())},
						   {new string("4".ToCharArray()),new string("2311".ToCharArray())},
						   {new string("5".ToCharArray()),new string("1321".ToCharArray())},
						   {new string("6".ToCharArray()),new string("4111".ToCharArray())},
						   {new string("7".ToCharArray()),new string("2131".ToCharArray())},
						   {new string("8".ToCharArray()),new string("3121".ToCharArray())},
						   {new string("9".ToCharArray()),new string("2113".ToCharArray())}};

			// Indexed by a digit from 0 to 9. The six letters choose the even (E) or odd (O) width
			// table for each of six positions. Every entry starts with E and has three E and three
			// O. Dropping the leading E gives exactly the fiveSuplement entry with the same index,
			// for example "EEOEOO" becomes "EOEOO" for index 1.
			UPCESystem0 = new string[10]          {new string("EEEOOO".ToCharArray()),
												   new string("EEOEOO".ToCharArray()),
												   new string("EEOOEO".ToCharArray()),
												   new string("EEOOOE".ToCharArray()),
												   new string("EOEEOO".ToCharArray()),
												   new string("EOOEEO".ToCharArray()),
												   new string("EOOOEE".ToCharArray()),
												   new string("EOEOEO".ToCharArray()),
												   new string("EOEOOE".ToCharArray()),
												   new string("EOOEOE".ToCharArray())};

			// Each entry is the letter-for-letter inverse of the UPCESystem0 entry at the same
			// index. Example: index 4 is "EOEEOO" there and "OEOOEE" here. Editing one table means
			// inverting the change into the other.
			UPCESystem1 = new string[10]          {new string("OOOEEE".ToCharArray()),
												   new string("OOEOEE".ToCharArray()),
												   new string("OOEEOE".ToCharArray()),
												   new string("OOEEEO".ToCharArray()),
												   new string("OEOOEE".ToCharArray()),
												   new string("OEEOOE".ToCharArray()),
												   new string("OEEEOO".ToCharArray()),
												   new string("OEOEOE".ToCharArray()),
												   new string("OEOEEO".ToCharArray()),
												   new string("OEEOEO".ToCharArray())};

			// The ten supplement patterns repeat those in the other setters, so an add-on is
			// encoded the same way after a UPC-E setup.
			fiveSuplement = new string [10] {new string("EEOOO".ToCharArray()),
							  new string("EOEOO".ToCharArray()),
							  new string("EOOEO".ToCharArray()),
							  new string("EOOOE".ToCharArray()),
							  new string("OEEOO".ToCharArray()),
							  new string("OOEEO".ToCharArray()),
							  new string("OOOEE".ToCharArray()),
							  new string("OEOEO".ToCharArray()),
							  new string("OEOOE".ToCharArray()),
							  new string("OOEOE".ToCharArray())};

			
			// Setting the EAN tables to null here means a UPC-E setup cannot pick up left-hand or
			// leading-digit patterns left over from an earlier EAN call.
			setEANLeftA=null;
			setEANLeftB=null;
			setEANRight=null;
			setEANCode=null;
			set39=null;
			set25=null;
			setMSI=null;
			set11=null;
			setCODABAR=null;
			setUPCALeft=null;
			setUPCARight=null;
			set39Ext=null;
			set93=null;
			set93Ext=null;
			set128=null;
			set128A=null;
			set128B=null;
			set128C=null;
			setPOSTNET=null;
			setPLANET=null;
			setTELEPEN=null;
			setCompressedTELEPEN=null;
		}
		
		/// <summary>
		/// Builds the tables for UPC-A: left and right digit widths, the UPC-E parity tables and
		/// the supplement pattern. The UPC-E system patterns and all EAN tables are set to null.
		/// </summary>
		private void	SetUPCA_Tables()
		{
			// Row d maps digit d to four widths that add up to 7. The rows are the same as in
			// setEANLeftA and setUPCEOdd.
			setUPCALeft = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},
							{new string("1".ToCharArray()),new string("2221".ToCharArray())},
							{new string("2".ToCharArray()),new string("2122".ToCharArray())},
							{new string("3".ToCharArray()),new string("1411".ToCharArray())},
							{new string("4".ToCharArray()),new string("1132".ToCharArray())},
							{new string("5".ToCharArray()),new string("1231".ToCharArray())},
							{new string("6".ToCharArray()),new string("1114".ToCharArray())},
							{new string("7".ToCharArray()),new string("1312".ToCharArray())},
							{new string("8".ToCharArray()),new string("1213".ToCharArray())},
							{new string("9".ToCharArray()),new string("3112".ToCharArray())}};

			// This table matches setUPCALeft row for row, so the table alone does not tell
			// left-hand and right-hand UPC-A digits apart.
			setUPCARight = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},
							{new string("1".ToCharArray()),new string("2221".ToCharArray())},
							{new string("2".ToCharArray()),new string("2122".ToCharArray())},
							{new string("3".ToCharArray()),new string("1411".ToCharArray())},
							{new string("4".ToCharArray()),new string("1132".ToCharArray())},
							{new string("5".ToCharArray()),new string("1231".ToCharArray())},
							{new string("6".ToCharArray()),new string("1114".ToCharArray())},
							{new string("7".ToCharArray()),new string("1312".ToCharArray())},
							{new string("8".ToCharArray()),new string("1213".ToCharArray())},
							{new string("9".ToCharArray()),new string("3112".ToCharArray())}};

			// The UPC-E parity tables are built here even though UPCESystem0 and UPCESystem1 are
			// cleared below. Only the supplement can use them after this setup, through the E and
			// O letters in fiveSuplement.
			setUPCEOdd = new string[10,2]{{new string("0".ToCharArray()),new string("3211".ToCharArray())},//UPC-E Odd Parity
										  {new string("1".ToCharArray()),new string("2221".ToCharArray())},
										  {new string("2".ToCharArray()),new string("2122".ToCharArray())},
										  {new string("3".ToCharArray()),new string("1411".ToCharArray())},
										  {new string("4".ToCharArray()),new string("1132".ToCharArray())},
										  {new string("5".ToCharArray()),new string("1231".ToCharArray())},
										  {new string("6".ToCharArray()),new string("1114".ToCharArray())},
										  {new string("7".ToCharArray()),new string("1312".ToCharArray())},
										  {new string("8".ToCharArray()),new string("1213".ToCharArray())},
										  {new string("9".ToCharArray()),new string("3112".ToCharArray())}};
			
			setUPCEEven = new string[10,2]{{new string("0".ToCharArray()),new string("1123".ToCharArray())},//UPC-E Even Parity
						   {new string("1".ToCharArray()),new string("1222".ToCharArray())},
						   {new string("2".ToCharArray()),new string("2212".ToCharArray())},
						   {new string("3".ToCharArray()),new string("1141".ToCharArray())},
						   {new string("4".ToCharArray()),new string("2311".ToCharArray())},
						   {new string("5".ToCharArray()),new string("1321".ToCharArray())},
						   {new string("6".ToCharArray()),new string("4111".ToCharArray())},
						   {new string("7".ToCharArray()),new string("2131".ToCharArray())},
						   {new string("8".ToCharArray()),new string("3121".ToCharArray())},
						   {new string("9".ToCharArray()),new string("2113".ToCharArray())}};

			// Supplement patterns, identical to those in the other three setters. Index d has two
			// E letters placed in a way unique to d.
			fiveSuplement = new string [10] {new string("EEOOO".ToCharArray()),
							  new string("EOEOO".ToCharArray()),
							  new string("EOOEO".ToCharArray()),
							  new string("EOOOE".ToCharArray()),
							  new string("OEEOO".ToCharArray()),
							  new string("OOEEO".ToCharArray()),
							  new string("OOOEE".ToCharArray()),
							  new string("OEOEO".ToCharArray()),
							  new string("OEOOE".ToCharArray()),
							  new string("OOEOE".ToCharArray())};


			// Clearing these fields leaves only the five tables built above non-null. This
			// includes UPCESystem0 and UPCESystem1, so UPC-E number-system patterns are
			// unavailable until SetUPCE_Tables runs again.
			set39Ext=null;
			set93=null;
			set93Ext=null;
			UPCESystem0=null;
			UPCESystem1=null;
			setEANLeftA=null;
			setEANLeftB=null;
			setEANRight=null;
			setEANCode=null;
			set128=null;
			set128A=null;
			set128B=null;
			set128C=null;
			setPOSTNET=null;
			setPLANET=null;
			setTELEPEN=null;
			setCompressedTELEPEN=null;
			set39=null;
			set25=null;
			setMSI=null;
			set11=null;
			setCODABAR=null;
		}//end SetUPCA_Tables
	}//end Barcode
}//end namespace
