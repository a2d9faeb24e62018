/*
 * Builds, sends and reads release 21.0 Xsi event subscription requests for a generic subscriber
 * base class. Each operation follows one pattern. A Subscription or EmptyPayload body is
 * serialized into an XmlElement, which becomes the payload of a typed request holding a URI, a
 * params object and an HTTP method. That request is serialized again as the payload of an outer
 * Request, which RequestManager.ProcessCtiRequest sends. Replies come back on callbacks into base
 * class handlers, and the Process...Response overrides here turn a Response into subscription
 * data. GetSubscriptions is the one call that blocks, and SubscriptionTimeInSeconds is shared
 * state that a server reply can lower for every later subscription.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System;
using System.Threading;
using System.Linq;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
    /// <summary>
    /// Binds the generic base to the release 21.0 EventPackage, Request and Response types, so
    /// every request built here is typed for that release.
    /// </summary>
    internal class CtiEventSubscriber
        : BaseBwctiEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage, BroadWorksSchema.Release.R21_0.Request, BroadWorksSchema.Release.R21_0.Response>
    {
        #region Fields ////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Written into the version field of both the inner typed request and the outer Request
        /// wrapper of every message.
        /// </summary>
        private const string Xsiversion = "21.0";
        /// <summary>
        /// {0} is filled with ConnectConfig.BaseXsiEventUrl through string.Format. The %userId%
        /// token stays in the string, and the matching value travels in the UserParams object set
        /// beside it.
        /// </summary>
        private const string UserSubscriptionUri = "/{0}/v2.0/user/%userId%";
        /// <summary>
        /// Both query tokens stay literal after formatting. Their values come from the
        /// SubscriberIdApplicationIdParams object in GetSubscriptions.
        /// </summary>
        private const string GetSubscriptionsUri = "/{0}/v2.0/subscriptions?%subscriberId%&%extAppId%";
        /// <summary>
        /// Shares the %subscriptionId% token with the delete URI. Update and delete differ only in
        /// their method strings, "PUT" and "Delete".
        /// </summary>
        private string updateSubscriptionUri = "/{0}/v2.0/subscription/%subscriptionId%";
        private string deleteSubscriptionUri = "/{0}/v2.0/subscription/%subscriptionId%";
        /// <summary>
        /// Used for group subscriptions. The two tokens are matched by the two values of the params
        /// object set with this URI.
        /// </summary>
        private string serviceProviderGroupSubscriptionUri = "/{0}/v2.0/serviceprovider/%enterpriseServiceProviderId%/group/%groupId%";
        /// <summary>
        /// Formatted the same way as the other URIs, with {0} as the event base URL and
        /// %enterpriseId% carried by EnterpriseParams.
        /// </summary>
        private string enterpriseSubscriptionUri = "/{0}/v2.0/enterprise/%enterpriseId%/";

        #endregion

        #region Constructor ////////////////////////////////////////////////////////////////////////////////

        //Constructor //////////////////////////////////////////
        internal CtiEventSubscriber(Brivevan.Cs.Mod.BroadWorks.Com.BroadWorksConnectConfig connectConfig,
            IBwctiRequestHandler<BroadWorksSchema.Release.R21_0.Request, BroadWorksSchema.Release.R21_0.Response> requestManager)
            : base(connectConfig, requestManager)
        {
            // Runs at construction, so every serialization path below is exercised once before any
            // real subscription request.
            PrepareSerialization();
        }

        /// <summary>
        /// Builds each request shape with placeholder values: user add, update, delete, group add,
        /// enterprise add and a Response round trip. Nothing it builds is stored or sent. Any
        /// exception is logged as a low-level warning and swallowed, so construction still succeeds
        /// when serialization fails here.
        /// </summary>
        private void PrepareSerialization()
        {
            try
            {
                // Placeholder user id. The URIs are left unformatted here, so no real address is
                // built.
                var user = "user";
                var eventPackage = BroadWorksSchema.Release.R21_0.EventPackage.AdvancedCall;

                // Mirrors SubscribeUser step for step, so the same types and extra known types
                // pass through the serializer.
                var addUserSubscriptionRequest = new BroadWorksSchema.Release.R21_0.AddUserSubscriptionRequest
                {
                    uri = UserSubscriptionUri,
                    @params = new UserParams(user),
                    method = "POST",
                    version = Xsiversion,
                };

                //Subscription///
                var subscription = new BroadWorksSchema.Release.R21_0.Subscription
                {
                    applicationId = ApplicationId,
                    @event = eventPackage,
                    eventSpecified = true,
                    expires = SubscriptionTimeInSeconds,
                    expiresSpecified = true,
                    Item = RequestManager.ChannelSetId,
                };
                // First stage: the Subscription body is serialized with only the xsi prefix
                // declared, then reparsed so its root element can be attached as an XmlElement
                // payload.
                var xmlDocument = new XmlDocument();
                var ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmlDocument.LoadXml(SerializeManager
                    .SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), base.Encoding, true, ns));
                addUserSubscriptionRequest.payload = xmlDocument.DocumentElement;

                // Second stage: the cti prefix is added to the same namespace set only after the
                // inner body is done. The wrapper is then serialized with UserParams passed as an
                // extra type, because @params holds a derived params object.
                var addUserSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
                ns.Add("cti", "http://schema.broadsoft.com/Cti");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(addUserSubscriptionRequest,
                    typeof(BroadWorksSchema.Release.R21_0.AddUserSubscriptionRequest), base.Encoding, true, ns,
                    new Type[] { typeof(UserParams) }));
                addUserSubscriptionReq.payload = xmlDocument.DocumentElement;

                // Created only to supply a SubscriptionId to the update and delete params below.
                // It uses the user level, and its last argument is true, which matches the
                // initialSubscribe flag in SubscribeUser.
                var subscriptionData = new SubscriptionData(user, SubscriptionLevel.User, null, user, SubscriptionTimeInSeconds, eventPackage, true)
                {
                    ApplicationId = this.ApplicationId
                };

                var updateSubscriptionRequest = new BroadWorksSchema.Release.R21_0.UpdateSubscriptionRequest
                {
                    uri = updateSubscriptionUri,
                    @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                    method = "PUT",
                    version = Xsiversion,
                };

                xmlDocument = new XmlDocument();
                ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), base.Encoding, true, ns));
                updateSubscriptionRequest.payload = xmlDocument.DocumentElement;

                var updateSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
                ns.Add("cti", "http://schema.broadsoft.com/Cti");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(updateSubscriptionRequest,
                    typeof(BroadWorksSchema.Release.R21_0.UpdateSubscriptionRequest), base.Encoding, true, ns,
                    new Type[] { typeof(SubscriptionIdParams) }));
                updateSubscriptionReq.payload = xmlDocument.DocumentElement;

                var deleteSubscriptionRequest = new BroadWorksSchema.Release.R21_0.DeleteSubscriptionRequest
                {
                    uri = deleteSubscriptionUri,
                    @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                    method = "Delete",
                    version = Xsiversion,
                };

                // Delete carries no subscription body, so an EmptyPayload is serialized into the
                // payload slot instead.
                var emptyPayload = new BroadWorksSchema.Release.R21_0.EmptyPayload();

                xmlDocument = new XmlDocument();
                ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(BroadWorksSchema.Release.R21_0.EmptyPayload), base.Encoding, true, ns));
                deleteSubscriptionRequest.payload = xmlDocument.DocumentElement;

                var deleteSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
                ns.Add("cti", "http://schema.broadsoft.com/Cti");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(deleteSubscriptionRequest,
                    typeof(BroadWorksSchema.Release.R21_0.DeleteSubscriptionRequest), base.Encoding, true, ns,
                    new Type[] { typeof(SubscriptionIdParams) }));
                deleteSubscriptionReq.payload = xmlDocument.DocumentElement;

                // Placeholder service provider and group ids. The first is reused as the
                // enterprise id below.
                var allGroups = "serproid";
                var allGroupsId = "grpid";

                var addGroupSubscriptionRequest = new BroadWorksSchema.Release.R21_0.AddGroupSubscriptionRequest
                {
                    uri = serviceProviderGroupSubscriptionUri,
                    @params = new GroupParams(allGroups, allGroupsId),
                    method = "POST",
                    version = Xsiversion
                };

                xmlDocument = new XmlDocument();
                ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), base.Encoding, true, ns));
                addGroupSubscriptionRequest.payload = xmlDocument.DocumentElement;

                var addGroupSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
                ns.Add("cti", "http://schema.broadsoft.com/Cti");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(addGroupSubscriptionRequest,
                    typeof(BroadWorksSchema.Release.R21_0.AddGroupSubscriptionRequest), base.Encoding, true, ns,
                    new Type[] { typeof(GroupParams) }));
                addGroupSubscriptionReq.payload = xmlDocument.DocumentElement;

                var addEnterpriseSubscriptionRequest = new BroadWorksSchema.Release.R21_0.AddEnterpriseSubscriptionRequest
                {
                    uri = enterpriseSubscriptionUri,
                    @params = new EnterpriseParams(allGroups),
                    method = "POST",
                    version = Xsiversion,
                };

                xmlDocument = new XmlDocument();
                ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), base.Encoding, true, ns));
                addGroupSubscriptionRequest.payload = xmlDocument.DocumentElement;

                var addEnterpriseSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
                ns.Add("cti", "http://schema.broadsoft.com/Cti");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(addEnterpriseSubscriptionRequest,
                    typeof(BroadWorksSchema.Release.R21_0.AddEnterpriseSubscriptionRequest), base.Encoding, true, ns,
                    new Type[] { typeof(EnterpriseParams) }));
                addEnterpriseSubscriptionReq.payload = xmlDocument.DocumentElement;

                // Serializes the Subscription once more, to serve as the payload of the fake
                // Response in the next statement.
                xmlDocument = new XmlDocument();
                ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), base.Encoding, true, ns));

                // Runs the full reply path on a fake 200 Response. The Response is serialized,
                // deserialized back, and its payload's OuterXml is deserialized as a Subscription,
                // the same path ProcessSubscribeResponse takes. The result is discarded.
                Brivevan.Cs.Lib.Xml.SerializeManager.DeserializeObject(((BroadWorksSchema.Release.R21_0.Response)Brivevan.Cs.Lib.Xml.SerializeManager.DeserializeObject(Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(new BroadWorksSchema.Release.R21_0.Response
                {
                    payload = xmlDocument.DocumentElement,
                    reason = "OK",
                    requestId = "3",
                    sessionId = "2",
                    statusCode = 200,
                    version = Xsiversion,
                }, typeof(BroadWorksSchema.Release.R21_0.Response), this.Encoding, false, false), typeof(BroadWorksSchema.Release.R21_0.Response), this.Encoding)).payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.Subscription), this.Encoding);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, and no tenant id is passed.
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + ex.Message, null);
            }
        }

        #endregion

        #region Base overrides ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Sends an asynchronous add for one user and always returns null. The outcome reaches
        /// SubscribeResponseHandler only through the request callback, tagged Operation.Add.
        /// initialSubscribe is passed through unchanged into the SubscriptionData that the callback
        /// receives.
        /// </summary>
        protected override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData SubscribeUser(string broadWorksUserId, BroadWorksSchema.Release.R21_0.EventPackage eventPackage, bool initialSubscribe)
        {
            // The URI is formatted with the event base URL, and the user id goes into UserParams
            // for the %userId% token.
            var addUserSubscriptionRequest = new BroadWorksSchema.Release.R21_0.AddUserSubscriptionRequest
            {
                uri = string.Format(UserSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new UserParams(broadWorksUserId),
                method = "POST",
                version = Xsiversion,
            };

            //Subscription///
            var subscription = new BroadWorksSchema.Release.R21_0.Subscription
            {
                applicationId = this.ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId,
            };

            // The body declares the xsi prefix only. The cti prefix is added just before the
            // wrapper is serialized, in the same order PrepareSerialization uses.
            var xmlDocument = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), this.Encoding, true, ns));
            addUserSubscriptionRequest.payload = xmlDocument.DocumentElement;

            var addUserSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(addUserSubscriptionRequest, typeof(BroadWorksSchema.Release.R21_0.AddUserSubscriptionRequest), base.Encoding, true, ns, new[] { typeof(UserParams) }));
            addUserSubscriptionReq.payload = xmlDocument.DocumentElement;

            // The subscription id argument is null because the server has not assigned one yet.
            // ProcessSubscribeResponse fills it from the reply when one is present. The first
            // argument is the configured CTI user, and the target is the subscribed user id.
            var subscriptionData = new SubscriptionData(this.ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.User, null, broadWorksUserId, SubscriptionTimeInSeconds, eventPackage, initialSubscribe)
            {
                ApplicationId = ApplicationId,
            };

            // The lambda captures subscriptionData, so the handler works on this exact instance
            // when the reply arrives.
            this.RequestManager.ProcessCtiRequest(addUserSubscriptionReq, (resp, req) => { this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Add); });

            // Returning null means the caller never sees a result synchronously, even on success.
            return null;
        }

        /// <summary>
        /// Renews an existing subscription with a PUT addressed by its SubscriptionId. The body
        /// carries the stored EventPackage and the current SubscriptionTimeInSeconds, which may
        /// have been lowered by an earlier reply. As with SubscribeUser, this always returns null
        /// and the result flows to SubscribeResponseHandler, here tagged Operation.Update.
        /// </summary>
        protected override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData UpdateSubscription(Brivevan.Cs.Mod.BroadWorks.Event.BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData subscriptionData)
        {
            var updateSubscriptionRequest = new BroadWorksSchema.Release.R21_0.UpdateSubscriptionRequest
            {
                uri = string.Format(this.updateSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                method = "PUT",
                version = Xsiversion,
            };

            //Subscription///
            var subscription = new BroadWorksSchema.Release.R21_0.Subscription
            {
                applicationId = this.ApplicationId,
                @event = subscriptionData.EventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId,
            };

            var xmlDocument = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), this.Encoding, true, ns));
            updateSubscriptionRequest.payload = xmlDocument.DocumentElement;

            var updateSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(updateSubscriptionRequest, typeof(BroadWorksSchema.Release.R21_0.UpdateSubscriptionRequest), base.Encoding, true, ns, new[] { typeof(SubscriptionIdParams) }));
            updateSubscriptionReq.payload = xmlDocument.DocumentElement;

            this.RequestManager.ProcessCtiRequest(updateSubscriptionReq, (resp, req) => { this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Update); });

            return null;
        }

        /// <summary>
        /// Sends the delete for data.SubscriptionId with an EmptyPayload body and returns at once.
        /// Success or failure is reported only through DeleteSubscribeResponseHandler, which
        /// receives the same data instance.
        /// </summary>
        protected override void UnSubscribe(BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData data)
        {
            var deleteSubscriptionRequest = new BroadWorksSchema.Release.R21_0.DeleteSubscriptionRequest
            {
                uri = string.Format(this.deleteSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriptionIdParams(data.SubscriptionId),
                method = "Delete",
                version = Xsiversion,
            };

            var emptyPayload = new BroadWorksSchema.Release.R21_0.EmptyPayload();

            var xmlDocument = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(BroadWorksSchema.Release.R21_0.EmptyPayload), base.Encoding, true, ns));
            deleteSubscriptionRequest.payload = xmlDocument.DocumentElement;

            var deleteSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(deleteSubscriptionRequest, typeof(BroadWorksSchema.Release.R21_0.DeleteSubscriptionRequest), base.Encoding, true, ns, new[] { typeof(SubscriptionIdParams) }));
            deleteSubscriptionReq.payload = xmlDocument.DocumentElement;

            this.RequestManager.ProcessCtiRequest(deleteSubscriptionReq, (resp, req) => { this.DeleteSubscribeResponseHandler(resp, req, data); });
        }

        /// <summary>
        /// Subscribes a group within a service provider. EnterpriseServiceProviderGroupParams
        /// supplies both URI tokens, and it is also the extra type passed to the serializer. Always
        /// returns null; the callback reports the result with Operation.Add.
        /// </summary>
        protected override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData SubscribeGroup(string serviceproviderId, string groupId, BroadWorksSchema.Release.R21_0.EventPackage eventPackage)
        {
            var addGroupSubscriptionRequest = new BroadWorksSchema.Release.R21_0.AddGroupSubscriptionRequest
            {
                uri = string.Format(this.serviceProviderGroupSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new EnterpriseServiceProviderGroupParams(serviceproviderId, groupId),
                method = "POST",
                version = Xsiversion
            };

            //Subscription///
            var subscription = new BroadWorksSchema.Release.R21_0.Subscription
            {
                applicationId = this.ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId,
            };

            var xmlDocument = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), this.Encoding, true, ns));
            addGroupSubscriptionRequest.payload = xmlDocument.DocumentElement;

            var addGroupSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(addGroupSubscriptionRequest, typeof(BroadWorksSchema.Release.R21_0.AddGroupSubscriptionRequest), base.Encoding, true, ns, new[] { typeof(EnterpriseServiceProviderGroupParams) }));
            addGroupSubscriptionReq.payload = xmlDocument.DocumentElement;

            // The level is Group and the target is groupId. serviceproviderId is passed as the
            // final argument, where SubscribeUser passes its initialSubscribe flag.
            var subscriptionData = new SubscriptionData(this.ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.Group, null, groupId, SubscriptionTimeInSeconds, eventPackage, serviceproviderId)
            {
                ApplicationId = ApplicationId,
            };

            this.RequestManager.ProcessCtiRequest(addGroupSubscriptionReq, (resp, req) => { this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Add); });

            return null;
        }

        /// <summary>
        /// Subscribes a whole enterprise using EnterpriseParams for %enterpriseId%. The local
        /// Request keeps the name addGroupSubscriptionReq but carries the enterprise request.
        /// Always returns null.
        /// </summary>
        protected override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData SubscribeEnterprise(string enterpriseId, BroadWorksSchema.Release.R21_0.EventPackage eventPackage)
        {
            var addEnterpriseSubscriptionRequest = new BroadWorksSchema.Release.R21_0.AddEnterpriseSubscriptionRequest
            {
                uri = string.Format(this.enterpriseSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new EnterpriseParams(enterpriseId),
                method = "POST",
                version = Xsiversion,
            };

            //Subscription///
            var subscription = new BroadWorksSchema.Release.R21_0.Subscription
            {
                applicationId = this.ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId,
            };

            var xmlDocument = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), this.Encoding, true, ns));
            addEnterpriseSubscriptionRequest.payload = xmlDocument.DocumentElement;

            var addGroupSubscriptionReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(addEnterpriseSubscriptionRequest, typeof(BroadWorksSchema.Release.R21_0.AddEnterpriseSubscriptionRequest), base.Encoding, true, ns, new[] { typeof(EnterpriseParams) }));
            addGroupSubscriptionReq.payload = xmlDocument.DocumentElement;

            // This constructor call has no final flag argument, unlike the user and group calls.
            var subscriptionData = new SubscriptionData(this.ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.Enterprise, null, enterpriseId, SubscriptionTimeInSeconds, eventPackage)
            {
                ApplicationId = ApplicationId
            };

            this.RequestManager.ProcessCtiRequest(addGroupSubscriptionReq, (resp, req) => { this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Add); });

            return null;
        }

        /// <summary>
        /// On a 200 reply, parses the payload as a Subscription and updates data in place, then
        /// returns it. Any other status code yields null. A 200 payload that does not deserialize
        /// to a Subscription would throw at the expires access.
        /// </summary>
        protected override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData ProcessSubscribeResponse(BroadWorksSchema.Release.R21_0.Response response, BroadWorksSchema.Release.R21_0.Request request, BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData data)
        {
            if (response.statusCode == 200)
            {
                var subscription = SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.Subscription), this.Encoding) as BroadWorksSchema.Release.R21_0.Subscription;

                // The server may grant less time than requested. When it does, the shorter time
                // becomes the new default for every later subscribe and update from this instance.
                if (subscription.expires < this.SubscriptionTimeInSeconds)
                {
                    BwLog.LogWarningTopLevel(string.Format(
                        "Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time",
                        this.SubscriptionTimeInSeconds, subscription.expires), this.ConnectConfig.TenantId);
                    // Worked example: with SubscriptionTimeInSeconds 3600 and a granted expires of
                    // 1800, diff is 1800. The default becomes 1800, and data.Expires moves 1800
                    // seconds earlier to match what the server granted. A larger granted value
                    // changes nothing.
                    var diff = this.SubscriptionTimeInSeconds - subscription.expires;
                    this.SubscriptionTimeInSeconds = subscription.expires;
                    data.Expires = data.Expires.AddSeconds(-diff);
                }

                // A null subscriptionId leaves whatever id data already held. For updates, that is
                // the id already used in the URI params.
                if (subscription.subscriptionId != null)
                {
                    data.SubscriptionId = subscription.subscriptionId;
                }

                return data;
            }

            // Non-200 replies return null without logging here.
            return null;
        }

        /// <summary>
        /// Returns data on 200 and null otherwise, logging either outcome at middle level with
        /// target, level and event package. No tenant id is passed to the log.
        /// </summary>
        protected override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData ProcessDeleteSubscriptionResponse(BroadWorksSchema.Release.R21_0.Response response, BroadWorksSchema.Release.R21_0.Request request, BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData data)
        {
            if (response.statusCode == 200)
            {
                BwLog.LogOkMiddleLevel(string.Format("Successfully unsubscribed for subscription: Target:{0}, Level:{1}, EventPackage:{2}", data.SubscripitonTargetId, data.Level, data.EventPackage), null);
                return data;
            }

            BwLog.LogWarningMiddleLevel(string.Format("Failed unsubscribed for subscription: Target:{0}, Level:{1}, EventPackage:{2}", data.SubscripitonTargetId, data.Level, data.EventPackage), null);

            return null;
        }

        /// <summary>
        /// Turns an error reply into ErrorInfo. It first tries the payload as a release 20.0
        /// ErrorInfo. If that throws for any reason, including a null payload or a null
        /// deserialization result, it builds a text from the status code and reason, with error
        /// code 0.
        /// </summary>
        protected override ErrorInfo GetErrorInfo(BroadWorksSchema.Release.R21_0.Response response)
        {
            try
            {
                var err =
                    SerializeManager.DeserializeObject(response.payload.OuterXml,
                        typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), this.Encoding) as BroadWorksSchema.Release.R20_0.ErrorInfo;

                return new ErrorInfo(err.summary, err.summaryEnglish, err.errorCode);
            }
            catch
            {
                // Example: statusCode 404 with reason "Not Found" gives "ErrorCode: 404,
                // ErrorReason:Not Found", used as both the summary and the English summary.
                var err = string.Format("ErrorCode: {0}, ErrorReason:{1}", response.statusCode, response.reason);
                return new ErrorInfo(err, err, 0);
            }
        }

        /// <summary>
        /// Sends no request. Builds a Group-level record with the given id, an empty target, 3600
        /// seconds and AdvancedCall, and always returns true.
        /// </summary>
        protected override bool GetSubscription(string subscriptionId, out BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData subscriptionData)
        {
            subscriptionData = new SubscriptionData(
                this.ConnectConfig.CtiConnectConfig.User,
                SubscriptionLevel.Group, subscriptionId, "", 3600, BroadWorksSchema.Release.R21_0.EventPackage.AdvancedCall);
            subscriptionData.ApplicationId = this.ApplicationId;

            return true;
        }

        /// <summary>
        /// Synchronously fetches the subscriptions of subscriberId with a GET. It blocks the
        /// calling thread until the reply callback finishes or 30 seconds pass. The applicationId
        /// parameter is used only in the timeout log; the request carries this.ApplicationId.
        /// </summary>
        protected override bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, Brivevan.Cs.Mod.BroadWorks.Event.BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData> subscriptions)
        {
            // GET still needs a body, so an EmptyPayload is wrapped the same way the delete
            // request wraps one.
            var getSubscriptionsRequest = new BroadWorksSchema.Release.R21_0.GetSubscriptionsRequest
            {
                uri = string.Format(GetSubscriptionsUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriberIdApplicationIdParams(subscriberId, this.ApplicationId),
                method = "GET",
                version = Xsiversion,
            };

            var emptyPayload = new BroadWorksSchema.Release.R21_0.EmptyPayload();

            var xmlDocument = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(BroadWorksSchema.Release.R21_0.EmptyPayload), base.Encoding, true, ns));
            getSubscriptionsRequest.payload = xmlDocument.DocumentElement;

            var getSubscriptionsReq = new BroadWorksSchema.Release.R21_0.Request { version = Xsiversion };
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            xmlDocument.LoadXml(SerializeManager.SerializeObject(getSubscriptionsRequest, typeof(BroadWorksSchema.Release.R21_0.GetSubscriptionsRequest), base.Encoding, true, ns, new Type[] { typeof(SubscriberIdApplicationIdParams) }));
            getSubscriptionsReq.payload = xmlDocument.DocumentElement;

            // Starts as an empty dictionary, so a timeout leaves an empty result, and the method
            // returns false.
            var subscriptionsTemp = new Dictionary<string, SubscriptionData>();

            // finished is the event this method waits on, and the lambda's finally block sets it.
            // handled is handed to the base handler, and this method never waits on it.
            var finished = new ManualResetEvent(false);
            var handled = new ManualResetEvent(false);

            // The finally sets finished even if GetSubscriptionsResponseHandler throws, so the
            // wait ends as soon as the callback ends, whatever its outcome.
            this.RequestManager.ProcessCtiRequest(getSubscriptionsReq, (resp, req) => { try { subscriptionsTemp = this.GetSubscriptionsResponseHandler(resp, req, handled, subscriberId); } finally { finished.Set(); } });

            // On timeout, a late reply can still reassign the captured subscriptionsTemp.
            // subscriptions is copied from it just below, though, so that later value never
            // reaches the caller.
            if (!finished.WaitOne(30 * 1000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Retrive subscription details for subscriber {0} applicationid {1}, did not return Response within 30 seconds. Ignoring any future Response.", subscriberId, applicationId), null);
            }

            // Overwrites the caller's ref dictionary whether or not anything was found.
            subscriptions = subscriptionsTemp;

            // True only when the handler returned a dictionary with at least one entry. A null
            // result from the handler gives false.
            return subscriptions != null && subscriptions.Any();
        }

        /// <summary>
        /// Always sets finished, whatever the outcome, so any thread waiting on it is released.
        /// </summary>
        protected override Dictionary<string, Brivevan.Cs.Mod.BroadWorks.Event.BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>.SubscriptionData> ProcessSubscriptionsResponse(BroadWorksSchema.Release.R21_0.Response response, BroadWorksSchema.Release.R21_0.Request request, ManualResetEvent finished, string subscriberId)
        {
            // Returned in every case. An error status or a caught exception leaves it empty, or
            // holding only the entries added before the failure.
            var subscriptions = new Dictionary<string, SubscriptionData>();

            try
            {
                if (response.statusCode == 200)
                {
                    // The cast uses as, so a payload that deserializes to another type gives null
                    // and is skipped by the check below.
                    var subscriptionList = SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.SubscriptionList), this.Encoding) as BroadWorksSchema.Release.R21_0.SubscriptionList;
                    if (subscriptionList != null && subscriptionList.subscription != null && subscriptionList.subscription.Any())
                    {
                        foreach (var subscription in subscriptionList.subscription)
                        {
                            // Entries are keyed by subscriptionId, and a repeated id makes Add
                            // throw. The catch below logs that, and the entries already added are
                            // still returned. When expires is not specified, 3600 is used, and the
                            // level comes from General.GetSubLevel.
                            subscriptions.Add(subscription.subscriptionId, new SubscriptionData(subscription.subscriberId, General.GetSubLevel(subscription), subscription.subscriptionId, subscription.targetId, subscription.expiresSpecified ? subscription.expires : 3600, subscription.@event) { ApplicationId = this.ApplicationId });
                        }
                    }
                }
                else
                {
                    // A non-200 status is logged as an error with its code and reason, and the
                    // empty dictionary is returned.
                    BwLog.LogErrorMiddleLevel(string.Format("Error collecting subscriptions for subscriber {0}, ErrorCode: {1}, ErrorReason:{2}", subscriberId, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                // Catches deserialization failures, a null payload or a duplicate key, logging
                // only the message text.
                BwLog.LogErrorMiddleLevel(string.Format("Error collecting subscriptions for subscriber {0}, Error: {1}", subscriberId, ex.Message), null);
            }
            finally
            {
                finished.Set();
            }

            return subscriptions;
        }

        #endregion
    }
}
