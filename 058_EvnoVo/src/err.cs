using System.Globalization;

namespace EvnoVo
{
    /// <summary>
    /// UCC API error class
    /// </summary>
    class err
    {
        /// <summary>
        /// constructs a new instance of err
        /// </summary>
        /// <param name="hex">a hexadecimal value</param>
        /// <param name="uccEnum">an enumeration member name from a UCCAPI exception</param>
        /// <param name="descr">a description</param>
        public err(string hex, string uccEnum, string descr)
        {
            // The values are stored as given, with no validation; Code parses the hex text on each
            // read.
            mStrHexVal = hex;
            mStrEnumVal = uccEnum;
            mStrDescr = descr;
        }// constructor

        private string mStrHexVal;
        private string mStrEnumVal;
        private string mStrDescr;

        /// <summary>
        /// hexadecimal value of an exception
        /// </summary>
        public string HexVal
        {
            get { return mStrHexVal; }
        } // HexVal

        /// <summary>
        /// enumeration member name from UCCAPI exception
        /// </summary>
        public string EnumVal
        {
            get { return mStrEnumVal; }
        } // EnumVal

        /// <summary>
        /// descriptive text of an error
        /// </summary>
        public string Description
        {
            get { return mStrDescr; }
        } // Description

        /// <summary>
        /// error code of a UCCAPI exception
        /// </summary>
        public int Code
        {
            // HexVal must be bare hex digits. A "0x" prefix or any other non-hex text makes the
            // parse fail.
            get
            {
                int ret = -1;
                // On failure TryParse sets ret to 0, so a bad string yields 0 rather than -1.
                // Values above 7FFFFFFF wrap to negative numbers, e.g. "90040000" becomes
                // -1878786048, matching the signed HRESULT.
                int.TryParse(mStrHexVal, NumberStyles.HexNumber,  null, out ret);
                return ret;
            }// get
        }// Code

        /// <summary>
        /// the object as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // e.g.: The account has not been activated yet. - (0x90040000: ccAccountNotSetup)
            return string.Format("{0} - ({1}: {2})", mStrDescr, mStrHexVal, mStrEnumVal);
        }// ToString
    } // class
} // namespace
