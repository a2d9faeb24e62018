/*
 * Manages event subscriptions for schema release 20.0. Each operation is wrapped as XML inside a
 * versioned Request and handed to the request manager. Every operation follows the same path: a
 * Subscription or EmptyPayload body is serialized into an element, which becomes the payload of a
 * typed inner request carrying a URI template, an HTTP-style method and a params object. That
 * inner request is serialized again as the payload of the outer Request. Sending is asynchronous,
 * so subscribe, update and delete return at once and the outcome arrives through the handler
 * passed with the request. GetSubscriptions alone blocks, for up to 30 seconds, on an event that
 * ProcessSubscriptionsResponse sets.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Serialization;
    using Brivevan.Cs.Lib.Net.Sockets;
    using Brivevan.Cs.Lib.Xml;
    using Brivevan.Cs.Mod.BroadWorks.Com;

    using BroadWorksSchema.Release.R20_0;

    /// <summary>
    /// Builds subscription requests and reads their replies for one connection.
    /// SubscriptionTimeInSeconds is state shared by every request it builds: when a reply grants a
    /// shorter expiry, ProcessSubscribeResponse lowers it for all later add and update requests.
    /// </summary>
    internal class CtiEventSubscriber : BaseBwctiEventSubscriber<EventPackage, Request, Response>
    {
        /// <summary>
        /// Written into the version field of both the inner request and the outer Request, so both
        /// layers carry the same release number.
        /// </summary>
        private const string Xsiversion = "20.0";
        /// <summary>
        /// string.Format fills only the {0} slot, with BaseXsiEventUrl; tokens such as %userId% are
        /// not touched by Format and stay in the uri as written, next to the params object that
        /// carries the matching value.
        /// </summary>
        private const string UserSubscriptionUri = "/{0}/v2.0/user/%userId%";
        /// <summary>
        /// Two tokens sit in the query part; GetSubscriptions pairs them with a
        /// SubscriberIdApplicationIdParams object.
        /// </summary>
        private const string GetSubscriptionsUri = "/{0}/v2.0/subscriptions?%subscriberId%&%extAppId%";
        /// <summary>
        /// Same template as deleteSubscriptionUri; the update and delete requests differ only in
        /// their method and payload.
        /// </summary>
        private string updateSubscriptionUri = "/{0}/v2.0/subscription/%subscriptionId%";
        private string deleteSubscriptionUri = "/{0}/v2.0/subscription/%subscriptionId%";
        /// <summary>
        /// Used by SubscribeGroup, whose params object carries both the service provider id and the
        /// group id.
        /// </summary>
        private string serviceProviderGroupSubscriptionUri = "/{0}/v2.0/serviceprovider/%enterpriseServiceProviderId%/group/%groupId%";
        /// <summary>
        /// Used by SubscribeEnterprise with an EnterpriseParams object carrying one id.
        /// </summary>
        private string enterpriseSubscriptionUri = "/{0}/v2.0/enterprise/%enterpriseId%/";

        /// <summary>
        /// The base constructor runs before this body, so PrepareSerialization reads ApplicationId,
        /// SubscriptionTimeInSeconds, Encoding and RequestManager.ChannelSetId as the base left
        /// them.
        /// </summary>
        internal CtiEventSubscriber(BroadWorksConnectConfig connectConfig, IBwctiRequestHandler<Request, Response> requestManager)
            : base(connectConfig, requestManager)
        {
            // Runs once per instance, before any real subscribe call can be made on this object.
            this.PrepareSerialization();
        }

        /// <summary>
        /// Builds every request shape this class sends, with placeholder ids, and serializes each
        /// one through SerializeManager exactly as the real methods do. It then round-trips a
        /// Response and a Subscription payload. Nothing it builds is kept or passed to
        /// ProcessCtiRequest, so its only effect is exercising serialization of these types up
        /// front. Any exception is caught and logged, so construction never fails here.
        /// </summary>
        private void PrepareSerialization()
        {
            try
            {
                // Placeholder ids only shape the XML; no request built in this method is sent.
                string userId = "user";
                EventPackage eventPackage = EventPackage.AdvancedCall;

                AddUserSubscriptionRequest addUserSubscriptionRequest = new AddUserSubscriptionRequest()
                {
                    uri = UserSubscriptionUri,
                    @params = new UserParams(userId),
                    method = "POST",
                    version = Xsiversion
                };

                Subscription subscription = new Subscription()
                {
                    applicationId = this.ApplicationId,
                    @event = eventPackage,
                    eventSpecified = true,
                    expires = this.SubscriptionTimeInSeconds,
                    expiresSpecified = true,
                    Item = this.RequestManager.ChannelSetId
                };

                // The inner body is serialized with just the xsi prefix; the cti prefix is added
                // later, only for the outer request.
                XmlDocument xmldoc = new XmlDocument();
                XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
                xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
                // The element is taken before the next LoadXml on the same document; the outer
                // request is serialized into a string before LoadXml runs, so the payload is still
                // intact when it is written.
                addUserSubscriptionRequest.payload = xmldoc.DocumentElement;

                Request request = new Request()
                {
                    version = Xsiversion
                };

                // Adding cti to the same namespace set means the outer serialization declares both
                // xsi and cti prefixes.
                xsn.Add("cti", "http://schema.broadsoft.com/Cti");
                // UserParams is passed as an extra known type because @params holds that concrete
                // class.
                xmldoc.LoadXml(SerializeManager.SerializeObject(addUserSubscriptionRequest, typeof(AddUserSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(UserParams) }));
                request.payload = xmldoc.DocumentElement;

                // Built here only so the update and delete params below have a SubscriptionId
                // value to serialize.
                BaseEventSubscriber<EventPackage>.SubscriptionData subscriptionData =
                    new BaseEventSubscriber<EventPackage>.SubscriptionData(
                    userId,
                    SubscriptionLevel.User,
                    null,
                    userId,
                    this.SubscriptionTimeInSeconds,
                    eventPackage,
                    true) 
                    { ApplicationId = this.ApplicationId };

                UpdateSubscriptionRequest updateSubscriptionRequest = new UpdateSubscriptionRequest()
                {
                    uri = updateSubscriptionUri,
                    @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                    method = "PUT",
                    version = Xsiversion
                };

                xmldoc = new XmlDocument();
                xsn = new XmlSerializerNamespaces();
                xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
                updateSubscriptionRequest.payload = xmldoc.DocumentElement;

                request = new Request()
                {
                    version = Xsiversion
                };

                xsn.Add("cti", "http://schema.broadsoft.com/Cti");
                xmldoc.LoadXml(SerializeManager.SerializeObject(updateSubscriptionRequest, typeof(UpdateSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(SubscriptionIdParams) }));
                request.payload = xmldoc.DocumentElement;

                DeleteSubscriptionRequest deleteSubscriptionRequest = new DeleteSubscriptionRequest()
                {
                    uri = deleteSubscriptionUri,
                    @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                    method = "Delete",
                    version = Xsiversion
                };

                EmptyPayload emptyPayload = new EmptyPayload();
                xmldoc = new XmlDocument();
                xsn = new XmlSerializerNamespaces();
                xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmldoc.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(EmptyPayload), this.Encoding, true, xsn));
                deleteSubscriptionRequest.payload = xmldoc.DocumentElement;

                request = new Request()
                {
                    version = Xsiversion
                };

                xsn.Add("cti", "http://schema.broadsoft.com/Cti");
                xmldoc.LoadXml(SerializeManager.SerializeObject(deleteSubscriptionRequest, typeof(DeleteSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(SubscriptionIdParams) }));
                request.payload = xmldoc.DocumentElement;

                // Placeholder service provider and group ids for the group and enterprise request
                // shapes.
                string serProId = "serproid";
                string groupId = "grpid";

                AddGroupSubscriptionRequest addGroupSubscriptionRequest = new AddGroupSubscriptionRequest()
                {
                    uri = serviceProviderGroupSubscriptionUri,
                    @params = new GroupParams(serProId, groupId),
                    method = "POST",
                    version = Xsiversion
                };
                
                xmldoc = new XmlDocument();
                xsn = new XmlSerializerNamespaces();
                xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
                addGroupSubscriptionRequest.payload = xmldoc.DocumentElement;

                request = new Request()
                {
                    version = Xsiversion
                };

                xsn.Add("cti", "http://schema.broadsoft.com/Cti");
                xmldoc.LoadXml(SerializeManager.SerializeObject(addGroupSubscriptionRequest, typeof(AddGroupSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(GroupParams) }));
                request.payload = xmldoc.DocumentElement;

                AddEnterpriseSubscriptionRequest addEnterpriseSubscriptionRequest = new AddEnterpriseSubscriptionRequest()
                {
                    uri = enterpriseSubscriptionUri,
                    @params = new EnterpriseParams(serProId),
                    method = "POST",
                    version = Xsiversion
                };

                xmldoc = new XmlDocument();
                xsn = new XmlSerializerNamespaces();
                xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
                addGroupSubscriptionRequest.payload = xmldoc.DocumentElement;

                request = new Request()
                {
                    version = Xsiversion
                };

                xsn.Add("cti", "http://schema.broadsoft.com/Cti");
                xmldoc.LoadXml(SerializeManager.SerializeObject(addEnterpriseSubscriptionRequest, typeof(AddEnterpriseSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(EnterpriseParams) }));
                request.payload = xmldoc.DocumentElement;

                // Builds a sample Subscription payload for the Response round trip below.
                xmldoc = new XmlDocument();
                xsn = new XmlSerializerNamespaces();
                xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
                xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));

                Response res = new Response()
                {
                    payload = xmldoc.DocumentElement,
                    reason = "OK",
                    requestId = "3",
                    sessionId = "2",
                    statusCode = 200,
                    version = Xsiversion
                };

                // Serializes and deserializes a whole Response, then reads its payload as a
                // Subscription, the same path ProcessSubscribeResponse uses on a real reply.
                Response deserializedResponse = (Response)SerializeManager.DeserializeObject(SerializeManager.SerializeObject(res, typeof(Response), this.Encoding, false, false), typeof(Response), this.Encoding);
                SerializeManager.DeserializeObject(deserializedResponse.payload.OuterXml, typeof(Subscription), this.Encoding);
            }
            catch (Exception exc)
            {
                // Failures are only logged at low level; real requests later serialize
                // independently of this method.
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + exc.Message, null);
            }
        }

        /// <summary>
        /// Subscribes one user to an event package. The request is sent asynchronously and the
        /// method always returns null. The SubscriptionData captured by the handler starts with a
        /// null SubscriptionId; ProcessSubscribeResponse fills it in from the reply when the reply
        /// carries one.
        /// </summary>
        protected override BaseEventSubscriber<EventPackage>.SubscriptionData SubscribeUser(string broadWorksUserId, EventPackage eventPackage, bool initialSubscribe)
        {
            AddUserSubscriptionRequest addUserSubscriptionRequest = new AddUserSubscriptionRequest()
            {
                uri = string.Format(UserSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new UserParams(broadWorksUserId),
                method = "POST",
                version = Xsiversion
            };

            Subscription subscription = new Subscription()
            {
                applicationId = this.ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = this.SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId
            };

            // The Subscription body is serialized first, with only the xsi prefix, then becomes
            // the payload of the typed add request.
            XmlDocument xmldoc = new XmlDocument();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
            addUserSubscriptionRequest.payload = xmldoc.DocumentElement;

            Request request = new Request()
            {
                version = Xsiversion
            };

            xsn.Add("cti", "http://schema.broadsoft.com/Cti");
            // The second serialization embeds the payload element inside the add request;
            // UserParams is listed as an extra type so the params field can be written.
            xmldoc.LoadXml(SerializeManager.SerializeObject(addUserSubscriptionRequest, typeof(AddUserSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(UserParams) }));
            request.payload = xmldoc.DocumentElement;

            // The connection user is recorded as the subscriber and broadWorksUserId as the
            // target; initialSubscribe is kept on the data for the response handler.
            BaseEventSubscriber<EventPackage>.SubscriptionData subscriptionData =
                new BaseEventSubscriber<EventPackage>.SubscriptionData(
                this.ConnectConfig.CtiConnectConfig.User,
                SubscriptionLevel.User,
                null,
                broadWorksUserId,
                this.SubscriptionTimeInSeconds,
                eventPackage, initialSubscribe)
                { ApplicationId = this.ApplicationId };

            // Sent without waiting; the lambda captures subscriptionData, so the handler gets the
            // same object this method built, tagged with Operation.Add.
            this.RequestManager.ProcessCtiRequest(
                request,
                (resp, req) => this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Add));

            // Callers get no result here; the outcome comes only through SubscribeResponseHandler.
            return null;
        }

        /// <summary>
        /// Renews an existing subscription with a PUT keyed by its SubscriptionId. The expiry sent
        /// is the current SubscriptionTimeInSeconds, so a default lowered by an earlier reply
        /// applies to renewals too. The event package is taken from the stored data. The method
        /// returns null and the result reaches SubscribeResponseHandler with Operation.Update.
        /// </summary>
        protected override BaseEventSubscriber<EventPackage>.SubscriptionData UpdateSubscription(BaseEventSubscriber<EventPackage>.SubscriptionData subscriptionData)
        {
            UpdateSubscriptionRequest updateSubscriptionRequest = new UpdateSubscriptionRequest()
            {
                uri = string.Format(updateSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                method = "PUT",
                version = Xsiversion
            };

            // The body is rebuilt from scratch; only the event package comes from the stored
            // subscriptionData.
            Subscription subscription = new Subscription()
            {
                applicationId = this.ApplicationId,
                @event = subscriptionData.EventPackage,
                eventSpecified = true,
                expires = this.SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId
            };

            XmlDocument xmldoc = new XmlDocument();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
            updateSubscriptionRequest.payload = xmldoc.DocumentElement;

            Request request = new Request()
            {
                version = Xsiversion
            };

            xsn.Add("cti", "http://schema.broadsoft.com/Cti");
            xmldoc.LoadXml(SerializeManager.SerializeObject(updateSubscriptionRequest, typeof(UpdateSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(SubscriptionIdParams) }));
            request.payload = xmldoc.DocumentElement;

            // The same subscriptionData object is passed on, so the handler updates the caller's
            // record rather than a copy made here.
            this.RequestManager.ProcessCtiRequest(
                request,
                (resp, req) => this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Update));

            return null;
        }

        /// <summary>
        /// Deletes a subscription by id. The delete carries no subscription body, so an
        /// EmptyPayload element is serialized as the payload, keeping the same two-layer wrapping
        /// as the other requests. The reply goes to DeleteSubscribeResponseHandler with the
        /// original data.
        /// </summary>
        protected override void UnSubscribe(BaseEventSubscriber<EventPackage>.SubscriptionData data)
        {
            DeleteSubscriptionRequest deleteSubscriptionRequest = new DeleteSubscriptionRequest()
            {
                uri = string.Format(deleteSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriptionIdParams(data.SubscriptionId),
                method = "Delete",
                version = Xsiversion
            };

            // Even without content, the inner request still needs an element payload for the outer
            // serialization.
            EmptyPayload emptyPayload = new EmptyPayload();
            XmlDocument xmldoc = new XmlDocument();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmldoc.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(EmptyPayload), this.Encoding, true, xsn));
            deleteSubscriptionRequest.payload = xmldoc.DocumentElement;

            Request request = new Request()
            {
                version = Xsiversion
            };

            xsn.Add("cti", "http://schema.broadsoft.com/Cti");
            xmldoc.LoadXml(SerializeManager.SerializeObject(deleteSubscriptionRequest, typeof(DeleteSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(SubscriptionIdParams) }));
            request.payload = xmldoc.DocumentElement;

            this.RequestManager.ProcessCtiRequest(
                request,
                (resp, req) => this.DeleteSubscribeResponseHandler(resp, req, data));
        }

        /// <summary>
        /// Subscribes a whole group. Its params are of type EnterpriseServiceProviderGroupParams,
        /// and the extra-types array at the outer serialization must name that same class. The
        /// method returns null; the result arrives through SubscribeResponseHandler.
        /// </summary>
        protected override BaseEventSubscriber<EventPackage>.SubscriptionData SubscribeGroup(string serviceproviderId, string groupId, EventPackage eventPackage)
        {
            AddGroupSubscriptionRequest addGroupSubscriptionRequest = new AddGroupSubscriptionRequest()
            {
                uri = string.Format(serviceProviderGroupSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new EnterpriseServiceProviderGroupParams(serviceproviderId, groupId),
                method = "POST",
                version = Xsiversion
            };

            Subscription subscription = new Subscription()
            {
                applicationId = this.ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = this.SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId
            };

            XmlDocument xmldoc = new XmlDocument();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
            addGroupSubscriptionRequest.payload = xmldoc.DocumentElement;

            Request request = new Request()
            {
                version = Xsiversion
            };

            xsn.Add("cti", "http://schema.broadsoft.com/Cti");
            // The extra type must match the concrete params class set above, or the serializer
            // cannot write @params.
            xmldoc.LoadXml(SerializeManager.SerializeObject(addGroupSubscriptionRequest, typeof(AddGroupSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(EnterpriseServiceProviderGroupParams) }));
            request.payload = xmldoc.DocumentElement;

            // The group id is the target and the service provider id goes in as the last
            // constructor argument, so the data records both parts of the group's address.
            BaseEventSubscriber<EventPackage>.SubscriptionData subscriptionData =
                new BaseEventSubscriber<EventPackage>.SubscriptionData(
                    this.ConnectConfig.CtiConnectConfig.User,
                    SubscriptionLevel.Group,
                    null,
                    groupId, 
                    this.SubscriptionTimeInSeconds,
                    eventPackage, serviceproviderId) 
                { ApplicationId = this.ApplicationId };

            this.RequestManager.ProcessCtiRequest(
                request,
                (resp, req) => this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Add));

            return null;
        }

        /// <summary>
        /// Subscribes at enterprise level, with a single id in EnterpriseParams. It follows the
        /// same build, send and return-null path as SubscribeGroup.
        /// </summary>
        protected override BaseEventSubscriber<EventPackage>.SubscriptionData SubscribeEnterprise(string enterpriseId, EventPackage eventPackage)
        {
            AddEnterpriseSubscriptionRequest addEnterpriseSubscriptionRequest = new AddEnterpriseSubscriptionRequest()
            {
                uri = string.Format(enterpriseSubscriptionUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new EnterpriseParams(enterpriseId),
                method = "POST",
                version = Xsiversion
            };

            Subscription subscription = new Subscription()
            {
                applicationId = this.ApplicationId,
                @event = eventPackage,
                eventSpecified = true,
                expires = this.SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = this.RequestManager.ChannelSetId
            };

            XmlDocument xmldoc = new XmlDocument();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmldoc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), this.Encoding, true, xsn));
            addEnterpriseSubscriptionRequest.payload = xmldoc.DocumentElement;

            Request request = new Request()
            {
                version = Xsiversion
            };

            xsn.Add("cti", "http://schema.broadsoft.com/Cti");
            xmldoc.LoadXml(SerializeManager.SerializeObject(addEnterpriseSubscriptionRequest, typeof(AddEnterpriseSubscriptionRequest), this.Encoding, true, xsn, new Type[] { typeof(EnterpriseParams) }));
            request.payload = xmldoc.DocumentElement;

            // This overload takes no initial flag or parent id, unlike the user and group calls.
            BaseEventSubscriber<EventPackage>.SubscriptionData subscriptionData =
                new BaseEventSubscriber<EventPackage>.SubscriptionData(
                    this.ConnectConfig.CtiConnectConfig.User,
                    SubscriptionLevel.Enterprise,
                    null,
                    enterpriseId,
                    this.SubscriptionTimeInSeconds,
                    eventPackage)
                { ApplicationId = this.ApplicationId };

            this.RequestManager.ProcessCtiRequest(
                request,
                (resp, req) => this.SubscribeResponseHandler(resp, req, subscriptionData, Operation.Add));

            return null;
        }

        /// <summary>
        /// Reads an add or update reply. A 200 reply's payload is deserialized as a Subscription
        /// and applied to data, and data is returned. Any other status returns null.
        /// </summary>
        protected override BaseEventSubscriber<EventPackage>.SubscriptionData ProcessSubscribeResponse(Response response, Request request, BaseEventSubscriber<EventPackage>.SubscriptionData data)
        {
            if (response.statusCode == 200)
            {
                // The payload is read back as the same Subscription type that was sent.
                Subscription subscription = (Subscription)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Subscription), this.Encoding);

                // Max value reached. A lower value will be returned so use this from now on.
                if (subscription.expires < this.SubscriptionTimeInSeconds)
                {
                    BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", this.SubscriptionTimeInSeconds, subscription.expires), this.ConnectConfig.TenantId);
                    // Example: default 3600, server grants 1800; diff is 1800, the default becomes
                    // 1800, and data.Expires moves 1800 seconds earlier to match the granted time.
                    var diff = this.SubscriptionTimeInSeconds - subscription.expires;
                    this.SubscriptionTimeInSeconds = subscription.expires;
                    data.Expires = data.Expires.AddSeconds(-diff);
                }

                // The server's id replaces the null id set when the data was created; a reply
                // without an id leaves the existing value, as in an update.
                if (subscription.subscriptionId != null)
                {
                    data.SubscriptionId = subscription.subscriptionId;
                }

                return data;
            }

            return null;
        }

        /// <summary>
        /// Only status 200 counts as success and returns the data; any other status logs a warning
        /// and returns null.
        /// </summary>
        protected override BaseEventSubscriber<EventPackage>.SubscriptionData ProcessDeleteSubscriptionResponse(Response response, Request request, BaseEventSubscriber<EventPackage>.SubscriptionData data)
        {
            if (response.statusCode == 200)
            {
                BwLog.LogOkMiddleLevel(String.Format("Successfully unsubscribed for subscription: Target:{0}, Level:{1}, EventPackage:{2}", data.SubscripitonTargetId, data.Level, data.EventPackage));
                return data;
            }

            BwLog.LogWarningMiddleLevel(String.Format("Failed unsubscribed for subscription: Target:{0}, Level:{1}, EventPackage:{2}", data.SubscripitonTargetId, data.Level, data.EventPackage));
            return null;
        }

        /// <summary>
        /// Turns a failed Response into an ErrorInfo. It first tries to read the payload as the
        /// schema's ErrorInfo. If that throws for any reason, including a missing payload, the
        /// catch builds a message from the status line with error code 0. Example: 404 with reason
        /// Not Found gives "ErrorCode: 404, ErrorReason:Not Found" as both summaries.
        /// </summary>
        protected override Com.ErrorInfo GetErrorInfo(Response response)
        {
            try
            {
                // The schema ErrorInfo type is fully qualified because Com.ErrorInfo shares its
                // name.
                BroadWorksSchema.Release.R20_0.ErrorInfo errorinfo = (BroadWorksSchema.Release.R20_0.ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.ErrorInfo), this.Encoding);
                return new Com.ErrorInfo(errorinfo.summary, errorinfo.summaryEnglish, errorinfo.errorCode);
            }
            catch
            {
                var message = String.Format("ErrorCode: {0}, ErrorReason:{1}", response.statusCode, response.reason);
                return new Com.ErrorInfo(message, message, 0);
            }
        }

        /// <summary>
        /// Contacts no server. It returns a locally built record with the given id, group level,
        /// empty target, 3600 seconds and AdvancedCall, and always reports true.
        /// </summary>
        protected override bool GetSubscription(string subscriptionId, out BaseEventSubscriber<EventPackage>.SubscriptionData subscriptionData)
        {
            subscriptionData = new BaseEventSubscriber<EventPackage>.SubscriptionData(
                this.ConnectConfig.CtiConnectConfig.User,
                SubscriptionLevel.Group,
                subscriptionId,
                string.Empty,
                3600,
                EventPackage.AdvancedCall)
                { ApplicationId = this.ApplicationId };

            return true;
        }

        /// <summary>
        /// Lists a subscriber's subscriptions synchronously. The request uses this.ApplicationId,
        /// while the applicationId argument appears only in the timeout log. The calling thread
        /// waits on finished for up to 30 seconds, then takes whatever dictionary the callback
        /// stored. The method returns true only for a non-null, non-empty result.
        /// </summary>
        protected override bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, BaseEventSubscriber<EventPackage>.SubscriptionData> subscriptions)
        {
            GetSubscriptionsRequest getSubscriptionsRequest = new GetSubscriptionsRequest()
            {
                uri = string.Format(GetSubscriptionsUri, this.ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriberIdApplicationIdParams(subscriberId, this.ApplicationId),
                method = "GET",
                version = Xsiversion
            };

            // A GET still carries an EmptyPayload element so it fits the same two-layer format.
            EmptyPayload emptyPayload = new EmptyPayload();
            XmlDocument xmldoc = new XmlDocument();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add("xsi", "http://schema.broadsoft.com/xsi");
            xmldoc.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(EmptyPayload), this.Encoding, true, xsn));
            getSubscriptionsRequest.payload = xmldoc.DocumentElement;

            Request request = new Request()
            {
                version = Xsiversion
            };

            xsn.Add("cti", "http://schema.broadsoft.com/Cti");
            xmldoc.LoadXml(SerializeManager.SerializeObject(getSubscriptionsRequest, typeof(GetSubscriptionsRequest), this.Encoding, true, xsn, new Type[] { typeof(SubscriberIdApplicationIdParams) }));
            request.payload = xmldoc.DocumentElement;

            // Starts as an empty dictionary, so a timeout yields an empty result and the method
            // returns false.
            var subscriptionsTemp = new Dictionary<string, BaseEventSubscriber<EventPackage>.SubscriptionData>();
            var finished = new ManualResetEvent(false);
            var sync = new object();

            this.RequestManager.ProcessCtiRequest(
                request,
                (resp, req) =>
                {
                    // The lock makes the callback's assignment and the waiting thread's read below
                    // happen one at a time.
                    lock (sync)
                    {
                        subscriptionsTemp = this.GetSubscriptionsResponseHandler(resp, req, finished, subscriberId);
                    }
                });

            // WaitOne returns false after 30000 ms with no signal. Execution then continues with
            // the current contents of subscriptionsTemp.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Retrive subscription details for subscriber {0} applicationid {1}, did not return Response within 30 seconds. Ignoring any future Response.", subscriberId, applicationId));
            }

            // If finished is set while the callback still holds sync, this lock waits until the
            // assignment has completed before reading.
            lock (sync)
            {
                subscriptions = subscriptionsTemp;
            }

            // A null or empty dictionary both count as not found.
            return (subscriptions != null && subscriptions.Any());
        }

        /// <summary>
        /// Builds the dictionary for GetSubscriptions from a reply. It never returns null: errors
        /// and non-200 replies leave it empty, or partly filled. finished is set on every path so
        /// the waiting thread is released without running to its timeout.
        /// </summary>
        protected override Dictionary<string, BaseEventSubscriber<EventPackage>.SubscriptionData> ProcessSubscriptionsResponse(Response response, Request request, ManualResetEvent finished, string subscriberId)
        {
            var subscriptions = new Dictionary<string, BaseEventSubscriber<EventPackage>.SubscriptionData>();

            try
            {
                if (response.statusCode == 200)
                {
                    // A 200 payload is read as a SubscriptionList; a list that is null or has no
                    // entries yields an empty dictionary.
                    SubscriptionList subscriptionList = (SubscriptionList)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(SubscriptionList), this.Encoding);

                    if (subscriptionList != null && subscriptionList.subscription != null && subscriptionList.subscription.Any())
                    {
                        foreach (Subscription subscription in subscriptionList.subscription)
                        {
                            // Keyed by subscriptionId. A repeated or null id makes Add throw; the
                            // catch logs it, and the entries added before it are still returned.
                            subscriptions.Add(subscription.subscriptionId, new BaseEventSubscriber<EventPackage>.SubscriptionData(
                                subscription.subscriberId,
                                General.GetSubLevel(subscription),
                                subscription.subscriptionId,
                                subscription.targetId,
                                subscription.expiresSpecified ? subscription.expires : 3600,
                                subscription.@event) 
                                { ApplicationId = this.ApplicationId });
                        }
                    }
                }
                else
                {
                    // A non-200 reply is logged as an error with its status and reason, and the
                    // dictionary stays empty.
                    BwLog.LogErrorMiddleLevel(String.Format("Error collecting subscriptions for subscriber {0}, ErrorCode: {1}, ErrorReason:{2}", subscriberId, response.statusCode, response.reason));
                }
            }
            catch (Exception exc)
            {
                 // Deserialization or Add failures are logged here instead of reaching the request
                 // manager's callback.
                 BwLog.LogErrorMiddleLevel(String.Format("Error collecting subscriptions for subscriber {0}, Error: {1}", subscriberId, exc.Message));
            }
            finally
            {
                // Set in finally so that even after an exception the thread blocked in
                // GetSubscriptions wakes at once.
                finished.Set();
            }

            return subscriptions;
        }
    }
}
