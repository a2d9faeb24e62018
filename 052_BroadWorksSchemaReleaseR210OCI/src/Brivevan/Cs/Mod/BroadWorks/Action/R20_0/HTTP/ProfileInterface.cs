/*
 * Fetches user, device and call-center profiles from BroadWorks R20 Xsi endpoints over HTTP GET
 * and converts the deserialized R20 schema objects into the module's own Data types. Each fetch
 * builds its URL from the configured connect string plus a template filled with an id and the base
 * Xsi action URL, sends it through BroadWorksWebRequestR20, and maps the reply. The only shared
 * state is the connection config given to the constructor. Private switch helpers translate R20
 * enums into Data enums, falling back to Unknown.
 */
#region using
using System;
using System.Linq;

using System.Xml.Serialization;

using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Mod.BroadWorks.Data;
#endregion

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    public class ProfileInterface : IBwProfile3, IBwProfile2, IBwProfile
    {
        /// <summary>
        /// Supplies the connect string, default credentials, base action URL and tenant id for
        /// every request, so all calls depend on it being set at construction.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;

        /// <summary>
        /// string.Format is called with (id, baseUrl), so {0} takes the id and {1} the base action
        /// URL; for example base "xsi" and user "u1" give "/xsi/v2.0/user/u1/profile".
        /// </summary>
        protected const string profileUrlTemplate = "/{1}/v2.0/user/{0}/profile";
        protected const string deviceProfileUrlTemplate = "/{1}/v2.0/user/{0}/profile/device";
        protected const string callcenterProfileUrlTemplate = "/{1}/v2.0/callcenter/{0}/profile";
        
        internal ProfileInterface(BroadWorksConnectConfig connectConfig)
        {
            this.connectInfo = connectConfig;
        }

        /// <summary>
        /// Sends the caller's own user id and password instead of the configured credentials and
        /// discards the response. The method has no path that returns false; a failed request can
        /// only show up through whatever SendReceive does.
        /// </summary>
        public bool AuthenticateProfile(string userId, string password)
        {
            BroadWorksWebRequestR20 wr = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(profileUrlTemplate, userId, connectInfo.BaseXsiActionUrl), userId, password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            wr.SendReceive(typeof(BroadWorksSchema.Release.R20_0.Profile));
            return true;
        }
        public Data.Profile GetBroadWorksProfile(string userId)
        {
            // Same profile URL as the authentication call, but it is sent with the configured
            // account's credentials rather than the user's.
            BroadWorksWebRequestR20 wr = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(profileUrlTemplate, userId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            BroadWorksSchema.Release.R20_0.Profile profile = (BroadWorksSchema.Release.R20_0.Profile)wr.SendReceive(typeof(BroadWorksSchema.Release.R20_0.Profile));

            // Optional schema values are resolved through their Specified flags: a missing
            // passwordExpiresDays or countryCode becomes -1 and a missing isEnterprise becomes
            // false. fac, registrations, scheduleList and portalPasswordChange are passed through
            // as the schema objects.
            return new Brivevan.Cs.Mod.BroadWorks.Data.Profile(
                new UserDetails(profile.details.groupId, new ServiceProvider(profile.details.serviceProvider.isEnterpriseSpecified ? profile.details.serviceProvider.isEnterprise : false, profile.details.serviceProvider.Value), profile.details.number, profile.details.extension, profile.details.userId, profile.details.firstName, profile.details.lastName, profile.details.hiranganaLastName, profile.details.hiranganaFirstName),
                new UserAdditionalDetails(profile.additionalDetails.mobile, profile.additionalDetails.yahooId, profile.additionalDetails.pager, profile.additionalDetails.emailAddress, profile.additionalDetails.title, profile.additionalDetails.location, profile.additionalDetails.addressLine1, profile.additionalDetails.addressLine2, profile.additionalDetails.city, profile.additionalDetails.state, profile.additionalDetails.zip, profile.additionalDetails.country, profile.additionalDetails.department),
                profile.passwordExpiresDaysSpecified ? profile.passwordExpiresDays : -1,
                profile.fac,
                profile.registrations,
                profile.scheduleList,
                profile.portalPasswordChange,
                profile.countryCodeSpecified ? profile.countryCode : -1
                );
        }
        public Data.DeviceProfiles GetBroadWorksDeviceProfile(string userId)
        {
            DeviceProfiles dp = new DeviceProfiles();
            BroadWorksWebRequestR20 wr = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(deviceProfileUrlTemplate, userId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            BroadWorksSchema.Release.R20_0.AccessDevices1 accessDevices = (BroadWorksSchema.Release.R20_0.AccessDevices1)wr.SendReceive(typeof(BroadWorksSchema.Release.R20_0.AccessDevices1));
            // A missing accessDevice list yields a zero-length array, so callers get an empty
            // Profiles array rather than null. The loop condition repeats the null check for the
            // same reason.
            dp.Profiles = new DeviceProfiles.DeviceProfile[accessDevices.accessDevice == null ? 0 : accessDevices.accessDevice.Count()];
            for (int i = 0; accessDevices.accessDevice != null && i < accessDevices.accessDevice.Length; i++)
            {
                BroadWorksSchema.Release.R20_0.AccessDevice ad = accessDevices.accessDevice[i];
                // Each access device maps to one DeviceProfile at the same index. When
                // deviceUserNamePassword is absent, both DeviceUserName and DevicePassword are
                // left null instead of failing.
                dp.Profiles[i] = new DeviceProfiles.DeviceProfile()
                {
                    Version = ad.version,
                    DeviceLevel = GetAccessDeviceLevel(ad.deviceLevel),
                    DeviceLinePort = ad.deviceLinePort,
                    DeviceName = ad.deviceName,
                    DevicePassword = ad.deviceUserNamePassword != null ? ad.deviceUserNamePassword.password : null,
                    DeviceType = ad.deviceType,
                    DeviceTypeUrl = ad.deviceTypeUrl,
                    DeviceUserName = ad.deviceUserNamePassword != null ? ad.deviceUserNamePassword.userName : null
                };
            }
            return dp;
        }
        /// <summary>
        /// The path is used exactly as given, with no connect string or template added, so the
        /// caller must pass a full URL. The credentials come from the caller, and the reply is read
        /// back as a plain string.
        /// </summary>
        public string GetDeviceConfiguration(string path, string userId, string password)
        {
            BroadWorksWebRequestR20 wr = new BroadWorksWebRequestR20(path, userId, password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, false);

            string configFile = (string)wr.SendReceive(typeof(string));

            return configFile;
        }
        public Data.AcdProfile GetBroadWorksCallCenterProfile(string callcenterId)
        {
            AcdProfile aProfile = null;
            BroadWorksSchema.Release.R20_0.ACDProfile acdProfile = null;

            BroadWorksWebRequestR20 wr = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callcenterProfileUrlTemplate, callcenterId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);
            acdProfile = (BroadWorksSchema.Release.R20_0.ACDProfile)wr.SendReceive(typeof(BroadWorksSchema.Release.R20_0.ACDProfile));

            // If nothing was deserialized, the method returns null instead of a profile. The
            // callcenterId stored in the result is the one passed in, not one read from the
            // response.
            if (acdProfile != null)
            {
                aProfile = new AcdProfile(callcenterId, GetAcdType(acdProfile.type), GetHuntPolicy(acdProfile.policy));
            }

            return aProfile;
        }

        /// <summary>
        /// Translates the R20 device level to the Data enum. Any value not listed becomes Unknown,
        /// so new schema values never throw here.
        /// </summary>
        private DeviceProfiles.DeviceProfile.AccessDeviceLevel GetAccessDeviceLevel(BroadWorksSchema.Release.R20_0.AccessDeviceLevel level)
        {
            switch (level)
            {
                case BroadWorksSchema.Release.R20_0.AccessDeviceLevel.Group:
                    return BroadWorks.Data.DeviceProfiles.DeviceProfile.AccessDeviceLevel.Group;
                case BroadWorksSchema.Release.R20_0.AccessDeviceLevel.ServiceProvider:
                    return BroadWorks.Data.DeviceProfiles.DeviceProfile.AccessDeviceLevel.ServiceProvider;
                case BroadWorksSchema.Release.R20_0.AccessDeviceLevel.System:
                    return BroadWorks.Data.DeviceProfiles.DeviceProfile.AccessDeviceLevel.System;
                default:
                    return BroadWorks.Data.DeviceProfiles.DeviceProfile.AccessDeviceLevel.Unknown;
            }
        }
        /// <summary>
        /// Maps each of the five listed hunt policies to its Data counterpart. Any other value
        /// becomes Unknown.
        /// </summary>
        private AcdProfile.HuntPolicyType GetHuntPolicy(BroadWorksSchema.Release.R20_0.HuntPolicy huntPolicy)
        {
            switch (huntPolicy)
            {
                case BroadWorksSchema.Release.R20_0.HuntPolicy.Circular:
                    return AcdProfile.HuntPolicyType.Circular;
                case BroadWorksSchema.Release.R20_0.HuntPolicy.Regular:
                    return AcdProfile.HuntPolicyType.Regular;
                case BroadWorksSchema.Release.R20_0.HuntPolicy.Simultaneous:
                    return AcdProfile.HuntPolicyType.Simultaneous;
                case BroadWorksSchema.Release.R20_0.HuntPolicy.Uniform:
                    return AcdProfile.HuntPolicyType.Uniform;
                case BroadWorksSchema.Release.R20_0.HuntPolicy.Weighted:
                    return AcdProfile.HuntPolicyType.Weighted;
                default:
                    return AcdProfile.HuntPolicyType.Unknown;
            }
        }
        /// <summary>
        /// Maps Basic, Standard and Premium one-to-one. Any other ACD type becomes Unknown.
        /// </summary>
        private AcdProfile.ACDType GetAcdType(BroadWorksSchema.Release.R20_0.ACDType aCDType)
        {
            switch (aCDType)
            {
                case BroadWorksSchema.Release.R20_0.ACDType.Basic:
                    return AcdProfile.ACDType.Basic;
                case BroadWorksSchema.Release.R20_0.ACDType.Standard:
                    return AcdProfile.ACDType.Standard;
                case BroadWorksSchema.Release.R20_0.ACDType.Premium:
                    return AcdProfile.ACDType.Premium;
                default:
                    return AcdProfile.ACDType.Unknown;
            }
        }
    }
}
