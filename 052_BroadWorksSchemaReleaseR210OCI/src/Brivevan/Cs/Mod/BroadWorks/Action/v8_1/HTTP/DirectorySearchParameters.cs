/*
 * Extends the v5_0 directory search parameters with yahooId and mobile criteria and appends both
 * to the base query string. The protected constructor hands the seven shared criteria to the base,
 * while the public one leaves both new values empty.
 */
using System;

using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    public class DirectorySearchParameters : Brivevan.Cs.Mod.BroadWorks.Action.v5_0.DirectorySearchParameters
    {
        private string yahooId;
        private string mobile;

        public string YahooId { get { return yahooId; } set { yahooId = value; } }
        public string Mobile { get { return mobile; } set { mobile = value; } }

        protected DirectorySearchParameters(string lastName, string firstName, string userId, string number, string extension, string deparment, string emailAddress, string yahooId, string mobile)
            : base(lastName, firstName, userId, number, extension, deparment, emailAddress)
        {
            this.yahooId = yahooId;
            this.mobile = mobile;
        }

        /// <summary>
        /// Empty strings rather than null, so AsUrlString then emits yahooId=&amp;mobile= with no
        /// values.
        /// </summary>
        public DirectorySearchParameters()
        {
            yahooId = "";
            mobile = "";
        }

        public override string AsUrlString()
        {
            // For example, with mobile set to 555 1 the tail is &yahooId=&mobile=555%201.
            string parameters = base.AsUrlString();
            // Values are appended escaped after the base parameters, which must already form a
            // query fragment for the leading "&" to fit.
            return String.Format("{0}&yahooId={1}&mobile={2}", parameters, Uri.EscapeDataString(yahooId ?? ""), Uri.EscapeDataString(mobile ?? ""));
        }
    }
}
