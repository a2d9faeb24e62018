/*
 * Describes one party of a call, with name, address, country code, user id, privacy flag and call
 * type, as a serializable record that CallEntry and QueueEntryData both hold. GetCallType turns
 * text into a CallType, and Equals compares every field, treating the three strings as null-aware.
 */
using System;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence {
    [Serializable]
    public class PartyInformationData {
        private string name;
        private string address;
        /// <summary>
        /// Compared by value in Equals; the parameterless constructor sets it to 0.
        /// </summary>
        private int countryCode;
        private string userId;
        private Boolean privacy;
        private CallType callType;

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public string Address {
            get {
                return address;
            }
            set {
                address = value;
            }
        }

        public int CountryCode {
            get {
                return countryCode;
            }
            set {
                countryCode = value;
            }
        }

        public string UserId {
            get {
                return userId;
            }
            set {
                userId = value;
            }
        }

        public Boolean Privacy {
            get {
                return privacy;
            }
            set {
                privacy = value;
            }
        }

        public CallType CallType {
            get {
                return callType;
            }
            set {
                callType = value;
            }
        }

        /// <summary>
        /// Starts with three empty strings, country code 0, no privacy and an Unknown call type.
        /// </summary>
        public PartyInformationData()
            : this("", "", 0, "", false, CallType.Unknown ) {
        }

        public PartyInformationData(string name, string address, int countryCode, string userId, Boolean privacy, CallType callType ) {
            this.name = name;
            this.address = address;
            this.countryCode = countryCode;
            this.userId = userId;
            this.privacy = privacy;
            this.callType = callType;
        }

        /// <summary>
        /// Exact, case-sensitive match: "City-Wide Centrex" and "CityWideCentrex" give one value,
        /// as do "Private Dial Plan" and "PrivateDialPlan"; "Unknown", null and unmatched text all
        /// give Unknown.
        /// </summary>
        public static CallType GetCallType (string callType) {
            if(callType == null) { return CallType.Unknown; }
            switch (callType) {
                case "Unknown":
                    return CallType.Unknown;

                case "Group":
                    return CallType.Group;

                case "Enterprise":
                    return CallType.Enterprise;

                case "Network":
                    return CallType.Network;

                case "Emergency":
                    return CallType.Emergency;

                case "Repair":
                    return CallType.Repair;

                case "Error":
                    return CallType.Error;

                case "City-Wide Centrex":
                    return CallType.CityWideCentrex;

                case "Private Dial Plan":
                    return CallType.PrivateDialPlan;

                case "CityWideCentrex":
                    return CallType.CityWideCentrex;

                case "PrivateDialPlan":
                    return CallType.PrivateDialPlan;
            }
            return CallType.Unknown;
        }

        public override bool Equals (object obj) {
            // The is test also returns false for a null obj, so the later casts always succeed;
            // the value fields are compared before any string.
            if (!(obj is PartyInformationData) || !callType.Equals((obj as PartyInformationData).callType) || !countryCode.Equals((obj as PartyInformationData).countryCode) ||
                !privacy.Equals((obj as PartyInformationData).privacy)) { return false; }

            // For each string the first line compares a non-null value here, and the second
            // catches null here against non-null there, so two nulls count as equal.
            if (name != null && !name.Equals((obj as PartyInformationData).name)) { return false; }
            if (name == null && (obj as PartyInformationData).name != null) { return false; }

            if (address != null && !address.Equals((obj as PartyInformationData).address)) { return false; }
            if (address == null && (obj as PartyInformationData).address != null) { return false; }
            
            if (userId != null && !userId.Equals((obj as PartyInformationData).userId)) { return false; }
            if (userId == null && (obj as PartyInformationData).userId != null) { return false; }
            return true;
        }

        public override int GetHashCode () {
            int hashCode = 0;
            if (name != null) { hashCode = hashCode & name.GetHashCode(); }
            if (address != null) { hashCode = hashCode & address.GetHashCode(); }
            if (userId != null) { hashCode = hashCode & userId.GetHashCode(); }

            return hashCode & callType.GetHashCode() & countryCode.GetHashCode() & privacy.GetHashCode();
        }
    }
}
