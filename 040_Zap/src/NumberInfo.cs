using System;

namespace Zap
{
    /// <summary>
    /// Represents caller number info aka. NumberInfo from db or EWP for outside callers. Generally found only for incoming calls.
    /// </summary>
    public class NumberInfo
    {
        private string mStrName;
        private string mStrCity;
        private string mStrCompany;
        private string mStrNumber;
        private string mStrNumberType;
        private string mStrAddress;
        private string mStrTitle;
        private string mStrInfo;
        private string mStrDn;
        private string mStrCustomerID;
        private string mStrCustomerSegmentName;
        private int mIntPriority;
        private bool mBolPriorityFound;
        private bool mBolDoneLookup;
        private ForwardedByInfo mObjForwardedBy;

        /// <summary>Don't use. This is only meant for xml serialization.</summary>
        public NumberInfo()
        {
            // Every string starts empty, not null, because HasAnyInfo, Equals and ToString compare
            // the strings against "" and call methods on them.
            mStrName = "";
            mStrCity = "";
            mStrCompany = "";
            mStrNumber = "";
            mStrNumberType = "";
            mStrAddress = "";
            mStrTitle = "";
            mStrInfo = "";
            mStrDn = "";
            mStrCustomerID = "";
            mStrCustomerSegmentName = "";
            mIntPriority = 0;
            mBolPriorityFound = false;
            mBolDoneLookup = false;
            // ForwardedBy is always an object, possibly empty, so HasAnyInfo and ToString can call
            // into it.
            mObjForwardedBy = new ForwardedByInfo();
        }

        /// <summary>Use SwitchDataHelper.GetNumberInfo* instead</summary>
        internal NumberInfo(string name, string city, string company, string number, string numberType, string address, string title, string info, string dn,
            string customerId, string customerSegName, int priority, bool priorityFound, bool doneLookup,
            string fbName, string fbCity, string fbCompany, string fbNumber, string fbNumberType, string fbAddress, string fbTitle, string fbInfo, string fbDn, string fbCustomerId, string fbCustomerSegName)
        {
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
            mIntPriority = priority;
            mBolPriorityFound = priorityFound;
            mBolDoneLookup = doneLookup;
            // The forwarding caller's details are always wrapped, even when all of them are empty.
            mObjForwardedBy = new ForwardedByInfo(fbName, fbCity, fbCompany, fbNumber, fbNumberType, fbAddress, fbTitle, fbInfo, fbDn, fbCustomerId, fbCustomerSegName);
        }

        /// <summary>Name of caller</summary>
        public string Name { get { return mStrName; } }
        /// <summary>City of caller(Outside calls only)</summary>
        public string City { get { return mStrCity; } }
        /// <summary>Company of caller(Outside calls only)</summary>
        public string Company { get { return mStrCompany; } }
        /// <summary>Number of caller</summary>
        public string Number { get { return mStrNumber; } }
        /// <summary>Number type of caller(Outside calls only)</summary>
        public string NumberType { get { return mStrNumberType; } }
        /// <summary>Street address of caller(Outside calls only)</summary>
        public string StreetAddress { get { return mStrAddress; } }
        /// <summary>Title of caller(Outside calls only)</summary>
        public string Title { get { return mStrTitle; } }
        /// <summary>Info field of caller(Outside calls only)</summary>
        public string Info { get { return mStrInfo; } }

        /// <summary>Name(LDAP) of switch-user the caller was connected to (Internal calls only)</summary>
        public string Dn { get { return mStrDn; } }

        /// <summary>Generate server-wide unique ID for each customer in directory, No ID in Exchange</summary>
        public string CustomerID { get { return mStrCustomerID; } }

        /// <summary>The name which the customer have been categorized(ISP, Mega, City and etc.)</summary>
        public string CustomerSegmentName { get { return mStrCustomerSegmentName; } }

        /// <summary>Callback priority if any, 0 if none</summary>
        public int Priority { get { return mIntPriority; } }

        /// <summary>Whether or not caller had a callback priority (not a caller with the same number forwarded, see ForwardedBy)</summary>
        public bool PriorityFound { get { return mBolPriorityFound; } }

        /// <summary>Flag if db-lookup of this number is done, including ewp lookup if this was a "outside" caller</summary>
        public bool DoneLookup { get { return mBolDoneLookup; } }

        /// <summary>
        /// Info about the caller(ie this NumberInfo) with the same number, whom this caller was forwarded by
        /// </summary>
        public ForwardedByInfo ForwardedBy { get { return mObjForwardedBy; } }

        /// <summary>
        /// Check to see if this NumberInfo contains any info
        /// </summary>
        /// <returns>True if any of name, number, etc is != empty</returns>
        public bool HasAnyInfo()
        {
            // CustomerID, CustomerSegmentName, Priority and DoneLookup are not counted here. A
            // caller with only a customer ID counts as having no info.
            return mStrName != "" || mStrCity != "" || mStrCompany != "" ||
                mStrNumber != "" || mStrNumberType != "" || mStrAddress != "" ||
                mStrTitle != "" || mStrInfo != "" || mStrDn != "" || mBolPriorityFound || mObjForwardedBy.HasAnyInfo();

        }

        /// <summary>
        /// Same test as HasAnyInfo without ForwardedBy; ToString uses it to tell whether only
        /// forwarding info exists.
        /// </summary>
        private bool HasAnyInfo_IgnoreForwarded()
        {
            return mStrName != "" || mStrCity != "" || mStrCompany != "" ||
                mStrNumber != "" || mStrNumberType != "" || mStrAddress != "" ||
                mStrTitle != "" || mStrInfo != "" || mStrDn != "" || mBolPriorityFound;
        }

        #region Overrides
        /// <summary>Compares all fields</summary>
        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType()) return false;
            NumberInfo c = (NumberInfo)obj;
            // CustomerID and CustomerSegmentName are not compared, so records differing only there
            // are equal.
            return mStrName.Equals(c.mStrName) && mStrCity.Equals(c.mStrCity) && mStrCompany.Equals(c.mStrCompany) &&
                mStrNumber.Equals(c.mStrNumber) && mStrNumberType.Equals(c.mStrNumberType) && mStrAddress.Equals(c.mStrAddress) && mStrTitle.Equals(c.mStrTitle) &&
                mStrInfo.Equals(c.mStrInfo) && mStrDn.Equals(c.mStrDn) &&
                mIntPriority.Equals(c.mIntPriority) && mBolPriorityFound.Equals(c.mBolPriorityFound) && mBolDoneLookup.Equals(c.mBolDoneLookup) &&
                mObjForwardedBy.Equals(c.mObjForwardedBy);
        }
        /// <summary>Returns hashcode based on number</summary>
        public override int GetHashCode() {
            // Number is among the compared fields, so equal instances share a hash.
            return mStrNumber.GetHashCode();
        }
        /// <summary>Returns string of all fields</summary>
        public override string ToString()
        {
            // No info before lookup prints "Pending numberinfo"; no info after lookup prints "No
            // numberinfo".
            if (!mBolDoneLookup && !HasAnyInfo()) return "Pending numberinfo";
            else if (HasAnyInfo())
            {
                // When only forwarding info exists, the forwarder's text stands alone; otherwise
                // it is appended, for example "12345678: Jane(3)" plus forwarded text.
                if (!HasAnyInfo_IgnoreForwarded()) return mObjForwardedBy.ToString();
                else return string.Format("{0}: {1}({2}){3}", mStrNumber, mStrName, mIntPriority, mObjForwardedBy.ToString());
            }
            else return "No numberinfo";
        }

        #endregion
    }
}
