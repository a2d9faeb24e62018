/*
 * Immutable record for a directory user, holding identity, organization, phone and keyword fields
 * that are all fixed at construction. The long constructor chains to the short one for identity
 * fields, then fills the rest and derives combined keyword texts and digit-only phone numbers. The
 * short constructor leaves most text fields empty. Equality and hashing go by Dn, while both
 * CompareTo implementations and ToString go by DisplayName, so sorting and equality use different
 * keys. Empty is a shared instance with id 0 and empty strings, which IsEmpty recognises by
 * reference.
 */
using System;
using Brivevan.Cs.Lib.Net.Mail;
using System.Text.RegularExpressions;

namespace Brivevan.Cs.Mod.User
{
    public class UserBase : IComparable, IComparable<UserBase>
    {
        /// <summary>
        /// Singleton empty user used for misses
        /// </summary>
        public static readonly UserBase Empty = new UserBase(0, String.Empty, String.Empty, String.Empty, InnerTypes.SyncName.NA, InnerTypes.SyncName.NA, UsrTypeName.Undefined, InnerTypes.PhoneType.None);

        public readonly int Id;
        public readonly string DisplayName;
        public readonly string Smtp;
        public readonly string Dn;
        public readonly InnerTypes.SyncName SyncName;
        public readonly InnerTypes.SyncName OrgSyncName;
        public readonly UsrTypeName UsrTypeName;
        public readonly string Organization;
        public readonly string OrganizationDisplayname;
        public readonly string Company;
        public readonly string Custom01;
        public readonly string Department;
        public readonly string OfficeName;
        
        public readonly string Keywords;
        /// <summary>
        /// Holds the same text as Keywords but with the manual keyword lines sorted; the
        /// description and imported keywords follow unsorted.
        /// </summary>
        public readonly string KeywordsSorted;
        public readonly string HomePhonenumber;
        public readonly string OfficePhonenumber;
        public readonly string PagerPhonenumber;
        public readonly string MobilePhonenumber;
        public readonly string FaxPhonenumber;
        public readonly string ShortPhonenumber;
        public readonly string LyncPhonenumber;
        public readonly InnerTypes.PhoneType PhoneType;
        public readonly string Title;
        public readonly string Manager;

        public readonly int RoutingPriority;

        /// <summary>
        /// Digit-only copies of the matching phone numbers, produced by regexObj in the long
        /// constructor.
        /// </summary>
        public readonly string OfficePhonenumberFiltered;
        public readonly string MobilePhonenumberFiltered;
        public readonly string ShortPhonenumberFiltered;
        public readonly string LyncPhonenumberFiltered;
        public readonly string Alias;
        public readonly string Initals;
        public readonly string NtDomain;

        /// <summary>
        /// Matches every non-digit character; each instance creates its own Regex.
        /// </summary>
        public Regex regexObj = new Regex(@"[^\d]");

        /// <summary>
        /// Orders users by Dn with a culture-sensitive string comparison and fits a Comparison
        /// delegate; b1.Dn must not be null.
        /// </summary>
        public static int DnComparer(UserBase b1, UserBase b2)
        {
            return b1.Dn.CompareTo(b2.Dn);
        }

        public virtual bool IsEmpty
        {
            // This is a reference comparison because == is not overloaded here, so a different
            // user with id 0 and empty fields is not empty.
            get { return this == UserBase.Empty; }
        }

        internal UserBase(int id, string dn, string displayname, string smtp, InnerTypes.SyncName syncname, InnerTypes.SyncName orgsyncname, UsrTypeName usrtypename, string orgdn, string orgdisplayname, string department, string office, string company, string keywordimport, string akeywords, string homephomenumber, string officephonenumber, string pagerphonenumber, string mobilephonemumber, string faxphonenumber, string shortphonenumber, string lyncphonenumber, string title, string manager, string description, string custom01, InnerTypes.PhoneType phoneType, int routingPriority, string alias, string initals, string nt_domain)
            : this(id, dn, displayname, smtp, syncname, orgsyncname, usrtypename, phoneType)
        {
            this.Organization = orgdn;
            this.OrganizationDisplayname = orgdisplayname;
            this.Company = company;
            this.Custom01 = custom01;
            this.Department = department;
            this.OfficeName = office;

            // Manual keywords, description and imported keywords are joined by line breaks and
            // trimmed; with manual lines "b" and "a" and an empty description and import, only "b"
            // and "a" remain because the trailing line breaks are trimmed.
            this.Keywords = (akeywords + Environment.NewLine + description + Environment.NewLine + keywordimport).Trim();
            this.KeywordsSorted = (GetSortedKeywords(akeywords) + Environment.NewLine + description + Environment.NewLine + keywordimport).Trim();
            this.HomePhonenumber = homephomenumber;
            this.OfficePhonenumber = officephonenumber;
            this.PagerPhonenumber = pagerphonenumber;
            this.MobilePhonenumber = mobilephonemumber;
            this.FaxPhonenumber = faxphonenumber;
            this.ShortPhonenumber = shortphonenumber;
            this.LyncPhonenumber = lyncphonenumber;
            this.Title = title;
            this.Manager = manager;
            // Every non-digit is removed, e.g. "+45 (12) 34" becomes "451234"; the phone arguments
            // must not be null, since Regex.Replace throws on null.
            this.OfficePhonenumberFiltered = regexObj.Replace(officephonenumber, "");
            this.MobilePhonenumberFiltered = regexObj.Replace(mobilephonemumber, "");
            this.ShortPhonenumberFiltered = regexObj.Replace(shortphonenumber, "");
            this.LyncPhonenumberFiltered = regexObj.Replace(lyncphonenumber, "");

            this.RoutingPriority = routingPriority;

            Alias = alias;
            Initals = initals;
            NtDomain = nt_domain;
        }

