/*
 * Holds float positions for human-readable UPC text: starting points for four characters and a
 * supplement, and ending points for the second and third characters, each read and written through
 * its own property. Because this is a struct, a copy handed to a caller keeps its own positions,
 * and changing that copy does not change the original.
 */
namespace MidaDex.CF.LinearBarcode
{
    /// <summary>
    /// Contains the starting locations of UPC characters
    /// </summary>
    struct UPCHRTextPositions
    {
        float iFirstCharacterStart;
        float iSecondCharacterStart;
        float iThirdCharacterStart;
        float iFourthCharacterStart;

        float iSupplementStart;
        float iSecondCharacterEnd;
        float iThirdCharacterEnd;

        /// <summary>
        /// The end positions are set separately from the start positions, and no property checks
        /// that an end lies after its start, so callers must keep the values in order.
        /// </summary>
        public float SecondCharacterEnd
        {
            set { iSecondCharacterEnd = value; }
            get { return iSecondCharacterEnd; }
        }
        public float ThirdCharacterEnd
        {
            set { iThirdCharacterEnd = value; }
            get { return iThirdCharacterEnd; }
        }
        public float FirstCharacterStart
        {
            set { iFirstCharacterStart = value; }
            get { return iFirstCharacterStart; }
        }
        public float SecondCharacterStart
        {
            set { iSecondCharacterStart = value; }
            get { return iSecondCharacterStart; }
        }
        public float ThirdCharacterStart
        {
            set { iThirdCharacterStart = value; }
            get { return iThirdCharacterStart; }
        }
        public float FourthCharacterStart
        {
            set { iFourthCharacterStart = value; }
            get { return iFourthCharacterStart; }
        }
        public float SupplementStart
        {
            set { iSupplementStart = value; }
            get { return iSupplementStart; }
        }

        public void Clear()
        {
            iFirstCharacterStart = 0;
            iSecondCharacterStart = 0;
            iThirdCharacterStart = 0;
            iFourthCharacterStart = 0;
            iSupplementStart = 0;
        }
    }
}
