/*
 * Registers, renews, lists and removes Xsi event subscriptions over HTTP, with the contact URL
 * pointing at this process's event listener. Each subscribe method builds a Subscription,
 * serializes it as UTF-8 and posts it with a BroadWorksWebRequestR20 to a URL made from the
 * connect string, the base Xsi event path and the target ids. It then turns the Subscription
 * returned by the server into SubscriptionData. The shared SubscriptionTimeInSeconds is lowered
 * whenever a new subscription comes back with a shorter expiry, so later requests ask for less.
 * Lookups keep only subscriptions whose contact URL contains this listener's address, and they
 * return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Mod.BroadWorks.Logging;
using ErrorInfo = Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    internal class HttpEventSubscriber : BaseEventSubscriber<EventPackage>
    {
        /// <summary>
        /// The base Xsi event path fills {1} in every template except the group one, where {0} and
        /// {1} hold the service provider and group ids and the path goes in {2}. For example,
        /// enterprise id E1 with base path xsi-events gives /xsi-events/v2.0/enterprise/E1.
        /// </summary>
        protected const string EnterpriseUrlTemplate = "/{1}/v2.0/enterprise/{0}";
        protected const string GroupUrlTemplate = "/{2}/v2.0/serviceprovider/{0}/group/{1}";
        protected const string UserUrlTemplate = "/{1}/v2.0/user/{0}";
        protected const string SubscribeUrlTemplate = "/{1}/v2.0/subscription/{0}";
        /// <summary>
        /// The subscriber id goes in {0}, the base path in {1} and the application id in {2}, so
        /// the listing is filtered by both ids.
        /// </summary>
        protected const string SubscriptionsUrlTemplate = "/{1}/v2.0/subscription?subscriberId={0}&extAppId={2}";

        private readonly string _contactUrl;

        internal HttpEventSubscriber(BroadWorksConnectConfig connectConfig, IPEndPoint eventListnerEndPoint)
            : base(connectConfig)
        {
            ConnectConfig = connectConfig;
            Encoding = connectConfig.Encoding;
            _contactUrl = eventListnerEndPoint + "/brivevan/broadworks/presence";

            BwLog.LogOkMiddleLevel("BroadWorks communication endpoint: " + connectConfig.HttpConnectConfig + "\r\nBroadWorks events destination endpoit: " + eventListnerEndPoint, ConnectConfig.TenantId);
            StopSignal = false;
            PrepareSerialization();
        }

        /// <summary>
        /// Builds and serializes a sample group-level subscription once during construction and
        /// discards the text. Any failure is only logged as a warning, so construction continues.
        /// </summary>
        private void PrepareSerialization()
        {
            try
            {
                string groupId = "grpid";
                EventPackage eventPackage = EventPackage.AdvancedCall;
                Subscription subscription = new Subscription();
                ContactURL url = new ContactURL();

                subscription.targetIdType = EntityType.Group;
                subscription.targetId = groupId;
                subscription.targetIdTypeSpecified = true;

                url.uri = "http://" + _contactUrl;

                subscription.Item = url;
                subscription.applicationId = ApplicationId;
                subscription.@event = eventPackage;
                subscription.eventSpecified = true;
                subscription.expires = SubscriptionTimeInSeconds;
                subscription.expiresSpecified = true;
                string subVal = SerializeManager.SerializeObject(subscription, typeof(Subscription), new UTF8Encoding(false));
            }
            catch (Exception e)
            {
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + e.Message, null);
            }
        }

        /// <summary>
        /// Enterprise subscriptions are sent with target type ServiceProvider. The returned data
        /// takes the subscription id and expiry from the reply, not from the request.
        /// </summary>
        protected override SubscriptionData SubscribeEnterprise(string enterpriseId, EventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting event subscription for enterprise: " + enterpriseId + ", eventPackage: " + eventPackage, ConnectConfig.TenantId);
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(EnterpriseUrlTemplate, enterpriseId, ConnectConfig.BaseXsiEventUrl);
            ContactURL cUrl = new ContactURL
            {
                uri = "http://" + _contactUrl
            };

            Subscription subscription = new Subscription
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

            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, ConnectConfig.TenantId, true);
            req.Body = SerializeManager.SerializeObject(subscription, typeof(Subscription), new UTF8Encoding(false));
            Subscription response = (Subscription)req.SendReceive(typeof(Subscription));

            // If the reply grants less time, for example 1800 seconds against a requested 3600,
            // SubscriptionTimeInSeconds drops to 1800, and every later subscribe and renewal from
            // this instance asks for 1800. Nothing in this class raises it again.
            if (response.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", SubscriptionTimeInSeconds, response.expires), ConnectConfig.TenantId);
                SubscriptionTimeInSeconds = response.expires;
            }

            return new SubscriptionData(ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Enterprise, response.subscriptionId, enterpriseId, response.expires, eventPackage)
            {
                ApplicationId = ApplicationId,
            };
        }


        /// <summary>
        /// Same flow and expiry-lowering rule as the enterprise case, but for a group under a
        /// service provider. The service provider id is stored in the returned data, and
        /// UpdateSubscription carries it forward.
        /// </summary>
        protected override SubscriptionData SubscribeGroup(string serviceproviderId, string groupId, EventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting event subscription for group: " + groupId + ", eventPackage: " + eventPackage, ConnectConfig.TenantId);
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(GroupUrlTemplate, serviceproviderId, groupId, ConnectConfig.BaseXsiEventUrl);
            ContactURL cUrl = new ContactURL
            {
                uri = "http://" + _contactUrl
            };

            Subscription subscription = new Subscription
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

            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, ConnectConfig.TenantId, true);
            req.Body = SerializeManager.SerializeObject(subscription, typeof(Subscription), new UTF8Encoding(false));
            Subscription response = (Subscription)req.SendReceive(typeof(Subscription));

            if (response.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", SubscriptionTimeInSeconds, response.expires), ConnectConfig.TenantId);
                SubscriptionTimeInSeconds = response.expires;
            }

            return new SubscriptionData(ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Group, response.subscriptionId, groupId, response.expires, eventPackage, serviceproviderId)
            {
                ApplicationId = ApplicationId,
            };
        }


        /// <summary>
        /// User-level subscription. Unlike the enterprise and group cases it logs nothing before
        /// sending, and initialSubscription is only passed through into the returned data.
        /// </summary>
        protected override SubscriptionData SubscribeUser(string broadWorksUserId, EventPackage eventPackage, bool initialSubscription)
        {
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(UserUrlTemplate, broadWorksUserId, ConnectConfig.BaseXsiEventUrl);
            ContactURL cUrl = new ContactURL
            {
                uri = "http://" + _contactUrl
            };

            Subscription subscription = new Subscription
            {
                Item = cUrl,
                applicationId = ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                targetIdType = EntityType.User,
                targetId = broadWorksUserId,
                targetIdTypeSpecified = true,
            };

            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, ConnectConfig.TenantId, true);
            req.Body = SerializeManager.SerializeObject(subscription, typeof(Subscription), new UTF8Encoding(false));
            Subscription response = (Subscription)req.SendReceive(typeof(Subscription));

            if (response.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", SubscriptionTimeInSeconds, response.expires), ConnectConfig.TenantId);
                SubscriptionTimeInSeconds = response.expires;
            }

            return new SubscriptionData(ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.User, response.subscriptionId, broadWorksUserId, response.expires, eventPackage, initialSubscription)
            {
                ApplicationId = ApplicationId,
            };

        }

        /// <summary>
        /// Renews by a PUT to the subscription's own URL, sending only the contact URL and the
        /// current default expiry. Level, target, event package and service provider id are copied
        /// from the old data, while the id and expiry come from the reply. The expiry-lowering rule
        /// of the subscribe methods is not applied here.
        /// </summary>
        protected override SubscriptionData UpdateSubscription(SubscriptionData subscriptionData)
        {
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscribeUrlTemplate, subscriptionData.SubscriptionId, ConnectConfig.BaseXsiEventUrl);
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, ConnectConfig.TenantId, true);

            ContactURL cUrl = new ContactURL
            {
                uri = "http://" + _contactUrl
            };

            Subscription subscription = new Subscription
            {
                Item = cUrl,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true
            };

            req.Body = SerializeManager.SerializeObject(subscription, typeof(Subscription), new UTF8Encoding(false));
            Subscription response = (Subscription)req.SendReceive(typeof(Subscription));

            return new SubscriptionData(subscriptionData.SubscriberId, subscriptionData.Level, response.subscriptionId, subscriptionData.SubscripitonTargetId, response.expires, subscriptionData.EventPackage, subscriptionData.ServiceproviderId)
            {
                ApplicationId = ApplicationId,
            };
        }

        /// <summary>
        /// Reports true only when the subscription exists and its contact URL contains this
        /// listener's address. A subscription pointing elsewhere, StopSignal being set after the
        /// reply, or any exception all give false, with subscriptionData left null.
        /// </summary>
        protected override bool GetSubscription(string subscriptionId, out SubscriptionData subscriptionData)
        {
            subscriptionData = null;
            try
            {
                string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscribeUrlTemplate, subscriptionId, ConnectConfig.BaseXsiEventUrl);
                BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, ConnectConfig.TenantId, true);
                Subscription response = (Subscription)req.SendReceive(typeof(Subscription));

                if (StopSignal)
                {
                    return false;
                }

                // This is a substring match, so a contact URL that only contains this address, for
                // example one with a longer path or an https scheme, still counts.
                if (response != null && response.Item is ContactURL && ((ContactURL)response.Item).uri.Contains(_contactUrl))
                {
                    // The level comes from the reply's target type through GetSubLevel, so a reply
                    // without a target type is treated as user level.
                    subscriptionData = new SubscriptionData(response.subscriberId, Event.R20_0.General.GetSubLevel(response), response.subscriptionId, response.targetId, response.expires, response.@event, response.targetGrpParentId)
                    {
                        ApplicationId = ApplicationId,
                    };
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }



        /// <summary>
        /// Adds the listed subscriptions that point at this listener to the caller's dictionary,
        /// keyed by subscription id, so a repeated id overwrites the earlier entry. It returns true
        /// after a successful request even when the list is empty or nothing matches. It returns
        /// false when StopSignal is set after the reply, leaving the dictionary as it was, or on
        /// any exception, which can occur after some entries were already added.
        /// </summary>
        protected override bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, SubscriptionData> subscriptions)
        {
            try
            {
                string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscriptionsUrlTemplate, subscriberId, ConnectConfig.BaseXsiEventUrl, applicationId);
                BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, ConnectConfig.TenantId, true);
                SubscriptionList response = (SubscriptionList)req.SendReceive(typeof(SubscriptionList));

                if (StopSignal)
                {
                    return false;
                }

                if (response != null && response.subscription != null && response.subscription.Length > 0)
                {
                    foreach (var subscription in response.subscription)
                    {
                        if (subscription != null && subscription.Item is ContactURL && ((ContactURL)subscription.Item).uri.Contains(_contactUrl))
                        {
                            subscriptions[subscription.subscriptionId] = new SubscriptionData(subscription.subscriberId, Event.R20_0.General.GetSubLevel(subscription), subscription.subscriptionId, subscription.targetId, subscription.expires, subscription.@event, subscription.targetGrpParentId)
                            {
                                ApplicationId = ApplicationId,
                            };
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

        /// <summary>
        /// A non-OK status is logged with the request and response text but not thrown, while
        /// exceptions raised during sending propagate to the caller. The using block disposes the
        /// response on both paths.
        /// </summary>
        protected override void UnSubscribe(SubscriptionData data)
        {
            string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscribeUrlTemplate, data.SubscriptionId, ConnectConfig.BaseXsiEventUrl);
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE, ConnectConfig.TenantId, true);
            using (HttpWebResponse response = req.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogErrorMiddleLevel(String.Format("Error unsubscribing for: Target:{0}, Level:{1}, EventPackage:{2}. Request:{3}. Response:{4} ", data.SubscripitonTargetId, data.Level, data.EventPackage, req.RequestString, req.ResponseString()), null);
                }
            }
        }

        /// <summary>
        /// Maps an Xsi error body, read with the configured encoding, into the shared ErrorInfo
        /// type. If parsing or mapping fails, it returns a placeholder with "Not available" texts
        /// and code 0 instead of throwing.
        /// </summary>
        protected override ErrorInfo GetErrorInfo(string body)
        {
            try
            {
                BroadWorksSchema.Release.R20_0.ErrorInfo rawInfo = SerializeManager.DeserializeObject<BroadWorksSchema.Release.R20_0.ErrorInfo>(body, Encoding);
                return new ErrorInfo(rawInfo.summary,rawInfo.summaryEnglish,rawInfo.errorCode);
            }
            catch 
            {
                return new ErrorInfo("Not available","Not available",0);
            }
        }
    }
}