        internal UserBase(int id, string dn, string displayname, string smtp, InnerTypes.SyncName syncname, InnerTypes.SyncName orgsyncname, UsrTypeName usrtypename, InnerTypes.PhoneType phoneType)
        {
            this.Id = id;
            this.Dn = dn;
            this.DisplayName = displayname;
            this.Smtp = smtp;
            this.SyncName = syncname;
            this.OrgSyncName = orgsyncname;
            this.UsrTypeName = usrtypename;
            this.PhoneType = phoneType;

            // Only the fields listed here become empty strings; Manager, Alias, Initals and
            // NtDomain stay null and RoutingPriority stays 0 on this path.
            this.Organization = String.Empty;
            this.OrganizationDisplayname = string.Empty;
            this.Company = string.Empty;
            this.Custom01 = String.Empty;
            this.Department = string.Empty;
            this.OfficeName = string.Empty;
            
            this.Keywords = String.Empty;
            this.KeywordsSorted = String.Empty;
            this.HomePhonenumber = String.Empty;
            this.OfficePhonenumber = String.Empty;
            this.PagerPhonenumber = String.Empty;
            this.MobilePhonenumber = String.Empty;
            this.FaxPhonenumber = String.Empty;
            this.ShortPhonenumber = String.Empty;
            this.LyncPhonenumber = String.Empty;
            this.OfficePhonenumberFiltered = String.Empty;
            this.MobilePhonenumberFiltered = string.Empty;
            this.ShortPhonenumberFiltered = string.Empty;
            this.LyncPhonenumberFiltered = string.Empty;
            this.Title = string.Empty;
        }

        /// <summary>
        /// Splits on line breaks while dropping empty lines, sorts with the default
        /// culture-sensitive order and rejoins with line breaks; e.g. "pear", "", "apple" gives
        /// "apple" then "pear". Null input throws.
        /// </summary>
        public string GetSortedKeywords(string keywords)
        {
            string str = "";

            string[] keywordlist = keywords.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Array.Sort(keywordlist);

            for (int x = 0; x < keywordlist.Length; x++)
            {
                str += keywordlist[x];
                if (x + 1 < keywordlist.Length)
                {
                    str += Environment.NewLine;
                }
            }

            return str.Trim();
        }

        int IComparable.CompareTo(object obj)
        {
            if (obj is UserBase)
            {
                UserBase ub = obj as UserBase;
                return this.DisplayName.CompareTo(ub.DisplayName);
            }
            // Any object that is not a UserBase, including null, makes this instance sort first.
            return -1;
        }

        int IComparable<UserBase>.CompareTo(UserBase user)
        {
            return this.DisplayName.CompareTo(user.DisplayName);
        }

        public override bool Equals(object obj)
        {
            if (obj is UserBase)
            {
                UserBase ub = obj as UserBase;
                // Two users with the same Dn are equal even if their other fields differ, and
                // GetHashCode uses the same key.
                return this.Dn.Equals(ub.Dn);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Dn.GetHashCode();
        }

        public override string ToString()
        {
            return this.DisplayName;
        }

        /// <summary>
        /// Copies only the fields the short constructor takes, so the clone has empty organization,
        /// phone and keyword fields.
        /// </summary>
        public UserBase Clone()
        {
            return new UserBase(this.Id, this.Dn, this.DisplayName, this.Smtp, this.SyncName, this.OrgSyncName, this.UsrTypeName, this.PhoneType);
        }
    }
}
