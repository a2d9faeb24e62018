using System;
using System.Collections.Generic;

namespace EvnoVo
{
    /// <summary>
    /// Class for containing the Subscription objects
    /// </summary>
    public class Subscription
    {
        private string sipUri;
        private bool isPrivateContact;
        private string displayName;
        private ContactState stateEnum;
        private int stateValue;
        private string stateString;
        private string note;
        private List<Phone> phones;
        private string groupString;
        private int numOfGroups;

        /// <summary>
        /// Placeholder for a contact with only its URI known: empty strings, UNKNOWN state, no
        /// groups and an empty phone list.
        /// </summary>
        internal Subscription(string sipUri, bool isPrivateContact)
        {
            this.sipUri = sipUri;
            this.isPrivateContact = isPrivateContact;
            this.displayName = "";
            this.stateEnum = ContactState.UNKNOWN;
            this.stateValue = 0;
            this.stateString = "";
            this.note = "";
            this.phones  = new List<Phone>();
            this.groupString = "";
            this.numOfGroups = 0;
        }

        /// <summary>
        /// A null phone list is replaced with an empty one, so Phones is never null; the other
        /// arguments are stored as given.
        /// </summary>
        internal Subscription(string sipUri, bool isPrivateContact, string displayname, int stateValue, ContactState state, string stateString, string note, List<Phone> phones, string groupString, int numOfGroups)
        {
            this.sipUri = sipUri;
            this.isPrivateContact = isPrivateContact;
            this.displayName = displayname;
            this.stateValue = stateValue;
            this.stateEnum = state;
            this.stateString = stateString;
            this.note = note;
            // ToString reads Phones.Count, so this must not be null.
            this.phones = phones != null ? phones : new List<Phone>();
            this.groupString = groupString;
            this.numOfGroups = numOfGroups;
        }

