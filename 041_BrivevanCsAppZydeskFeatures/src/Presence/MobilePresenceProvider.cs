/*
 * Turns mobile presence events into MobileUser values and keys grid users by a normalized phone
 * number. Every number that enters goes through PreparePhonenumber: the own number at
 * construction, event ids in both parse methods, and the field that NumberColumn selects in
 * GetKey. That way subscription keys and event ids compare as equal strings. parseEvent reads
 * RenlaRaData bodies, and OldParseEvent reads MobilePresenceData bodies with one branch per
 * operator type. ToPresenceInfo then folds a MobileUser's phone state into Available, Busy or
 * Offline for the base class.
 */
using System;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence.MobilePresence;
using Brivevan.Cs.Mod.Presence.RenlaRa;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using ForwardStateData = Brivevan.Cs.Mod.Presence.RenlaRa.ForwardStateData;
    using LocationData = Brivevan.Cs.Mod.Presence.RenlaRa.LocationData;
    public class MobilePresenceProvider : PresenceProvider<MobileUser>
    {
        private const string logId = "MobilePresenceProvider";

        /// <summary>
        /// Compared with roaming country codes, so a roaming country with this code is not reported
        /// as foreign.
        /// </summary>
        private string ownCountryCode;
        /// <summary>
        /// Prefix put in front of any number that does not already start with "00" after
        /// normalization.
        /// </summary>
        private string countryCodeNumber;
        /// <summary>
        /// Own number in normalized form, returned by OwnKey.
        /// </summary>
        private string ownId;
        public enum MobileNumberColumn
        {
            office_phonenumber,
            pager_phonenumber,
            home_phonenumber,
            mobile_phonenumber,
            fax_phonenumber,
            lync_phonenumber,
            short_phonenumber
        }
        /// <summary>
        /// Which User phone field GetKey reads; it defaults to the mobile number and is copied by
        /// Clone.
        /// </summary>
        private MobileNumberColumn numberColumn = MobileNumberColumn.mobile_phonenumber;
        public MobileNumberColumn NumberColumn
        {
            get { return numberColumn; }
            set { numberColumn = value; }
        }
        public MobilePresenceProvider(string ownNumber, string ownDn, string mobile, ICollectionProvider collectionProvider, string ownCountryCode, string countryCodeNumber)
            : base(mobile, collectionProvider, ownDn)
        {
            this.ownCountryCode = ownCountryCode;
            // countryCodeNumber must be set before ownId is prepared below, since
            // PreparePhonenumber prefixes with it; a null or empty value falls back to a fixed
            // default and is logged as an error.
            if (string.IsNullOrEmpty(countryCodeNumber))
            {
                Log.LogErrorTopLevel(logId, "The countryCodeNumber was not set, default value 0045 was used");
                this.countryCodeNumber = "0045";
            }
            else
            {
                this.countryCodeNumber = countryCodeNumber;
            }
            ownId = PreparePhonenumber(ownNumber);
        }
        public override string Type
        {
            get
            {
                return "mobile.presencev2";
            }
        }

        /// <summary>
        /// Normalizes id in place so the caller can match it against subscription keys, then maps a
        /// RenlaRaData body to a MobileUser. When FromBody returns null, the result is a user with
        /// empty id and unknown state rather than null. Each optional section (location, calls,
        /// forwarding, aggregate state) is null-checked and leaves its value null, 0 or unknown
        /// when absent.
        /// </summary>
        public override MobileUser parseEvent(ref string id, string body)
        {
            id = PreparePhonenumber(id);
            RenlaRaData data = RenlaRaData.FromBody(body);
            if (data == null)
            {
                return new MobileUser(string.Empty, MobilePhoneState.unknown, string.Empty);
            }
            String country = null;
            String latitude = null;
            String longitude = null;
            int radius = 0;
            
            LocationData locData = data.LocationData;
            if (locData != null)
            {
                LocationData.CoordinateData coords = locData.Coordinates;
                if (coords != null)
                {
                    latitude = coords.Latitude;
                    longitude = coords.Longitude;
                    radius = coords.RadiusInMeters;
                }
                LocationData.RoamingStateData roamingState = locData.RoamingState;
                // A roaming country is reported only when it has a name and its code differs from
                // the own country code; otherwise country stays null.
                if (!string.IsNullOrEmpty(roamingState?.CountryName))
                {
                   if (roamingState.CountryCode != ownCountryCode)
                        country = roamingState.CountryName;
                }
            }

            String callingToOrFrom = null;
            if (data.CallData != null)
            {
                // For each call, the other party is the called id when the contact placed the call
                // and the caller id otherwise; with several calls, the last one in the list wins.
                foreach (CallData call in data.CallData)
                {
                    if (call.CallingContactID == data.ContactID)
                    {
                        callingToOrFrom = call.CalledContactID;
                    }
                    else
                    {
                        callingToOrFrom = call.CallingContactID;
                    }
                }
            }

            String meetingToOrFrom = null;
            ForwardStateData fwData = data.ForwardStateData;
            if (fwData != null)
            {
                ForwardStateData.CFU cfuData = fwData.CallForwardUnconditional;
                // Only an enabled unconditional forward yields a redirect number.
                if (cfuData != null && cfuData.Enabled)
                {
                    meetingToOrFrom = cfuData.RedirectNumber;
                }
            }

            MobilePhoneState status = MobilePhoneState.unknown;
            AggregateStateData aPresenceData = data.AggregatePresence;
            if (aPresenceData != null)
            {
                // Active and NoAnswer both become idle, Busy becomes in_call, Away becomes
                // unreachable; any other state keeps unknown.
                switch (aPresenceData.State)
                {
                    case AggregateState.Active:
                        status = MobilePhoneState.idle;
                        break;
                    case AggregateState.Busy:
                        status = MobilePhoneState.in_call;
                        break;
                    case AggregateState.DnD:
                        status = MobilePhoneState.dnd;
                        break;
                    case AggregateState.NoAnswer:
                        status = MobilePhoneState.idle;
                        break;
                    case AggregateState.Away:
                        status = MobilePhoneState.unreachable;
                        break;
                }
            }
            // The user is keyed by the body's ContactID, not by the normalized id, and SetLocation
            // is called even when all values are null and the radius is 0.
            MobileUser mobileUser = new MobileUser(data.ContactID, status, "", country, callingToOrFrom, meetingToOrFrom);
            mobileUser.SetLocation(latitude, longitude, radius);
            Log.LogOkLowLevel(logId, string.Format("parseEvent, id = {0}, state = {1}", id, status));
            return mobileUser;
        }
        /// <summary>
        /// Normalizes id the same way, but reads MobilePresenceData bodies. Returns null in three
        /// cases: the body is not this format (so the caller can handle it), the operator type has
        /// no branch here, or any exception is thrown while reading it. Exceptions are logged
        /// together with the body.
        /// </summary>
        public MobileUser OldParseEvent(ref string id, string body)
        {
            id = PreparePhonenumber(id);
            try
            {
                MobilePresenceData data = MobilePresenceData.FromBody(body);

                if (data == null)
                {
                    // Do not handle this body, invokator will handle.
                    return null;
                }
                MobileUser user = null;
                switch (data.Data.MobileType)
                {
                    case MobilePresenceType.TDC:
                        TDCMobileData tdcData = data.Data as TDCMobileData;

                        String meetingToOrFrom = null;
                        if (tdcData.ForwardStateData.State == MobileForwardState.forwarding)
                        {
                            meetingToOrFrom = tdcData.ForwardStateData.RedirectNumber;
                        }
                        String country = null;
                        // As in parseEvent, the roaming country name is kept only for a foreign
                        // country code.
                        if (!String.IsNullOrEmpty(tdcData.RoamingStateData.CountryCode))
                        {
                            if (tdcData.RoamingStateData.CountryCode != ownCountryCode)
                                country = tdcData.RoamingStateData.CountryName;
                        }
                        user = new MobileUser(tdcData.MSISDN,
                            tdcData.PhoneStateData.State,
                            null,
                            country, //roaming
                            tdcData.PhoneStateData.CallingPartyNumber,
                            meetingToOrFrom);
                        break;
                    case MobilePresenceType.TELIA:
                        TeliaMobileData teliaData = data.Data as TeliaMobileData;
                        user = new MobileUser(teliaData.MSISDN,
                                    teliaData.PhoneStateData.State,
                                    null);
                        break;
                    case MobilePresenceType.BELVEREX_DK:
                        BelverexDKMobileData belverexData = data.Data as BelverexDKMobileData;
                        String roaming = null;
                        if (!String.IsNullOrEmpty(belverexData.RoamingStateData.CountryCode))
                        {
                            if (belverexData.RoamingStateData.CountryCode != ownCountryCode)
                                roaming = belverexData.RoamingStateData.CountryName;
                        }
                        String toOrFrom = null;
                        // If the own MSISDN was the called number, the other party is the caller;
                        // otherwise it is the called number.
                        if (belverexData.PhoneStateData.CalledPhonenumber == belverexData.MSISDN)
                        {
                            toOrFrom = belverexData.PhoneStateData.CallingPhonenumber;
                        }
                        else
                        {
                            toOrFrom = belverexData.PhoneStateData.CalledPhonenumber;
                        }
                        String meetingNumber = null;
                        if (belverexData.ForwardStateData.State == MobileForwardState.forwarding)
                        {
                            meetingNumber = belverexData.ForwardStateData.RedirectNumber;
                        }
                        MobilePhoneState state = belverexData.PhoneStateData.State;
                        String message = null;
                        // Active DND overrides only the idle state, and its reason becomes the
                        // user's message; a phone in any other state keeps that state.
                        if (belverexData.DndStateData.Active && state == MobilePhoneState.idle)
                        {
                            message = belverexData.DndStateData.Reason;
                            state = MobilePhoneState.dnd;
                        }
                        user = new MobileUser(belverexData.MSISDN,
                                              state,
                                              message,
                                              roaming,
                                              toOrFrom,
                                              meetingNumber
                            );
                        // Location is applied only when the location section is marked active.
                        if (belverexData.LocationData.Active)
                        {
                            BelverexDKMobileLocationData.LocationCordinateData c = belverexData.LocationData.LocationCordinates;
                            user.SetLocation(c.Latitude, c.Longitude, c.RadiusInMeters);
                        }
                        break;
                }
                return user;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel("Presence.Mobile", "Error parsing presence body: " + body, e);
            }
            return null;
        }
        public override Lib.Windows.Forms.IGridColumnDataProvider<Mod.User.User, MobileUser> Clone()
        {
            // Passes ownId, which is already prepared; preparing it again leaves it unchanged
            // because it starts with "00". NumberColumn is copied so the clone keys the same column.
            MobilePresenceProvider clone = new MobilePresenceProvider(ownId, ownDn, displayName, collectionProvider, ownCountryCode,countryCodeNumber);
            clone.NumberColumn = numberColumn;
            return clone;
        }
        protected override string[] SubscriptionKeys
        {
            // Returns an array copy of the keys taken under the map lock, so callers can iterate
            // it without holding the lock.
            get
            {
                using (ZyLock.Lock(subscriptionMap, " MobilePresenceProvider - SubscriptionKeys"))
                {
                    return subscriptionMap.Keys.ToArray();
                }
            }
        }
        /// <summary>
        /// Reads the phone field chosen by NumberColumn; mobile_phonenumber and any unlisted value
        /// fall to the default branch. The result is normalized like event ids so both sides match.
        /// </summary>
        protected override string GetKey(Mod.User.User user)
        {
            string phonenumber;
            switch (numberColumn)
            {
                case MobileNumberColumn.home_phonenumber:
                    phonenumber = user.HomePhonenumber;
                    break;
                case MobileNumberColumn.office_phonenumber:
                    phonenumber = user.OfficePhonenumber;
                    break;
                case MobileNumberColumn.pager_phonenumber:
                    phonenumber = user.PagerPhonenumber;
                    break;
                case MobileNumberColumn.fax_phonenumber:
                    phonenumber = user.FaxPhonenumber;
                    break;
                case MobileNumberColumn.lync_phonenumber:
                    phonenumber = user.LyncNumber;
                    break;
                case MobileNumberColumn.short_phonenumber:
                    phonenumber = user.ShortPhonenumber;
                    break;
                default:
                    phonenumber = user.MobilePhonenumber;
                    break;
            }
            return PreparePhonenumber(phonenumber);
        }
        /// <summary>
        /// Copies s without any character that appears in needles; s must not be null. Example:
        /// "(12) 34" with ' ', '(' and ')' gives "1234".
        /// </summary>
        private string StripString(string s, params char[] needles)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                bool append = true;
                for (int j = 0; j < needles.Length; j++)
                {
                    if (s[i].Equals(needles[j]))
                    {
                        append = false;
                        break;
                    }
                }
                if (append)
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Normalizes in three steps: drop spaces and parentheses, turn a leading "+" into "00"
        /// (removing every '+'), then prefix countryCodeNumber unless the number starts with "00".
        /// Example with countryCodeNumber "0045": "+12 34" becomes "+1234", then "001234" and
        /// stays; "(12) 34" becomes "1234", then "00451234". A number with a single leading zero
        /// still gets the prefix.
        /// </summary>
        public string PreparePhonenumber(string phonenumber)
        {
            phonenumber = StripString(phonenumber, ' ', '(', ')');
            if (phonenumber.StartsWith("+"))
            {
                phonenumber = string.Format("00{0}", StripString(phonenumber, '+'));
            }
            if (!phonenumber.StartsWith("00"))
            {
                phonenumber = string.Format(countryCodeNumber + "{0}", phonenumber);
            }
            return phonenumber;
        }
        protected override string OwnKey
        {
            get { return ownId; }
        }
        /// <summary>
        /// idle maps to Available, in_call and ringing to Busy; every other state, and a null
        /// status, shows as Offline with an empty message.
        /// </summary>
        protected override PresenceInfo ToPresenceInfo(MobileUser status)
        {
            if (status != null)
            {
                switch (status.Status)
                {
                    case MobilePhoneState.idle:
                        return new PresenceInfo(PresenceInfo.PresenceStatus.Available, "");
                    case MobilePhoneState.in_call:
                    case MobilePhoneState.ringing:
                        return new PresenceInfo(PresenceInfo.PresenceStatus.Busy, "");
                }
            }
            return new PresenceInfo(PresenceInfo.PresenceStatus.Offline, "");
        }
    }
}
