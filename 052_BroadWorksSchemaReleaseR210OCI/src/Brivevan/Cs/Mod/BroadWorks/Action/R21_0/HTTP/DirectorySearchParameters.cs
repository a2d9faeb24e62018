/*
 * Extends the base directory search parameters with yahooId and mobile filters, and adds both to
 * the query string built by the base class. The default constructor sets both to empty strings, so
 * a default search still sends them with empty values.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;	
using Brivevan.Cs.Mod.BroadWorks.Com.R21;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    public class DirectorySearchParameters : v5_0.DirectorySearchParameters
    {
        private string yahooId;
        private string mobile;

        public string YahooId
        {
            get { return yahooId; }
            set { yahooId = value; }
        }
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }
        /// <summary>
        /// Passes the shared fields to the base constructor and keeps the two extra filters.
        /// </summary>
        protected DirectorySearchParameters(string lastName, string firstName, string userId, string number, string extension, string deparment, string emailAddress, string yahooId, string mobile)
            : base(lastName, firstName, userId, number, extension, deparment, emailAddress)
        {
            this.yahooId = yahooId;
            this.mobile = mobile;
        }

        public DirectorySearchParameters()
        {
            this.yahooId = "";
            this.mobile = "";
        }
        
        /// <summary>
        /// Values are appended URL-escaped, like the base parameters.
        /// </summary>
        public override string AsUrlString()
        {
            string result = base.AsUrlString();
            // Null values are sent as empty strings. For example, yahooId "a b" with mobile null
            // appends "&yahooId=a%20b&mobile=" to the base query.
            return string.Format("{0}&yahooId={1}&mobile={2}", result, Uri.EscapeDataString(this.yahooId ?? ""), Uri.EscapeDataString(this.mobile ?? ""));
        }
    }
}
