/*
 * Fetches BroadWorks R21 user, device and call center profiles over HTTP and turns the responses
 * into the program's own data types. Most public methods build a URL by filling a template with an
 * id and the base action path, append it to the connection string, send a GET through
 * BroadWorksWebRequestR21 and cast the deserialized response to the expected schema type. Private
 * switch methods map schema enums onto local enums and fall back to Unknown. The connect config
 * stored by the constructor is the only shared state, and every request reads its tenant id from
 * it.
 */
using System;
using System.Linq;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    public class ProfileInterface : IBwProfile3
    {
        
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create an instance;
        /// the stored config supplies the host, base path, service credentials and tenant for every
        /// later request.
        /// </summary>
        internal ProfileInterface(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        /// <summary>
        /// Sends the caller's own user id and password to that user's profile URL. The parsed
        /// profile is not read, and no path returns false, so the result depends only on
        /// SendReceive returning.
        /// </summary>
        public bool AuthenticateProfile(string userId, string password)
        {
            // In the template, {1} is the base action path and {0} is the id, the reverse of the
            // argument order. With userId "alice" and base path "xsi", the suffix is
            // "/xsi/v2.0/user/alice/profile".
            BroadWorksWebRequestR21 webReq = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(profileUrlTemplate, userId, connectInfo.BaseXsiActionUrl), userId, password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            BroadWorksSchema.Release.R21_0.Profile profile = (BroadWorksSchema.Release.R21_0.Profile)webReq.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Profile));
            return true;
        }

        /// <summary>
        /// Unlike AuthenticateProfile, this request uses the configured service user and password,
        /// so any user's profile can be read with one set of credentials.
        /// </summary>
        public Profile GetBroadWorksProfile(string userId)
        {
            BroadWorksWebRequestR21 webReq = new BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(profileUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            BroadWorksSchema.Release.R21_0.Profile myProfile = (BroadWorksSchema.Release.R21_0.Profile)webReq.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Profile));

            // Optional numeric fields are guarded by their Specified flags: a missing
            // passwordExpiresDays or countryCode becomes -1, and a missing isEnterprise becomes
            // false. The details and additionalDetails objects are dereferenced directly, with no
            // null check.
            return new Profile(
                new UserDetails(myProfile.details.groupId,
                                new ServiceProvider(myProfile.details.serviceProvider.isEnterpriseSpecified ? myProfile.details.serviceProvider.isEnterprise : false,
                                                    myProfile.details.serviceProvider.Value),
                                myProfile.details.number,
                                myProfile.details.extension,
                                myProfile.details.userId,
                                myProfile.details.firstName,
                                myProfile.details.lastName,
                                myProfile.details.hiranganaLastName,
                                myProfile.details.hiranganaFirstName),
                new UserAdditionalDetails(myProfile.additionalDetails.mobile,
                                            myProfile.additionalDetails.yahooId,
                                            myProfile.additionalDetails.pager,
                                            myProfile.additionalDetails.emailAddress,
                                            myProfile.additionalDetails.title,
                                            myProfile.additionalDetails.location,
                                            myProfile.additionalDetails.addressLine1,
                                            myProfile.additionalDetails.addressLine2,
                                            myProfile.additionalDetails.city,
                                            myProfile.additionalDetails.state,
                                            myProfile.additionalDetails.zip,
                                            myProfile.additionalDetails.country,
                                            myProfile.additionalDetails.department),
                myProfile.passwordExpiresDaysSpecified ? myProfile.passwordExpiresDays : -1,
                myProfile.fac,
                myProfile.registrations,
                myProfile.scheduleList,
                myProfile.portalPasswordChange,
                myProfile.countryCodeSpecified ? myProfile.countryCode : -1);
        }

        /// <summary>
        /// Reads the device list from the "/profile/device" URL with the service credentials and
        /// copies each access device into a DeviceProfile.
        /// </summary>
        public DeviceProfiles GetBroadWorksDeviceProfile(string userId)
        {
            DeviceProfiles returnProfile = new DeviceProfiles();
            BroadWorksWebRequestR21 webReq = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(deviceProfileUrlTemplate, userId, connectInfo.BaseXsiActionUrl), this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            BroadWorksSchema.Release.R21_0.AccessDevices1 accessDeviceObj = (BroadWorksSchema.Release.R21_0.AccessDevices1)webReq.SendReceive(typeof(BroadWorksSchema.Release.R21_0.AccessDevices1));
            
            // The result array is sized from the response and filled by index, so the returned
            // profile list keeps the order the server sent; a missing device list yields an empty
            // array.
            returnProfile.Profiles = new DeviceProfiles.DeviceProfile[accessDeviceObj.accessDevice == null ? 0 : accessDeviceObj.accessDevice.Count()];
            // The null test in the loop condition means a response with no device list skips the
            // loop and leaves the zero-length array built above.
            for (int i=0; accessDeviceObj.accessDevice != null && i < accessDeviceObj.accessDevice.Length; i++)
            {
                BroadWorksSchema.Release.R21_0.AccessDevice device = accessDeviceObj.accessDevice[i];
                // Credentials come from the nested deviceUserNamePassword object; when it is
                // absent, both DeviceUserName and DevicePassword are null, not empty strings.
                returnProfile.Profiles[i] = new DeviceProfiles.DeviceProfile()
                {
                    Version = device.version,
                    DeviceLevel = this.GetAccessDeviceLevel(device.deviceLevel),
                    DeviceLinePort = device.deviceLinePort,
                    DeviceName = device.deviceName,
                    DevicePassword = device.deviceUserNamePassword != null ? device.deviceUserNamePassword.password : null,
                    DeviceType = device.deviceType,
                    DeviceTypeUrl = device.deviceTypeUrl,
                    DeviceUserName = device.deviceUserNamePassword != null ? device.deviceUserNamePassword.userName : null,
                };
            }
            return returnProfile;
        }

        /// <summary>
        /// The path is used as the whole URL, with no connection string or template added, and the
        /// caller's credentials are sent. The response is returned as a raw string, not a schema
        /// object. The last constructor argument is false here, while every other request passes
        /// true.
        /// </summary>
        public string GetDeviceConfiguration(string path, string userId, string password)
        {
            BroadWorksWebRequestR21 webReq = new BroadWorksWebRequestR21(path, userId, password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, false);

            return (string)webReq.SendReceive(typeof(string));            
        }

        /// <summary>
        /// Returns null when SendReceive yields no profile; otherwise the result holds the id that
        /// was passed in, not a value read from the response.
        /// </summary>
        public AcdProfile GetBroadWorksCallCenterProfile(string callcenterId)
        {
            AcdProfile returnProfile = null;
            BroadWorksSchema.Release.R21_0.ACDProfile profile = null;

            BroadWorksWebRequestR21 webReq = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(callcenterProfileUrlTemplate, callcenterId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            profile = (BroadWorksSchema.Release.R21_0.ACDProfile)webReq.SendReceive(typeof(BroadWorksSchema.Release.R21_0.ACDProfile));

            if (profile != null)
            {
                // Type and hunt policy go through the enum converters below, so schema values they
                // don't list become Unknown instead of causing an error.
                returnProfile = new AcdProfile(callcenterId, this.GetAcdType(profile.type), this.GetHuntPolicy(profile.policy));
            }

            return returnProfile;
        }

        #region enum conversion

        /// <summary>
        /// Maps the schema's device level onto the local enum. Any value other than Group,
        /// ServiceProvider or System becomes Unknown.
        /// </summary>
        private DeviceProfiles.DeviceProfile.AccessDeviceLevel GetAccessDeviceLevel(BroadWorksSchema.Release.R21_0.AccessDeviceLevel level)
        {
            switch (level)
            {
                case BroadWorksSchema.Release.R21_0.AccessDeviceLevel.Group:
                    return DeviceProfiles.DeviceProfile.AccessDeviceLevel.Group;
                case BroadWorksSchema.Release.R21_0.AccessDeviceLevel.ServiceProvider:
                    return DeviceProfiles.DeviceProfile.AccessDeviceLevel.ServiceProvider;
                case BroadWorksSchema.Release.R21_0.AccessDeviceLevel.System:
                    return DeviceProfiles.DeviceProfile.AccessDeviceLevel.System;
                default:
                    return DeviceProfiles.DeviceProfile.AccessDeviceLevel.Unknown;
            }
        }
        /// <summary>
        /// Handles the five hunt policies the schema defines here. Any other value becomes
        /// HuntPolicyType.Unknown.
        /// </summary>
        private AcdProfile.HuntPolicyType GetHuntPolicy(BroadWorksSchema.Release.R21_0.HuntPolicy huntPolicy)
        {
            switch (huntPolicy)
            {
                case BroadWorksSchema.Release.R21_0.HuntPolicy.Circular:
                    return AcdProfile.HuntPolicyType.Circular;
                case BroadWorksSchema.Release.R21_0.HuntPolicy.Regular:
                    return AcdProfile.HuntPolicyType.Regular;
                case BroadWorksSchema.Release.R21_0.HuntPolicy.Simultaneous:
                    return AcdProfile.HuntPolicyType.Simultaneous;
                case BroadWorksSchema.Release.R21_0.HuntPolicy.Uniform:
                    return AcdProfile.HuntPolicyType.Uniform;
                case BroadWorksSchema.Release.R21_0.HuntPolicy.Weighted:
                    return AcdProfile.HuntPolicyType.Weighted;
                default:
                    return AcdProfile.HuntPolicyType.Unknown;
            }
        }
        /// <summary>
        /// Basic, Standard and Premium map directly; anything else becomes ACDType.Unknown.
        /// </summary>
        private AcdProfile.ACDType GetAcdType(BroadWorksSchema.Release.R21_0.ACDType aCDType)
        {
            switch (aCDType)
            {
                case BroadWorksSchema.Release.R21_0.ACDType.Basic:
                    return AcdProfile.ACDType.Basic;
                case BroadWorksSchema.Release.R21_0.ACDType.Standard:
                    return AcdProfile.ACDType.Standard;
                case BroadWorksSchema.Release.R21_0.ACDType.Premium:
                    return AcdProfile.ACDType.Premium;
                default:
                    return AcdProfile.ACDType.Unknown;
            }
        }
        #endregion

        /// <summary>
        /// Set once by the constructor and never reassigned, so all calls on an instance share one
        /// host, tenant and service account.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;
        /// <summary>
        /// Each template expects the base path as argument {1} and the user or call center id as
        /// {0}. The device and call center URLs follow the same pattern under different resource
        /// paths.
        /// </summary>
        protected const string profileUrlTemplate = @"/{1}/v2.0/user/{0}/profile";
        protected const string deviceProfileUrlTemplate = @"/{1}/v2.0/user/{0}/profile/device";
        protected const string callcenterProfileUrlTemplate = @"/{1}/v2.0/callcenter/{0}/profile";

    }

}
