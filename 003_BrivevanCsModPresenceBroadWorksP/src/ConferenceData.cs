/*
 * Holds a conference's state, its address of record and the ids of the calls in it, as a
 * serializable record whose id list has an XML item name. GetConferenceState maps "Active", "Held"
 * and "Released" to the enum and anything else, including null, to Unknown. Equals compares state
 * and address, then the id list without regard to order.
 */
using System;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence  {
    [Serializable]
    public class ConferenceData {
        private ConferenceState conferenceState;
        private string addressOfRecord;
        private string[] callIdList;

        public ConferenceState ConferenceState {
            get {
                return conferenceState;
            }
            set {
                conferenceState = value;
            }
        }

        public string AddressOfRecord {
            get {
                return addressOfRecord;
            }
            set {
                addressOfRecord = value;
            }
        }

        /// <summary>
        /// XmlSerializer names each array item callId; IsNullable = false means no nil marker is
        /// written for an item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem ("callId", IsNullable = false)]
        public string[] CallIdList {
            get {
                return callIdList;
            }
            set {
                callIdList = value;
            }
        }

        /// <summary>
        /// Defaults to Unknown state, an empty address and a null id list.
        /// </summary>
        public ConferenceData()
            : this(ConferenceState.Unknown, "", null) {
        }

        public ConferenceData(ConferenceState conferenceState, string addressOfRecord, string[] callIdList) {
            this.conferenceState = conferenceState;
            this.addressOfRecord = addressOfRecord;
            this.callIdList = callIdList;
        }

        public static ConferenceState GetConferenceState (string conferenceState) {
            if (conferenceState == null) { return ConferenceState.Unknown; }
            switch (conferenceState) {
                case "Active":
                    return ConferenceState.Active;

                case "Held":
                    return ConferenceState.Held;
                    
                case "Released":
                    return ConferenceState.Released;
            }
            return ConferenceState.Unknown;
        }

        public override bool Equals (object obj) {
            // addressOfRecord is dereferenced on this instance, so it must be non-null; the
            // default constructor sets "".
            if (obj == null || !(obj is ConferenceData) || !addressOfRecord.Equals((obj as ConferenceData).addressOfRecord) ||
                !conferenceState.Equals((obj as ConferenceData).ConferenceState)) { return false; }

            // The lists match when both are null, or when both have the same length and every id
            // here occurs somewhere in other, so ["a","b"] equals ["b","a"].
            if (callIdList != null) {
                if ((obj as ConferenceData).callIdList != null && callIdList.Length == (obj as ConferenceData).callIdList.Length) {
                    for (int i = 0; i < callIdList.Length; i++) {
                        Boolean found = false;
                        for (int j = 0; j < (obj as ConferenceData).callIdList.Length; j++) {
                            if ((obj as ConferenceData).callIdList[j].Equals(callIdList[i])) {
                                found = true;
                            }
                        }
                        if (!found) { return false; }
                    }
                } else { return false; }
            } else if (callIdList == null && (obj as ConferenceData).callIdList != null) { return false; }
            
            return true;
        }

        public override int GetHashCode () {
            int hashCode = 0;

            if (callIdList != null) { hashCode = hashCode & callIdList.GetHashCode() ; }

            return hashCode & conferenceState.GetHashCode() & addressOfRecord.GetHashCode();
        }
    }
}
