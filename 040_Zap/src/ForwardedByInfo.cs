/*
 * Holds descriptive strings about the party that forwarded a call, all read-only once constructed.
 * Fields start as empty strings, and the internal constructor sets all eleven at once. HasAnyInfo,
 * Equals and ToString look at only nine of them, leaving CustomerID and CustomerSegmentName out,
 * so those two never affect equality or the text form.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Information about the party that forwarded a call.
    /// </summary>
    public class ForwardedByInfo
    {
        private string mStrName = "";
        private string mStrCity = "";
        private string mStrCompany = "";
        private string mStrNumber = "";
        private string mStrNumberType = "";
        private string mStrAddress = "";
        private string mStrTitle = "";
        private string mStrInfo = "";
        private string mStrDn = "";
        private string mStrCustomerID = "";
        private string mStrCustomerSegmentName = "";

        /// <summary>
        /// Every field keeps its empty default, so HasAnyInfo returns false and ToString returns ""
        /// for an instance built this way.
        /// </summary>
        public ForwardedByInfo()
        {
            mStrName = "";
        }

        /// <summary>
        /// Member constructor
        /// </summary>
        internal ForwardedByInfo(string name,
                                 string city,
                                 string company,
                                 string number,
                                 string numberType,
                                 string address,
                                 string title,
                                 string info,
                                 string dn,
                                 string customerId,
                                 string customerSegName)
        {
            // Values are stored exactly as passed, with no trimming or defaulting.
            mStrName = name;
            mStrCity = city;
            mStrCompany = company;
            mStrNumber = number;
            mStrNumberType = numberType;
            mStrAddress = address;
            mStrTitle = title;
            mStrInfo = info;
            mStrDn = dn;
            mStrCustomerID = customerId;
            mStrCustomerSegmentName = customerSegName;
        }

        /// <summary>
        /// Name => "OR_ANAME"
        /// </summary>
        public string Name {/*OR_ANAME*/get { return mStrName; } }

        /// <summary>
        /// City => "OR_CITY"
        /// </summary>
        public string City { /*OR_CITY*/get { return mStrCity; } }

        /// <summary>
        /// Company => "OR_ANI", "Caller"
        /// </summary>
        public string Company { /*OR_ANI, Caller*/get { return mStrCompany; } }

        /// <summary>
        /// Number => "OR_CNUM"
        /// </summary>
        public string Number { /*OR_CNUM*/get { return mStrNumber; } }

        /// <summary>
        /// NumberType => "OR_CTYPE"
        /// </summary>
        public string NumberType { /*OR_CTYPE*/get { return mStrNumberType; } }

        /// <summary>
        /// StreetAddress => "OR_CADDR1"
        /// </summary>
        public string StreetAddress { /*OR_CADDR1*/get { return mStrAddress; } }

        /// <summary>
        /// Title => "Title"
        /// </summary>
        public string Title { /*Title*/get { return mStrTitle; } }

        /// <summary>
        /// Info => "CUST"
        /// </summary>
        public string Info { /*CUST*/get { return mStrInfo; } }

        /// <summary>
        /// Dn => "DN"
        /// </summary>
        public string Dn { /*DN*/get { return mStrDn; } }

        /// <summary>
        /// Not checked by HasAnyInfo, Equals or ToString, so two instances that differ only here
        /// compare equal.
        /// </summary>
        public string CustomerID { get { return mStrCustomerID; } }

        public string CustomerSegmentName { get { return mStrCustomerSegmentName; } }

        /// <summary>
        /// The check is an exact comparison with "", so a field holding only spaces still counts as
        /// information.
        /// </summary>
        public bool HasAnyInfo()
        {
            return (mStrName != "" ||
                    mStrCity != "" ||
                    mStrCompany != "" ||
                    mStrNumber != "" ||
                    mStrNumberType != "" ||
                    mStrAddress != "" ||
                    mStrTitle != "" ||
                    mStrInfo != "" ||
                    mStrDn != "");
        }

        /// <summary>
        /// Implementation of standard method
        /// </summary>
        /// <param name="obj">Object instance to compare to</param>
        /// <returns>True when same, False when not</returns>
        public override bool Equals(Object obj)
        {
            // Comparing exact runtime types rather than using "is" means an instance of a derived
            // class never equals a ForwardedByInfo, in either direction.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            ForwardedByInfo fbInfo = (ForwardedByInfo)obj;
            // Compares the nine fields with ordinal, case-sensitive string equality and stops at
            // the first mismatch.
            return (mStrName.Equals(fbInfo.mStrName) &&
                    mStrCity.Equals(fbInfo.mStrCity) &&
                    mStrCompany.Equals(fbInfo.mStrCompany) &&
                    mStrNumber.Equals(fbInfo.mStrNumber) &&
                    mStrNumberType.Equals(fbInfo.mStrNumberType) &&
                    mStrAddress.Equals(fbInfo.mStrAddress) &&
                    mStrTitle.Equals(fbInfo.mStrTitle) &&
                    mStrInfo.Equals(fbInfo.mStrInfo) &&
                    mStrDn.Equals(fbInfo.mStrDn));
        }

        public override int GetHashCode()
        {
            // Only the number feeds the hash. This stays consistent with Equals, because equal
            // instances always share the same number. Instances with the same number but different
            // names land in the same hash bucket.
            return mStrNumber.GetHashCode();
        }

        public override string ToString()
        {
            // For example, Number "123" and Name "Reception" give ", fb 123: Reception)". An
            // instance with nothing set yields "".
            return (HasAnyInfo() ? string.Format(", fb {0}: {1})", mStrNumber, mStrName) : "");
        }
    }
}
