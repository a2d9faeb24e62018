/*
 * Subscribes this listener to BroadWorks Xsi events over HTTP, then reads back, renews or removes
 * those subscriptions. Each Subscribe method builds a target URL from a template and posts a
 * Subscribe body that points BroadWorks at the presence contact URL built in the constructor. It
 * then wraps the response's id and expiry in SubscriptionData. UpdateSubscription, GetSubscription
 * and UnSubscribe address one subscription by id with PUT, GET and DELETE, and GetSubscriptions
 * lists them by subscriber and application. SubscriptionTimeInSeconds is shared state: when the
 * server grants a shorter expiry than requested, the subscribe methods lower it, and later
 * subscribes and updates ask for that value.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using BroadWorksSchema.Release.R14;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v1_0
{
    class EventSubscriber : BaseEventSubscriber<EventPackage>
    {
        /// <summary>
        /// Passed as the version argument to every BroadWorksWebRequest built in this class.
        /// </summary>
        private const string Xsiversion = "14";
               
        /// <summary>
        /// In every template the base Xsi event URL fills {1}, or {2} for groups, and the result is
        /// appended to the connect string. For example, GroupUrlTemplate with "sp1", "g1" and a
        /// base of "ev" gives "/ev/v1.0/serviceprovider/sp1/group/g1".
        /// </summary>
        protected const string EnterpriseUrlTemplate = "/{1}/v1.0/enterprise/{0}";
        protected const string GroupUrlTemplate = "/{2}/v1.0/serviceprovider/{0}/group/{1}";
        protected const string UserUrlTemplate = "/{1}/v1.0/user/{0}";
        /// <summary>
        /// Addresses a single subscription by its id; update, lookup and delete all use it.
        /// </summary>
        protected const string SubscribeUrlTemplate = "/{1}/v1.0/subscription/{0}";
        /// <summary>
        /// {0} takes the subscriber id and {2} the application id, and both are inserted into the
        /// query string as given.
        /// </summary>
        protected const string SubscriptionsUrlTemplate = "/{1}/v1.0/subscription?subscriberId={0}&extAppId={2}";

        /// <summary>
        /// Sent as the contact uri in every subscribe and update body. It is also how the lookup
        /// methods recognise this listener's own subscriptions among those the server returns.
        /// </summary>
        private readonly string _contactUrl;

        internal EventSubscriber(BroadWorksConnectConfig connectConfig, IPEndPoint eventListnerEndPoint)
            : base(connectConfig)
        {
            ConnectConfig = connectConfig;
            Encoding = connectConfig.Encoding;
            // IPEndPoint's string form is "address:port", so the value is
            // "address:port/brivevan/broadworks/presence"; the scheme is sent separately as
            // TransportScheme.http in each Contact.
            _contactUrl = eventListnerEndPoint + "/brivevan/broadworks/presence";
            BwLog.LogOkMiddleLevel(
                                      "BroadWorks communication endpoint: " + connectConfig.HttpConnectConfig +
                                      "\r\nBroadWorks events destination endpoit: " + eventListnerEndPoint);

            // StopSignal starts cleared, so GetSubscription and GetSubscriptions run through their
            // lists until something else sets it.
            StopSignal = false;
        }

        /// <summary>
        /// Subscribes a whole group under a service provider. Only the URL differs from the
        /// enterprise and user variants. The service provider id is stored in the returned
        /// SubscriptionData so UpdateSubscription can carry it over.
        /// </summary>
        protected override SubscriptionData SubscribeGroup(
            string serviceproviderId, string groupId, EventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting event subscription for group: " + groupId + ", eventPackage: " + eventPackage);
            var url = ConnectConfig.HttpConnectConfig.ConnectString() +
                      string.Format(GroupUrlTemplate, serviceproviderId, groupId, ConnectConfig.BaseXsiEventUrl);

            // expiresSpecified must be true, or the XML serializer leaves expires out of the
            // request body.
            var requestBody = new Subscribe
                              {
                                  contact = new Contact
                                            {
                                                transport = TransportScheme.http,
                                                uri = _contactUrl
                                            },
                                  applicationId = ApplicationId,
                                  @event = eventPackage,
                                  expires = SubscriptionTimeInSeconds,
                                  expiresSpecified = true
                              };
            // The body is serialized as UTF-8 without a byte order mark. The reply is read as a
            // SubscribeResponse, and the as-cast yields null if it comes back as some other type.
            var response = new BroadWorksWebRequest(url, ConnectConfig.HttpConnectConfig.User,
                ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, Xsiversion)
            {
                Body =
                    SerializeManager.SerializeObject(
                        requestBody, typeof (Subscribe), new UTF8Encoding(false))
            }.SendReceive(typeof (SubscribeResponse)) as SubscribeResponse;

            // Example: 3600 seconds requested and 1800 granted logs the warning and sets the field
            // to 1800, so the next subscribe or update asks for 1800. A grant equal to or longer
            // than the request leaves the field as it is.
            if (response != null && response.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(
                    string.Format(
                        "Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time",
                        SubscriptionTimeInSeconds, response.expires));
                SubscriptionTimeInSeconds = response.expires;
            }

            // The stored expiry is the granted value from the response, not the requested one, and
            // the owner recorded is the connecting user.
            return new SubscriptionData(
                ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Group,
                response.subscriptionId, groupId, response.expires, eventPackage, serviceproviderId)
            { ApplicationId = ApplicationId };
        }

        /// <summary>
        /// Same request and expiry handling as SubscribeGroup, but against the enterprise URL; no
        /// service provider id is passed to SubscriptionData.
        /// </summary>
        protected override SubscriptionData SubscribeEnterprise(
            string enterpriseId, EventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting event subscription for enterprise: " + enterpriseId + ", eventPackage: " + eventPackage);
            var url = ConnectConfig.HttpConnectConfig.ConnectString() +
                      string.Format(EnterpriseUrlTemplate, enterpriseId, ConnectConfig.BaseXsiEventUrl);

            var requestBody = new Subscribe
                              {
                                  contact = new Contact
                                            {
                                                transport = TransportScheme.http,
                                                uri = _contactUrl
                                            },
                                  applicationId = ApplicationId,
                                  @event = eventPackage,
                                  expires = SubscriptionTimeInSeconds,
                                  expiresSpecified = true
                              };
            var response = new BroadWorksWebRequest(url, ConnectConfig.HttpConnectConfig.User,
                ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, Xsiversion)
            {
                Body =
                    SerializeManager.SerializeObject(
                        requestBody, typeof (Subscribe), new UTF8Encoding(false))
            }.SendReceive(typeof (SubscribeResponse)) as SubscribeResponse;

            if (response != null && response.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(
                    string.Format(
                        "Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time",
                        SubscriptionTimeInSeconds, response.expires));
                SubscriptionTimeInSeconds = response.expires;
            }

            return new SubscriptionData(
                ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Enterprise,
                response.subscriptionId, enterpriseId, response.expires, eventPackage)
            { ApplicationId = ApplicationId };
        }

        /// <summary>
        /// Same request as the other subscribe methods, against the user URL. Nothing is logged
        /// before the request, and initialSubscription is handed to SubscriptionData unchanged.
        /// </summary>
        protected override SubscriptionData SubscribeUser(
            string broadWorksUserId, EventPackage eventPackage, bool initialSubscription)
        {
            var url = ConnectConfig.HttpConnectConfig.ConnectString() +
                      string.Format(UserUrlTemplate, broadWorksUserId, ConnectConfig.BaseXsiEventUrl);

            var requestBody = new Subscribe
                              {
                                  contact = new Contact
                                            {
                                                transport = TransportScheme.http,
                                                uri = _contactUrl
                                            },
                                  applicationId = ApplicationId,
                                  @event = eventPackage,
                                  expires = SubscriptionTimeInSeconds,
                                  expiresSpecified = true
                              };
            var response = new BroadWorksWebRequest(
                url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.POST, Xsiversion)
            {
                Body =
                    SerializeManager.SerializeObject(
                        requestBody, typeof (Subscribe), new UTF8Encoding(false))
            }.SendReceive(typeof (SubscribeResponse)) as SubscribeResponse;

            if (response.expires < SubscriptionTimeInSeconds)
            {
                BwLog.LogWarningTopLevel(
                    string.Format(
                        "Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time",
                        SubscriptionTimeInSeconds, response.expires));
                SubscriptionTimeInSeconds = response.expires;
            }

            return new SubscriptionData(
                ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.User,
                response.subscriptionId, broadWorksUserId, response.expires, eventPackage, initialSubscription)
                   { ApplicationId = ApplicationId };
        }

        /// <summary>
        /// Renews an existing subscription by PUT to its id, sending the contact and the current
        /// SubscriptionTimeInSeconds but no application id or event package. The result copies
        /// level, target, event package and service provider id from the input and takes the id and
        /// expiry from the response. Its owner is the connecting user, not the input's subscriber.
        /// </summary>
        protected override SubscriptionData UpdateSubscription(SubscriptionData subscriptionData)
        {
            var request = new BroadWorksWebRequest(
                ConnectConfig.HttpConnectConfig.ConnectString() +
                string.Format(SubscribeUrlTemplate, subscriptionData.SubscriptionId, ConnectConfig.BaseXsiEventUrl),
                ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, Xsiversion);

            var requestBody = new SubscriptionUpdate
                              {
                                  contact = new Contact
                                            {
                                                uri = _contactUrl,
                                                transport = TransportScheme.http
                                            },
                                  expires = SubscriptionTimeInSeconds,
                                  expiresSpecified = true
                              };
            request.Body = SerializeManager.SerializeObject(requestBody, typeof(SubscriptionUpdate), new UTF8Encoding(false));
            var response = request.SendReceive(typeof(SubscribeResponse)) as SubscribeResponse;

            return new SubscriptionData(
                ConnectConfig.HttpConnectConfig.User, subscriptionData.Level,
                response.subscriptionId, subscriptionData.SubscripitonTargetId, response.expires, subscriptionData.EventPackage, subscriptionData.ServiceproviderId)
                   { ApplicationId = ApplicationId };
        }

        /// <summary>
        /// Maps the target type of a listed subscription to a SubscriptionLevel. Any other value
        /// throws ArgumentOutOfRangeException: that exception leaves GetSubscription, while inside
        /// GetSubscriptions it is caught and turns the result into false.
        /// </summary>
        public static SubscriptionLevel GetSubLevel(SubscriptionEntity subscription)
        {
            switch (subscription.targetIdType)
            {
                case EntityType.User:
                    {
                        return SubscriptionLevel.User;
                    }
                case EntityType.Group:
                    {
                        return SubscriptionLevel.Group;
                    }
                case EntityType.Enterprise:
                    {
                        return SubscriptionLevel.Enterprise;
                    }
                case EntityType.System:
                    {
                        return SubscriptionLevel.System;
                    }
                default:
                    {
                        throw new System.ArgumentOutOfRangeException();
                    }
            }
        }


        /// <summary>
        /// Fetches one subscription by id; the reply is read as a SubscriptionList. The first entry
        /// whose contact uri exactly equals this listener's contact URL is returned, and on every
        /// false path subscriptionData stays null.
        /// </summary>
        protected override bool GetSubscription(
            string subscriptionId, out SubscriptionData subscriptionData)
        {
            subscriptionData = null;
            var body = new BroadWorksWebRequest(
                ConnectConfig.HttpConnectConfig.ConnectString() +
                string.Format(SubscribeUrlTemplate, subscriptionId, ConnectConfig.BaseXsiEventUrl),
                ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.GET, Xsiversion).SendReceive(
                    typeof(SubscriptionList)) as SubscriptionList;

            if (body == null || body.subscription == null)
            {
                return false;
            }

            foreach (
                var subscription in body.subscription)
            {
                // Checked before each entry, so setting StopSignal ends the scan with false even
                // if a later entry would match.
                if (StopSignal)
                {
                    return false;
                }

                // Entries with no contact are skipped. The comparison is exact and case-sensitive.
                if (subscription != null && subscription.contact != null &&
                    subscription.contact.uri.Equals(_contactUrl))
                {
                    subscriptionData = new SubscriptionData(
                        subscription.subscriberId, GetSubLevel(subscription), subscription.subscriptionId, subscription.targetId,
                        subscription.expires, subscription.@event, subscription.targetGrpParentId)
                                       { ApplicationId = ApplicationId };
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Lists the subscriptions for a subscriber and application, then adds each entry whose
        /// contact uri contains this listener's contact URL. Entries are keyed by subscription id,
        /// so a repeated id overwrites and entries already in the dictionary are kept. It returns
        /// true even when nothing matched or the list was empty.
        /// </summary>
        protected override bool GetSubscriptions(
            string subscriberId, string applicationId, ref Dictionary<string, SubscriptionData> subscriptions)
        {
            try
            {
                var request = new BroadWorksWebRequest(
                    ConnectConfig.HttpConnectConfig.ConnectString() +
                    string.Format(SubscriptionsUrlTemplate, subscriberId, ConnectConfig.BaseXsiEventUrl, applicationId),
                    ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password,
                    ZyWebRequest.HttpMethod.GET, Xsiversion);
                var subscriptionList = request.SendReceive(
                    typeof(SubscriptionList)) as SubscriptionList;

                // StopSignal is checked only once, after the reply arrives, so either the whole
                // list is processed or none of it.
                if (StopSignal)
                {
                    return false;
                }

                if (subscriptionList != null && subscriptionList.subscription != null &&
                    subscriptionList.subscription.Length > 0)
                {
                    foreach (
                        var subscription in subscriptionList.subscription)
                    {
                        // Containment rather than equality, so a uri with extra text around the
                        // contact URL is also taken as this listener's.
                        if (subscription != null && subscription.contact != null &&
                            subscription.contact.uri.Contains(_contactUrl))
                        {
                            subscriptions[subscription.subscriptionId] = new SubscriptionData(
                                subscription.subscriberId, GetSubLevel(subscription),
                                subscription.subscriptionId, subscription.targetId,
                                subscription.expires, subscription.@event, subscription.targetGrpParentId)
                                                                         { ApplicationId = ApplicationId };
                        }
                    }
                }

                return true;
            }
            catch
            {

            }
            // Any exception from the request, the parse or GetSubLevel ends up here as false. The
            // dictionary may already hold entries that were added before the exception.
            return false;
        }

        /// <summary>
        /// Deletes a subscription by id. The outcome is only logged: this method returns nothing
        /// and does not throw for a non-OK status.
        /// </summary>
        protected override void UnSubscribe(SubscriptionData data)
        {
            var request = new BroadWorksWebRequest(
                             ConnectConfig.HttpConnectConfig.ConnectString() +
                             string.Format(SubscribeUrlTemplate, data.SubscriptionId, ConnectConfig.BaseXsiEventUrl),
                             ConnectConfig.HttpConnectConfig.User,
                             ConnectConfig.HttpConnectConfig.Password,
                             ZyWebRequest.HttpMethod.DELETE, Xsiversion);
                                     
            // The using block disposes the response whatever its status.
            using (var response = request.SendReceive())
            {
                // Every status other than 200 OK is logged together with the request and response
                // text.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogErrorMiddleLevel(
                        string.Format(
                            "Error unsubscribing for: Target:{0}, Level:{1}, EventPackage:{2}. Request:{3}. Response:{4} ",
                            data.SubscripitonTargetId, data.Level, data.EventPackage, request.RequestString, request.ResponseString()));
                }
            }
        }

        /// <summary>
        /// The body is ignored, and the same ErrorInfo with code 0 is returned every time.
        /// </summary>
        protected override ErrorInfo GetErrorInfo(string body)
        {
            return new ErrorInfo("Not available", "Not available", 0);
        }
    }
}
