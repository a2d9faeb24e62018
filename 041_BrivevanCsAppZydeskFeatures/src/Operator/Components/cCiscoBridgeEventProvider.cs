/*
 * Builds the Cisco bridge event provider for the configured PBX and acts as its IConfig, turning
 * raw numbers into subscription ids, regex-cleaned numbers and failover-prefixed numbers. Init
 * picks either the real Cisco provider or an inert one and passes this component in as the config.
 * It then caches the partition, the number-format expression and the failover prefix that the
 * three IConfig methods read.
 */
using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.Operator.PBX.Cisco;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cCiscoBridgeEventProvider : FeatureComponent<CiscoBridgeEventProvider>, IConfig
    {
        ConfReader confReader;
        /// <summary>
        /// These three fields are set from configuration at the end of Init, and the IConfig
        /// methods below see them unset until then.
        /// </summary>
        string partition;
        string numberformatexpression;
        string cucmFailoverPrefix;

        public cCiscoBridgeEventProvider()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequirePreComponent<IniData, cIniData>();
            RequireBackendComponent<UserPbxProvider, cUserPbxProvider>();
        }

        protected override void Init(out CiscoBridgeEventProvider data)
        {
            CallCenterUserProvider callcenteruserprovider = GetArgument<CallCenterUserProvider>();
            confReader = GetArgument<ConfReader>();
            Pbx pbx = GetArgument<UserPbxProvider>().Pbx;
            PresenceDataProvider presenceprovider = GetArgument<PresenceDataProvider>();
            
            ICiscoBridgeEventProvider eventprovider;
            // Only Cisco, CiscoExpress and C9 get the working Cisco provider. Every other PBX gets
            // the inert provider, so a CiscoBridgeEventProvider is created on every PBX.
            if(pbx == Pbx.Cisco || pbx == Pbx.CiscoExpress || pbx == Pbx.C9)
            {
                eventprovider = new CiscoEventProvider(presenceprovider, callcenteruserprovider, this);
            }
            else
            {
                eventprovider = new InertEventProvider(callcenteruserprovider, this);
            }

            data = new CiscoBridgeEventProvider(eventprovider);
            var interface_conf = confReader.GetInterfacesConfig();
            numberformatexpression = interface_conf[ConfInterfaces.cucmFailoverNumberFormat];
            partition = confReader.GetCiscoUserProxyConfig()[CiscoUserProxy.overridePartition];
            cucmFailoverPrefix = interface_conf[ConfInterfaces.cucmFailoverPrefix];  
        }

        string IConfig.BuildSubscriptionIdFromNumber(string number)
        {
            // Joins the number and the partition with a colon, e.g. "1234" with partition "P"
            // gives "1234:P". A null partition formats as empty, giving "1234:".
            return String.Format("{0}:{1}", number, partition);
        }

        string IConfig.RegexNumber(string number)
        {
            // Removes every match of the configured expression from the number, so with "[^0-9]"
            // the input "+45 12" becomes "4512". When no expression is configured, the number is
            // returned unchanged.
            if (!String.IsNullOrEmpty(numberformatexpression))
            {
                try
                {
                    Log.LogOkLowLevel("Brivevan.Cs.Mod.Operator.PBX.IConfig", "Using regex: " + numberformatexpression);

                    // The pattern is compiled again on each call. An invalid pattern throws here
                    // and a null number throws in Replace; both land in the catch, which logs and
                    // returns the original number.
                    System.Text.RegularExpressions.Regex r =
                    new System.Text.RegularExpressions.Regex(numberformatexpression);
                    return r.Replace(number, "");
                }
                catch (Exception e)
                {
                    Log.LogExceptionMiddleLevel("Brivevan.Cs.Mod.Operator.PBX.IConfig", "RegexNumber, Cannot transform number: " + number, e);
                }
            }
            return number;
        }

        string IConfig.CucmFailoverPrefix(string number)
        {
            // Prepends the prefix as it stands, e.g. "9" and "1234" give "91234". When no prefix
            // is configured, the number passes through unchanged.
            if (!String.IsNullOrEmpty(cucmFailoverPrefix))
            {
                return cucmFailoverPrefix + number;
            }
            else
                return number;
        }
    }
}
