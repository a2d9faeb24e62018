/*
 * Manages XSI event subscriptions over HTTP. Each subscribe method builds a Subscription that
 * names the target, event package, expiry and this listener's contact URL. It serializes that as
 * UTF-8 without a byte order mark, POSTs it to a URL built from the connection string and a
 * template, and wraps the reply in SubscriptionData. Refreshes use PUT, lookups use GET and
 * removal uses DELETE against the per-subscription URL. The shared SubscriptionTimeInSeconds is
 * lowered whenever a subscribe reply grants less, so later requests ask for the shorter time.
 * Lookups keep only subscriptions whose contact URI contains this instance's contact URL.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using BroadWorksSchema.Release.R17_sp4;
using ErrorInfo = BroadWorksSchema.Release.R17_sp4.ErrorInfo;
using ContactURL = BroadWorksSchema.Release.R17_sp4.ContactURL;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1
{
    /// <summary>
    /// Class with all intelligence regarding bw xsi event subscription with protocol version 3.1
    /// </summary>
    internal class HttpEventSubscriber : BaseEventSubscriber<EventPackage>
    {
        #region Private properties
        private const string Xsiversion = "17.sp4";

        /// <summary>
        /// Placeholder order differs between templates. Here {0} is the enterprise id and {1} is
        /// BaseXsiEventUrl. With base "events" and enterprise "e1" the result is
        /// "/events/v2.0/enterprise/e1".
        /// </summary>
        protected const string EnterpriseUrlTemplate = "/{1}/v2.0/enterprise/{0}";
        /// <summary>
        /// {0} is the service provider, {1} the group and {2} BaseXsiEventUrl, so the base segment
        /// comes first in the path even though it is the last argument.
        /// </summary>
        protected const string GroupUrlTemplate = "/{2}/v2.0/serviceprovider/{0}/group/{1}";
        protected const string UserUrlTemplate = "/{1}/v2.0/user/{0}";
        protected const string SubscribeUrlTemplate = "/{1}/v2.0/subscription/{0}";
        /// <summary>
        /// {0} subscriber id, {1} BaseXsiEventUrl, {2} application id. The values are inserted as
        /// given, with no URL escaping.
        /// </summary>
        protected const string SubscriptionsUrlTemplate = "/{1}/v2.0/subscription?subscriberId={0}&extAppId={2}";

        private readonly string _contactUrl;

        #endregion

        #region PublicMethods

        internal HttpEventSubscriber(BroadWorksConnectConfig connectConfig, IPEndPoint eventListnerEndPoint) : base(connectConfig)
        {
            Encoding = connectConfig.Encoding;
            _contactUrl = eventListnerEndPoint + "/brivevan/broadworks/presence";
            BwLog.LogOkMiddleLevel(
                "BroadWorks communication endpoint: " + connectConfig.HttpConnectConfig +
                "\r\nBroadWorks events destination endpoit: " + eventListnerEndPoint);
            // Cleared here. The lookup methods check it after each request and report failure once
            // it is set.
            StopSignal = false;

            PrepareSerialization();
        }

        /// <summary>
        /// Serializes one sample group subscription with the same settings a real request uses,
        /// then discards the output. A failure is only logged as a warning.
        /// </summary>
        private void PrepareSerialization()
        {
            try
            {
                string groupId = "grpid";
                var contactUrl = new ContactURL {uri = "http://" + _contactUrl};
                SerializeManager.SerializeObject(
                    new Subscription()
                    {
                        targetIdType = EntityType.Group,
                        targetId = groupId,
                        targetIdTypeSpecified = true,
                        applicationId = ApplicationId,
                        @event = EventPackage.AdvancedCall,
                        eventSpecified = true,
                        expires = SubscriptionTimeInSeconds,
                        expiresSpecified = true,
                        Item = contactUrl
                    }, typeof (Subscription), new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + ex.Message);
            }
        }
        #endregion
        #region Protected methods

        /// <summary>
        /// The service provider id goes into the URL and into the returned SubscriptionData. The
        /// group id is both the URL segment and the targetId.
        /// </summary>
        protected override SubscriptionData SubscribeGroup(string serviceproviderId, string groupId,
            EventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting event subscription for group: " + groupId + ", eventPackage: " +
                                   eventPackage);
            string url = ConnectConfig.HttpConnectConfig.ConnectString() +
                         string.Format(GroupUrlTemplate, serviceproviderId, groupId, ConnectConfig.BaseXsiEventUrl);
            var cUrl = new ContactURL {uri = "http://" + _contactUrl};
            var s = new Subscription()
            {
                targetIdType = EntityType.Group,
                targetId = groupId,
                targetIdTypeSpecified = true,
                Item = cUrl,
                applicationId = ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true

            };

            var resp = (Subscription)new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST)
            {
                Body = SerializeManager.SerializeObject(s, typeof(Subscription), new UTF8Encoding(false))
            }
            .SendReceive(typeof(Subscription));

            // Lowers the shared default when the server grants less. For example, asking 3600 and
            // receiving 1800 makes every later subscribe and update ask for 1800. A larger grant
            // leaves the default unchanged.
            if (resp.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(
                    $"Default subscriptionTime of {SubscriptionTimeInSeconds} seconds are changed to to new max subscription time of {resp.expires} seconds. All further subscriptions will use new default subscription time");
                SubscriptionTimeInSeconds = resp.expires;
            }

            // The subscriber recorded is the HTTP login user, and the expiry is the one the server
            // granted, not the one requested.
            return new SubscriptionData(ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Group, resp.subscriptionId, groupId, resp.expires, eventPackage, serviceproviderId)
            {
                ApplicationId = ApplicationId
            };
        }


        /// <summary>
        /// Subscribes to events based on enterpriseId subscription
        /// </summary>
        protected override SubscriptionData SubscribeEnterprise(string enterpriseId, EventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting event subscription for enterprise: " + enterpriseId + ", eventPackage: " +
                                   eventPackage);

            string url = ConnectConfig.HttpConnectConfig.ConnectString() +
                         string.Format(EnterpriseUrlTemplate, enterpriseId, ConnectConfig.BaseXsiEventUrl);
            var cUrl = new ContactURL {uri = "http://" + _contactUrl};
            // An enterprise is sent with target type ServiceProvider, using the enterprise id as
            // targetId.
            var s = new Subscription()
            {
                targetIdType = EntityType.ServiceProvider,
                targetId = enterpriseId,
                targetIdTypeSpecified = true,
                Item = cUrl,
                applicationId = ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true

            };

            var resp = (Subscription) new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST)
            {
                Body =
                    SerializeManager.SerializeObject(s, typeof(Subscription), new UTF8Encoding(false))
            }
            .SendReceive(typeof(Subscription));

            if (resp.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(
                    $"Default subscriptionTime of {SubscriptionTimeInSeconds} seconds are changed to to new max subscription time of {resp.expires} seconds. All further subscriptions will use new default subscription time");
                SubscriptionTimeInSeconds = resp.expires;
            }

            return new SubscriptionData(ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Enterprise, resp.subscriptionId, enterpriseId, resp.expires, eventPackage)
            {
                ApplicationId = ApplicationId
            };
        }

        /// <summary>
        /// Same POST flow as the group and enterprise methods, without the start log.
        /// initialSubscription is passed through to SubscriptionData.
        /// </summary>
        protected override SubscriptionData SubscribeUser(string broadWorksUserId, EventPackage eventPackage, bool initialSubscription)
        {
            //<serverType>/<version>/user/<user>   
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + string.Format(UserUrlTemplate, broadWorksUserId, ConnectConfig.BaseXsiEventUrl);
            var cUrl = new ContactURL {uri = "http://" + _contactUrl};
            var s = new Subscription()
            {
                Item = cUrl,
                applicationId = ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                targetIdType = EntityType.User,
                targetId = broadWorksUserId,
                targetIdTypeSpecified = true

            };

            var resp = (Subscription)new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST)
            {
                Body = SerializeManager.SerializeObject(s, typeof(Subscription), new UTF8Encoding(false))
            }
            .SendReceive(typeof(Subscription));

            if (resp.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(
                    $"Default subscriptionTime of {SubscriptionTimeInSeconds} seconds are changed to to new max subscription time of {resp.expires} seconds. All further subscriptions will use new default subscription time");
                SubscriptionTimeInSeconds = resp.expires;
            }

            return new SubscriptionData(ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.User, resp.subscriptionId, broadWorksUserId, resp.expires, eventPackage, initialSubscription)
            {
                ApplicationId = ApplicationId
            };
        }

        /// <summary>
        /// The PUT body carries only the contact URL and expiry, with no target or event. The
        /// returned data copies subscriber, level, target, event package and service provider from
        /// the existing entry, and takes the subscription id and expiry from the reply. The shared
        /// default time is not lowered here.
        /// </summary>
        protected override SubscriptionData UpdateSubscription(SubscriptionData subscriptionData)
        {
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + string.Format(SubscribeUrlTemplate, subscriptionData.SubscriptionId, ConnectConfig.BaseXsiEventUrl);
            var br = new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);
            var cUrl = new ContactURL {uri = "http://" + _contactUrl};
            var s = new Subscription()
            {
                Item = cUrl,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true
            };
            br.Body = SerializeManager.SerializeObject(s, typeof(Subscription), new UTF8Encoding(false));
            var resp = (Subscription)br.SendReceive(typeof(Subscription));

            return new SubscriptionData(subscriptionData.SubscriberId, subscriptionData.Level, resp.subscriptionId, subscriptionData.SubscripitonTargetId, resp.expires, subscriptionData.EventPackage, subscriptionData.ServiceproviderId)
            {
                ApplicationId = ApplicationId
            };
        }

        protected override bool GetSubscription(string subscriptionId, out SubscriptionData subscriptionData)
        {
            // Stays null on every false return.
            subscriptionData = null;
            try
            {
                string url = ConnectConfig.HttpConnectConfig.ConnectString() + string.Format(SubscribeUrlTemplate, subscriptionId, ConnectConfig.BaseXsiEventUrl);
                var br = new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);
                var subresp = (Subscription)br.SendReceive(typeof(Subscription));

                // A stop signal set while the request was in flight discards the reply and reports
                // not found.
                if (StopSignal)
                {
                    return false;
                }

                // Subscriptions whose contact URI does not contain this listener's contact URL, or
                // that carry no ContactURL item, are treated as not found.
                if (subresp != null && subresp.Item is BroadWorksSchema.Release.R17_sp4.ContactURL && ((BroadWorksSchema.Release.R17_sp4.ContactURL)subresp.Item).uri.Contains(_contactUrl))
                {
                    subscriptionData = new SubscriptionData(subresp.subscriberId,
                        General.GetSubLevel(subresp), subresp.subscriptionId, subresp.targetId,
                        subresp.expires, subresp.@event, subresp.targetGrpParentId) {ApplicationId = ApplicationId};

                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Adds entries to the caller's dictionary keyed by subscription id, overwriting any entry
        /// with the same id and never removing any.
        /// </summary>
        protected override bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, SubscriptionData> subscriptions)
        {
            try
            {
                string url = ConnectConfig.HttpConnectConfig.ConnectString() +
                             string.Format(SubscriptionsUrlTemplate, subscriberId, ConnectConfig.BaseXsiEventUrl, applicationId);
                var br = new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);
                var subList = (SubscriptionList) br.SendReceive(typeof(SubscriptionList));

                if (StopSignal)
                {
                    return false;
                }

                // An empty or missing list still returns true, leaving the dictionary as it was.
                if (subList != null && subList.subscription != null && subList.subscription.Length > 0)
                {
                    foreach (var subresp in subList.subscription)
                    {
                        // Same contact URL filter as GetSubscription, so subscriptions pointing at
                        // other listeners are skipped.
                        if (subresp != null && subresp.Item is BroadWorksSchema.Release.R17_sp4.ContactURL && ((BroadWorksSchema.Release.R17_sp4.ContactURL)subresp.Item).uri.Contains(_contactUrl))
                        {
                            subscriptions[subresp.subscriptionId] = new SubscriptionData(subresp.subscriberId,
                                General.GetSubLevel(subresp), subresp.subscriptionId, subresp.targetId,
                                subresp.expires, subresp.@event, subresp.targetGrpParentId) {ApplicationId = ApplicationId};
                        }
                    }
                }

                return true;
            }
            catch
            {
            }

            return false;
        }

        protected override void UnSubscribe(SubscriptionData data)
        {
            string url = ConnectConfig.HttpConnectConfig.ConnectString() +
                         string.Format(SubscribeUrlTemplate, data.SubscriptionId, ConnectConfig.BaseXsiEventUrl);

            var br = new BroadWorksWebRequestR17Sp4(url, ConnectConfig.HttpConnectConfig.User,
                ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE);
            // The response is disposed when the block ends. A status other than 200 is logged with
            // the request and response text and is not raised.
            using (HttpWebResponse unsuresp = br.SendReceive())
            {
                if (unsuresp.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogErrorMiddleLevel(
                        $"Error unsubscribing for: Target:{data.SubscripitonTargetId}, Level:{data.Level}, EventPackage:{data.EventPackage}. Request:{br.RequestString}. Response:{br.ResponseString()} ");
                }
            }
        }

        protected override Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo GetErrorInfo(string body)
        {
            try
            {
                // Parses the raw body with this subscriber's Encoding.
                var err = (ErrorInfo)SerializeManager.DeserializeObject(body, typeof(ErrorInfo), Encoding, null, null);
                return new Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo(err.summary, err.summaryEnglish, err.errorCode);
            }
            catch
            {
                // Any parse failure gives "Not available" for both texts, with code 0.
                return new Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo("Not available", "Not available", 0);
            }
        }

        #endregion
    }
}
