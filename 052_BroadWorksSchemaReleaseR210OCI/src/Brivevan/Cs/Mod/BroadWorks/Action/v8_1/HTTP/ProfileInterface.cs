/*
 * Reads user and call-center profiles over HTTP GET and converts the R17 sp4 schema objects into
 * this application's Data.Profile and AcdProfile types. User requests fill the profile template
 * with the user id, and call-center requests fill the call-center template with the call-center
 * id. Both are prefixed by the connect config's connection string. Optional numeric fields whose
 * Specified flag is false become -1, and schema enum values not listed in the mapping methods
 * become Unknown. The connect config given at construction is the only state.
 */
using System;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.Presence.Provider;

using BroadWorksSchema.Release.R17_sp4;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    public class ProfileInterface : IBwProfile2
    {
        private BroadWorksConnectConfig connectInfo = null;

        /// <summary>
        /// Both templates are protected, so derived classes can reuse them. In each, {0} is the id
        /// and {1} the base action path.
        /// </summary>
        protected const string profileUrlTemplate = "/{1}/v2.0/user/{0}/profile";
        protected const string callcenterProfileUrlTemplate = "/{1}/v2.0/callcenter/{0}/profile";

        internal ProfileInterface(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        public bool AuthenticateProfile(string userId, string password)
        {
            // Sends the GET with the user id and password passed in, rather than with the
            // configured account used everywhere else in this class.
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(profileUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                         userId,
                                                         password,
                                                         ZyWebRequest.HttpMethod.GET);            
            
            BroadWorksSchema.Release.R17_sp4.Profile profile = request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.Profile)) as BroadWorksSchema.Release.R17_sp4.Profile;

            return true;
        }

        public Data.Profile GetBroadWorksProfile(string userId)
        {
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(profileUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.GET);

            BroadWorksSchema.Release.R17_sp4.Profile bwProfile = request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.Profile)) as BroadWorksSchema.Release.R17_sp4.Profile;

            // Maps the schema profile field by field. A missing isEnterprise becomes false, and a
            // missing passwordExpiresDays or countryCode becomes -1; for example, a profile
            // without a countryCode element yields -1 rather than 0. The fac, registrations,
            // scheduleList and portalPasswordChange values are passed on as the schema holds them.
            Data.Profile prof = new Data.Profile(new Data.UserDetails(bwProfile.details.groupId,
                                                                        new Data.ServiceProvider((bwProfile.details.serviceProvider.isEnterpriseSpecified ? bwProfile.details.serviceProvider.isEnterprise : false),
                                                                                            bwProfile.details.serviceProvider.Value),
                                                                        bwProfile.details.number,
                                                                        bwProfile.details.extension,
                                                                        bwProfile.details.userId,
                                                                        bwProfile.details.firstName,
                                                                        bwProfile.details.lastName,
                                                                        bwProfile.details.hiranganaLastName,
                                                                        bwProfile.details.hiranganaFirstName),
                                                      new Data.UserAdditionalDetails(bwProfile.additionalDetails.mobile,
                                                                                bwProfile.additionalDetails.yahooId, 
                                                                                bwProfile.additionalDetails.pager,
                                                                                bwProfile.additionalDetails.emailAddress,
                                                                                bwProfile.additionalDetails.title,
                                                                                bwProfile.additionalDetails.location, 
                                                                                bwProfile.additionalDetails.addressLine1,
                                                                                bwProfile.additionalDetails.addressLine2,
                                                                                bwProfile.additionalDetails.city,
                                                                                bwProfile.additionalDetails.state,
                                                                                bwProfile.additionalDetails.zip, 
                                                                                bwProfile.additionalDetails.country,
                                                                                bwProfile.additionalDetails.department),
                                                      (bwProfile.passwordExpiresDaysSpecified ? bwProfile.passwordExpiresDays : -1),
                                                      bwProfile.fac,
                                                      bwProfile.registrations,
                                                      bwProfile.scheduleList,
                                                      bwProfile.portalPasswordChange,
                                                      (bwProfile.countryCodeSpecified ? bwProfile.countryCode : -1));
            return prof;
        }

        public AcdProfile GetBroadWorksCallCenterProfile(string callcenterId)
        {
            AcdProfile prof = null;
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(callcenterProfileUrlTemplate, callcenterId, connectInfo.BaseXsiActionUrl),
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.GET);

            // A response that is not an ACDProfile leaves prof null, so the caller receives null.
            ACDProfile bwProfile = request.SendReceive(typeof(ACDProfile)) as ACDProfile;

            if (bwProfile != null)
            {                
                // The call-center id is taken from the argument rather than the response; only the
                // type and hunt policy come from the server.
                prof = new AcdProfile(callcenterId,
                                      GetAcdType(bwProfile.type),
                                      GetHuntPolicy(bwProfile.policy));
                    
            }

            return prof;
        }

        /// <summary>
        /// Maps each listed schema hunt policy to the value of the same name; any value not listed
        /// becomes Unknown.
        /// </summary>
        private AcdProfile.HuntPolicyType GetHuntPolicy(HuntPolicy huntPolicy)
        {
            switch(huntPolicy)
            {
                case HuntPolicy.Circular:
                    return AcdProfile.HuntPolicyType.Circular;

                case HuntPolicy.Regular:
                    return AcdProfile.HuntPolicyType.Regular;

                case HuntPolicy.Simultaneous:
                    return AcdProfile.HuntPolicyType.Simultaneous;

                case HuntPolicy.Uniform:
                    return AcdProfile.HuntPolicyType.Uniform;

                case HuntPolicy.Weighted:
                    return AcdProfile.HuntPolicyType.Weighted;

                default:
                    return AcdProfile.HuntPolicyType.Unknown;
            }
        }

        /// <summary>
        /// Basic, Standard and Premium map by name. Any other schema value becomes Unknown rather
        /// than causing a failure.
        /// </summary>
        private AcdProfile.ACDType GetAcdType(BroadWorksSchema.Release.R17_sp4.ACDType aCDType)
        {
            switch (aCDType)
            {
                case BroadWorksSchema.Release.R17_sp4.ACDType.Basic:
                    return AcdProfile.ACDType.Basic;
                case BroadWorksSchema.Release.R17_sp4.ACDType.Standard:
                    return AcdProfile.ACDType.Standard;
                case BroadWorksSchema.Release.R17_sp4.ACDType.Premium:
                    return AcdProfile.ACDType.Premium;
                default:
                    return AcdProfile.ACDType.Unknown;
            }
        }
    }
}
