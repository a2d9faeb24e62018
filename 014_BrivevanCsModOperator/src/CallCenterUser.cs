using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;


namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Cal center user object.
    /// </summary>
    public class CallCenterUser
        : IComparable<CallCenterUser>, IEquatable<CallCenterUser>
    {
        #region private variables

        /// <summary>
        /// The user identifier pbx.
        /// </summary>
        private string userid;

        /// <summary>
        /// Flag to indicate insecurity.
        /// </summary>
        private bool insecuritywith;

        /// <summary>
        /// The phone number given by PBX.
        /// </summary>
        private string phonenumber;

        /// <summary>
        /// The mobile number given by storage.
        /// </summary>
        private string mobilenumber;

        /// <summary>
        /// The userbase.
        /// </summary>
        private Brivevan.Cs.Mod.User.UserBase userbase = Brivevan.Cs.Mod.User.UserBase.Empty;

        #endregion
        #region public variables and properties

        /// <summary>
        /// Gets an empty user object.
        /// </summary>
        public static readonly CallCenterUser Empty = new CallCenterUser(string.Empty, string.Empty, string.Empty, false);

        /// <summary>
        /// Gets a value indicating whether the<see cref="CallCenterUser"/> is empty.
        /// </summary>
        /// <value>  <c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get
            {
                // Reference comparison against the shared Empty instance; a user built with empty
                // strings is still not empty unless it is that instance.
                return this == Empty;
            }
        }

        /// <summary>
        /// Gets the user identifier pbx.
        /// </summary>
        /// <value>The user pbx identifier.</value>
        public string UserID
        {
            get
            {
                return userid;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the caller is in security with this operator.
        /// </summary>
        /// <value>  <c>true</c> if in security with; otherwise, <c>false</c>.</value>
        public bool InSecurityWith
        {
            get
            {
                return insecuritywith;
            }
        }

        /// <summary>
        /// Gets the phone number given by PBX.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber
        {
            get
            {
                return phonenumber;
            }
        }

        /// <summary>
        /// Gets the mobile number given by storage.
        /// </summary>
        /// <value>The mobile number.</value>
        public string MobileNumber
        {
            get
            {
                return mobilenumber;
            }
        }

        /// <summary>
        /// Gets or sets the user base.
        /// </summary>
        /// <value>The user base.</value>
        public Brivevan.Cs.Mod.User.UserBase Base
        {
            get
            {
                return userbase;
            }
            set
            {
                // The base can be set only once: while it is still empty, and only to a non-null,
                // non-empty value. Later assignments are silently ignored.
                if (userbase.IsEmpty && value != null && !value.IsEmpty)
                {
                    userbase = value;
                }
            }
        }

        #endregion
        #region public methods and constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CallCenterUser"/> class.
        /// </summary>
        /// <param name="userid">The user identifier pbx.</param>
        /// <param name="phonenumber">The phone number given by PBX.</param>
        /// <param name="mobilenumber">The mobile number given by storage.</param>
        /// <param name="insecuritywith">Flag to indicate insecurity.</param>
        public CallCenterUser(string userid, string phonenumber, string mobilenumber, bool insecuritywith)
        {

            this.userid = userid;
            this.phonenumber = phonenumber;
            this.mobilenumber = mobilenumber;
            this.insecuritywith = insecuritywith;
        }

        /// <summary>
        /// Updates the phone number.
        /// </summary>
        /// <param name="newphonenumber">The new phonenumber.</param>
        public void UpdatePhonenumber(string newphonenumber)
        {
            phonenumber = newphonenumber;
        }

        #endregion
        #region private methods

        #region IComparable<CallCenterUser> Members

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="user">An object to compare with this object.</param>
        /// <returns>A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the <paramref name="user"/> parameter.Zero This object is equal to <paramref name="user"/>. Greater than zero This object is greater than <paramref name="user"/>.</returns>
        int System.IComparable<CallCenterUser>.CompareTo(CallCenterUser user)
        {
            // Orders by exchange user id with the culture-sensitive string comparison; a null user
            // argument throws.
            return userid.CompareTo(user.userid);
        }

        #endregion

        #endregion

        #region public static methods

        /// <summary>
        /// Displays the comparer.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="b">The b.</param>
        /// <returns>Comparison.</returns>
        public static int DisplayComparer(CallCenterUser a, CallCenterUser b)
        {
            // Sorts by directory display name; users without a base compare by whatever
            // UserBase.Empty reports as its display name.
            return a.userbase.DisplayName.CompareTo(b.userbase.DisplayName);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>  <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (obj is CallCenterUser)
            {
                var pbxuser = obj as CallCenterUser;
                // Object equality compares base Id when both bases are set, otherwise the user id;
                // the typed Equals below uses the same rule.
                if (!userbase.IsEmpty && !pbxuser.userbase.IsEmpty) { return userbase.Id.Equals(pbxuser.userbase.Id); }
                else { return userid.Equals(pbxuser.userid); }
            }
            else { return false; }
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Hash follows the base Id, matching Equals(object); because the base can change once
            // after construction, a user's hash can change after it is placed in a hash set.
            if (userbase != null) { return userbase.Id.GetHashCode(); }
            else { return userid.GetHashCode(); }
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string" /> that represents this instance.</returns>
        public override string ToString()
        {
            // userbase starts as UserBase.Empty and the setter never assigns null, so the first
            // branch is the one normally taken.
            if (userbase != null) { return string.Format("{0} - {1}", userbase.DisplayName, phonenumber); }
            else { return string.Format("{0} - {1}", userid, phonenumber); }
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <param name="phoneformatter">The formatter.</param>
        /// <returns>A <see cref="string" /> that represents this instance.</returns>
        public string ToString(Formatter phoneformatter)
        {
            if (userbase != null) { return string.Format("{0} - {1}", userbase.DisplayName, phoneformatter(phonenumber)); }
            else { return string.Format("{0} - {1}", userid, phoneformatter(phonenumber)); }
        }

        /// <summary>
        /// Formats the description. (Takes number of places in account)
        /// </summary>
        /// <param name="s">The string to be formatted.</param>
        /// <returns>The formatted string.</returns>
        public delegate string Formatter(string s);

        #endregion

        #region IEquatable<pbxuser> Members

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(CallCenterUser other)
        {
            // Same rule as Equals(object), so both overloads agree for the same pair.
            return Equals((object)other);
        }

        #endregion
    }
}
