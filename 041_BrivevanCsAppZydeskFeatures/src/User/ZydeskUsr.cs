using System.Collections.Generic;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// One custom user of the zydesk_usr table: its dn and the values of the columns in Columns,
    /// as text ("1"/"0" for showforme).
    /// </summary>
    public class ZydeskUsr
    {
        /// <summary>
        /// The zydesk_usr columns a custom user carries besides dn and owner, in export order.
        /// </summary>
        public static readonly string[] Columns =
        {
            "displayname", "smtpaddress", "showforme", "pbx_id", "alias", "initials", "name", "surname", "title",
            "company", "department", "office", "city", "country", "postalcode", "stateprovince", "streetaddress",
            "ntaccount", "ntdomain", "officephonenumber", "homephonenumber", "mobilephonenumber",
            "pagerphonenumber", "faxphonenumber", "short_phonenumber", "lync_phonenumber"
        };

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public ZydeskUsr(string dn)
        {
            Dn = dn;
        }

        public string Dn { get; set; }

        /// <summary>
        /// Empty for a column that has no value.
        /// </summary>
        public string this[string column]
        {
            get
            {
                string value;
                return values.TryGetValue(column, out value) && value != null ? value : string.Empty;
            }
            set { values[column] = value; }
        }

        public string DisplayName
        {
            get { return this["displayname"]; }
        }
    }
}