        /// <summary>
        /// Gets the SIP URI of the contact
        /// </summary>
        public string SipUri
        {
            get
            {
                return sipUri;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the contact is a private contact
        /// </summary>
        public bool IsPrivateContact
        {
            get
            {
                return isPrivateContact;
            }
        }

        /// <summary>
        /// Gets the displayname of the contact
        /// </summary>
        public string Displayname
        {
            get
            {
                return displayName;
            }
        }

        /// <summary>
        /// Gets the state value of the contact
        /// </summary>
        public int StateValue
        {
            get
            {
                return stateValue;
            }
        }

        /// <summary>
        /// Gets the Lync state of the contact
        /// </summary>
        public ContactState State
        {
            get
            {
                return stateEnum;
            }
        }

        /// <summary>
        /// Gets the state string of the contact
        /// </summary>
        public string StateString
        {
            get
            {
                return stateString;
            }
        }

        /// <summary>
        /// Gets the phone information of the contact
        /// </summary>
        public List<Phone> Phones
        {
            get
            {
                return phones;
            }
        }

        /// <summary>
        /// Gets the note of the contact
        /// </summary>
        public string Note
        {
            get
            {
                return note;
            }
        }

        /// <summary>
        /// Builds one summary line, for example "Ann(sip:a@x) - Available(3000) - 2 Groups(g1,g2) -
        /// Note: \"hi\"".
        /// </summary>
        public override string ToString()
        {
            string ret = "{0}({1}) - {2}({3})";
            ret = String.Format(ret, this.Displayname, this.SipUri, this.StateString, this.StateValue);
            if (numOfGroups > 0)
            {
                if (numOfGroups > 1)
                {
                    ret += String.Format(" - {0} Groups({1})", numOfGroups, groupString);
                }
                else
                {
                    ret += String.Format(" - {0} Group({1})", numOfGroups, groupString);
                }
            }
            else
            {
                // Appended with no leading separator, so the text follows the state value
                // directly.
                ret += "0 Groups";
            }
            
            if (this.Note != "")
            {
                ret += String.Format(" - Note: \"{0}\"", this.Note);
            }

            if (this.Phones.Count > 0)
            {
                ret += " - Phones: ";
                foreach (Phone phone in phones)
                {
                    // With several phones each entry keeps a trailing comma and space, including
                    // the last one.
                    if (this.Phones.Count > 1)
                    {
                        ret += String.Format("\"{0}\", ", phone.ToString());
                    }
                    else
                    {
                        ret += String.Format("\"{0}\"", phone.ToString());
                    }
                }
            }

            return ret;
        }
    }

    /// <summary>
    /// One phone entry of a contact; ToString renders type, scheme, number and tag, for example
    /// "WORK: tel:123;x".
    /// </summary>
    public class Phone
    {
        private PhoneType type;
        private string scheme;
        private string number;
        private string tag;

        internal Phone(PhoneType type, string scheme, string number, string tag)
        {
            this.type = type;
            this.scheme = scheme;
            this.number = number;
            this.tag = tag;
        }

        public PhoneType Type
        {
            get
            {
                return type;
            }
        }

        public string Scheme
        {
            get
            {
                return scheme;
            }
        }

        public string Number
        {
            get
            {
                return number;
            }
        }

        public string Tag
        {
            get
            {
                return tag;
            }
        }

        public override string ToString()
        {
            return String.Format("{0}: {1}:{2};{3}", Helper.PhoneTypeToString(Type), Scheme, Number, Tag);
        }
    } 

    /// <summary>
    /// EventArgs class for Subscription events
    /// </summary>
    public class SubscriptionEventArgs : EventArgs
    {
        /// <summary>
        /// Never null: the constructors always create or substitute a Subscription.
        /// </summary>
        private Subscription mObjSubscription;

        internal SubscriptionEventArgs(Subscription subscription)
        {
            // A null subscription becomes an empty placeholder, so the getters below never
            // dereference null.
            mObjSubscription = subscription != null ? subscription : new Subscription("", false);
        }

        internal SubscriptionEventArgs(string sipUri, bool isPrivateContact)
        {
            mObjSubscription = new Subscription(sipUri, isPrivateContact);
        }

        internal SubscriptionEventArgs(string sipUri, bool isPrivateContact, string displayname, int stateValue, ContactState state, string stateString, string note, List<Phone> phones, string groupString, int numOfGroups)
        {
            mObjSubscription = new Subscription(sipUri, isPrivateContact, displayname, stateValue, state, stateString, note, phones, groupString, numOfGroups);
        }

        /// <summary>
        /// Gets the SIP URI of the contact
        /// </summary>
        public string SipUri
        {
            get
            {
                return mObjSubscription.SipUri;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the contact is a private contact
        /// </summary>
        public bool IsPrivateContact
        {
            get
            {
                return mObjSubscription.IsPrivateContact;
            }
        }

        /// <summary>
        /// Gets the displayname of the contact
        /// </summary>
        public string Displayname
        {
            get
            {
                return mObjSubscription.Displayname;
            }
        }

        /// <summary>
        /// Gets the state value (number) of the contact
        /// </summary>
        public int StateValue
        {
            get
            {
                return mObjSubscription.StateValue;
            }
        }

        /// <summary>
        /// Gets the state enum of the contact
        /// </summary>
        public ContactState State
        {
            get
            {
                return mObjSubscription.State;
            }
        }

        /// <summary>
        /// Gets the state string of the contact
        /// </summary>
        public string StateString
        {
            get
            {
                return mObjSubscription.StateString;
            }
        }

        /// <summary>
        /// Gets the note of the contact
        /// </summary>
        public string Note
        {
            get
            {
                return mObjSubscription.Note;
            }
        }

        /// <summary>
        /// Gets the phone information of the contact
        /// </summary>
        public List<Phone> Phones
        {
            get
            {
                return mObjSubscription.Phones;
            }
        }

        /// <summary>
        /// Uses the same text as the wrapped subscription.
        /// </summary>
        public override string ToString()
        {
            return mObjSubscription.ToString();
        }
    }
}
