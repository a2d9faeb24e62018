/*
 * Builds the SIP presence provider from presence data and call center users and acts as its
 * ISipConfig. The three config properties read the SIP user proxy section from ConfReader on every
 * access instead of caching it at Init.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.GenericSip;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cSipPresenceProvider : FeatureComponent<SipPresenceProvider>, ISipConfig
    {
        ConfReader confReader;

        /// <summary>
        /// The base constructor is called with no feature license, unlike the other operator
        /// components here.
        /// </summary>
        internal cSipPresenceProvider()
            : base()
        {
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
        }

        protected override void Init(out SipPresenceProvider data)
        {
            PresenceDataProvider pdp = GetArgument<PresenceDataProvider>();
            CallCenterUserProvider callcenteruserprovider = GetArgument<CallCenterUserProvider>();
            confReader = GetArgument<ConfReader>();

            data = new SipPresenceProvider(pdp, callcenteruserprovider, this);
        }

        /// <summary>
        /// These getters use confReader, which is set only in Init, so they rely on Init having run
        /// first.
        /// </summary>
        string ISipConfig.SubscriptionField
        {
            get
            {
                return confReader.GetSipUserProxyConfig()[SipUserProxy.userSubscriptionFixedDbField];
            }
        }

        string ISipConfig.SubscriptionPrefix
        {
            get
            {
                return confReader.GetSipUserProxyConfig()[SipUserProxy.userSubscriptionFixedPrefix];
            }
        }

        string ISipConfig.SubscriptionSuffix
        {
            get
            {
                return confReader.GetSipUserProxyConfig()[SipUserProxy.userSubscriptionFixedSuffix];
            }
        }

    }
}
