/*
 * Holds one user's phone-related values, fixed at construction; the constructor only copies its
 * eight arguments into fields, with no checks, so null or empty strings pass through unchanged.
 */
using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.User
{
    public class UserPhoneValues
    {
        #region FORMVALUES - Eigenschaftenübersicht <sql-attribut>
        public readonly string Dn;
        public readonly string OfficePhoneNumber;
        public readonly string PagerPhoneNumber;
        public readonly string PbxId;
        /// <summary>
        /// Unlike the other fields, this one is not readonly, so callers can change it after
        /// construction.
        /// </summary>
        public bool InSecurityWith;
        public readonly string MobilePhoneNumber;
        public readonly string LyncPhoneNumber;
        public readonly string ShortPhoneNumber;
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// Arguments map to fields in declaration order; swapping two string arguments still
        /// compiles.
        /// </summary>
        public UserPhoneValues(string dn, string office_phonenumber, string pager_phonenumber, string pbxid, bool insecuritywith, string mobile_number, string lync_number, string short_number)
        {
            Dn = dn;
            OfficePhoneNumber = office_phonenumber;
            PagerPhoneNumber = pager_phonenumber;
            PbxId = pbxid;
            InSecurityWith = insecuritywith;
            MobilePhoneNumber = mobile_number;
            LyncPhoneNumber = lync_number;
            ShortPhoneNumber = short_number;
        }
        #endregion
    }
}
