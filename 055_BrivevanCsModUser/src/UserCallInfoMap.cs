using System.Collections.Generic;
using Brivevan.Cs.Mod.ID;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// In-memory caller identification: every office, mobile and home number of the directory,
    /// mapped to the CallInformation of its user. The first user with a number keeps it.
    /// </summary>
    public class UserCallInfoMap
    {
        private Dictionary<string, CallInformation> map = new Dictionary<string, CallInformation>();

        /// <summary>
        /// Adds the user's numbers; false if none of them was new.
        /// </summary>
        public bool AddUserInfo(string name, string officenumber, string mobilenumber, string homenumber, string city, string company, string street, string title, string department, string dn)
        {
            bool added = Add(officenumber, "office_phonenumber", name, city, company, street, title, department, dn);
            added |= Add(mobilenumber, "mobile_phonenumber", name, city, company, street, title, department, dn);
            added |= Add(homenumber, "home_phonenumber", name, city, company, street, title, department, dn);
            return added;
        }

        private bool Add(string number, string phonetype, string name, string city, string company, string street, string title, string department, string dn)
        {
            number = (number ?? string.Empty).Trim();
            if (number.Length == 0 || this.map.ContainsKey(number))
            {
                return false;
            }
            CallInformation ci = new CallInformation(number);
            ci.Update(city, company, name, number, phonetype, street, title, string.Empty, string.Empty, department, string.Empty, dn, string.Empty, string.Empty, string.Empty, string.Empty);
            this.map.Add(number, ci);
            return true;
        }

        public bool GetCallInfomation(string number, out CallInformation result)
        {
            if (number != null && this.map.TryGetValue(number.Trim(), out result))
            {
                return true;
            }
            result = CallInformation.Empty;
            return false;
        }
    }
}
