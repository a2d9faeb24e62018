/*
 * Mutable holder for a user's profile data: UserDetails, additional details, a password expiry day
 * count, a country code and four string fields. It can be built empty and filled through the
 * setters, which leaves unset references null and numbers 0, or it can be filled in one step
 * through the full constructor.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Data
{
    public class Profile
    {
        public Profile()
        {
        }

        /// <summary>
        /// Stores each argument in its backing field as given, with no validation; the reference
        /// objects are stored rather than copied, and nulls and any integer value, negative ones
        /// included, are kept.
        /// </summary>
        public Profile(UserDetails details, UserAdditionalDetails additionalDetails, int passwordExpiresDays, string fac, string registrations, string scheduleList, string portalPasswordChange, int countryCode)
        {
            this.details = details;
            this.additionalDetails = additionalDetails;
            this.passwordExpiresDays = passwordExpiresDays;
            this.fac = fac;
            this.registrations = registrations;
            this.scheduleList = scheduleList;
            this.portalPasswordChange = portalPasswordChange;
            this.countryCode = countryCode;
        }

        /// <summary>
        /// Each property below only reads and writes its own backing field, so setting one never
        /// affects another.
        /// </summary>
        private UserDetails details;

        public UserDetails Details
        {
            get { return details; }
            set { details = value; }
        }

        private UserAdditionalDetails additionalDetails;

        public UserAdditionalDetails AdditionalDetails
        {
            get { return additionalDetails; }
            set { additionalDetails = value; }
        }

        private int passwordExpiresDays;

        public int PasswordExpiresDays
        {
            get { return passwordExpiresDays; }
            set { passwordExpiresDays = value; }
        }

        private string fac;

        public string Fac
        {
            get { return fac; }
            set { fac = value; }
        }

        private string registrations;

        public string Registrations
        {
            get { return registrations; }
            set { registrations = value; }
        }

        private string scheduleList;

        public string ScheduleList
        {
            get { return scheduleList; }
            set { scheduleList = value; }
        }

        private string portalPasswordChange;

        public string PortalPasswordChange
        {
            get { return portalPasswordChange; }
            set { portalPasswordChange = value; }
        }

        private int countryCode;

        public int CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
    }
}
