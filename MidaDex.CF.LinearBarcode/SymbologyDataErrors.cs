using System.Windows.Forms;

namespace MidaDex.CF.LinearBarcode
{
    /// <summary>
    /// Contains the error message and error number of a Barcode's Data input errors
    /// </summary>
    struct SymbologyDataErrors
    {
        string sErrorDescription;
        int iErrorNumber;
        public string ErrorDescription
        {
            get { return sErrorDescription; }
            set { sErrorDescription = value; }
        }
        public int ErrorNumber
        {
            get { return iErrorNumber; }
            set { iErrorNumber = value; }
        }
        /// <summary>
        /// Resets to an error number of zero and an empty description; a new struct instead starts
        /// with a null description until this is called.
        /// </summary>
        public void Clear()
        {
            iErrorNumber = 0;
            sErrorDescription = "";
        }
    }
}
