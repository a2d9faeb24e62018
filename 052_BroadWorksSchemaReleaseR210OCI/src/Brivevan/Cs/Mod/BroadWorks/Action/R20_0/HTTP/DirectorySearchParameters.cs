using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    /// <summary>
    /// 	This class allows the user to limit the results of a BroadWorks Directory
    ///     By setting the properties of the class it's possible to create a UrlString 
    ///     parameter that can be used to tell any Directory service what parameters 
    ///     should be searched for.
    /// </summary>
    public class DirectorySearchParameters : v5_0.DirectorySearchParameters
    {
        /// <summary>
        /// Search for yahoo id. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"
        /// </summary>
        string yahooId;

        /// <summary>
        /// Search for mobile number. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"
        /// </summary>
        string mobile;

        #region Search Properties

        /// <summary>
        /// Search for yahoo id. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded" 
        /// </summary>
        public string YahooId
        {
            get
            {
                return yahooId;
            }
            set
            {
                yahooId = value;
            }
        }

        /// <summary>
        /// Search for mobile number. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded" 
        /// </summary>
        public string Mobile
        {
            get
            {
                return mobile;
            }
            set
            {
                mobile = value;
            }
        }

        #endregion

        #region Contruction

        /// <summary>
        /// Constructs a new DirectorySearchParameters
        /// </summary>
        /// <param name="lastName">Search for last name. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="firstName">Search for first name. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="userId">Search for User ID. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="number">Search for phone number. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="extension">Search for extension. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded". Must be found with phone number.</param>
        /// <param name="deparment">Search for deparment. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="emailAddress">Search for email address. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="yahooId">Search for yahoo id. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        /// <param name="mobile">Search for mobile number. Wild cards are excluded, but regular expressions can be used "search query should be URL encoded"</param>
        protected DirectorySearchParameters(string lastName, string firstName, string userId, string number, string extension, string deparment,
            string emailAddress, string yahooId, string mobile)
            : base(lastName,firstName,userId,number,extension,deparment,emailAddress)
        {
            // Values are stored unchanged; a null here becomes an empty value in the query string
            // because String.Format writes null as nothing.
            this.yahooId = yahooId;
            this.mobile = mobile;
        }

        /// <summary>
        /// Constructs a new empty DirectorySearchParameters. Suitable to get all names in the directory
        /// </summary>
        public DirectorySearchParameters():base()
        {
            // Empty rather than null, so the parameterless object asks for the whole directory.
            yahooId = "";
            mobile = "";
        }

        #endregion

        /// <summary>
        /// Appends yahooId and mobile after the base query string, always, even when both are
        /// empty, so the query carries "&amp;yahooId=&amp;mobile=".
        /// </summary>
        public override string AsUrlString()
        {
            String stringUrl = base.AsUrlString();
            // Values are inserted as they stand with no encoding, so callers must URL encode them
            // first, as the property comments ask.
            return String.Format("{0}&yahooId={1}&mobile={2}", stringUrl, yahooId, mobile);
        }
    }
}
