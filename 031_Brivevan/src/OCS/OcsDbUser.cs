/*
 * Holds one user record as read-only fields; the SIP URL and IP phone number are lower-cased and
 * trimmed, while the DN is kept as given.
 */
namespace OCS
{
    public class OcsDbUser
    {
        public readonly string UsrDn;
        public readonly string SipUrl;
        public readonly string IpPhonenumber;
        public OcsDbUser( string usr_dn, string sip_url, string ip_phonenumber )
        {
            this.UsrDn = usr_dn;
            this.SipUrl = sip_url.ToLower().Trim();
            this.IpPhonenumber = ip_phonenumber.ToLower().Trim();

        }


    }
}
