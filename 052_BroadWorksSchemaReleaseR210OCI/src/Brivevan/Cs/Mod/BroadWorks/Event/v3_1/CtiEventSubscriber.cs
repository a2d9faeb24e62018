/*
 * Subscribes to and unsubscribes from CTI events at user, group and enterprise level. It builds
 * XML requests, sends them through a request handler, and reads the replies in callbacks. Each
 * operation serializes a Subscription (or an empty payload) into the payload of an XSI request
 * object, serializes that object into the payload of a versioned CTI Request, and passes it to
 * ProcessCtiRequest with a lambda that routes the reply to SubscribeResponseHandler or
 * DeleteSubscribeResponseHandler. The subscribe and update methods return null at once, so results
 * arrive only through those callbacks. SubscriptionTimeInSeconds is shared state: a shorter expiry
 * granted by the server lowers it for every later request.
 */
using System;
using System.Collections.Generic;
using BroadWorksSchema.Release.R17_sp4;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using System.Xml.Serialization;
using System.Xml;
using System.Threading;
using EventPackage = BroadWorksSchema.Release.R17_sp4.EventPackage;
using Request = BroadWorksSchema.Release.R17_sp4.Request;
using Response = BroadWorksSchema.Release.R17_sp4.Response;
using ErrorInfo = Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1
{
    /// <summary>
    /// Binds the generic subscriber base to the R17 sp4 schema types for event packages, requests
    /// and responses, and supplies the request building and reply parsing for that schema.
    /// </summary>
    public class CtiEventSubscriber : BaseBwctiEventSubscriber<EventPackage, Request, Response>
    {
        /// <summary>
        /// Written into the version field of every XSI request and every outer Request that this
        /// class builds.
        /// </summary>
        private const string Xsiversion = "17.sp4";

        /// <summary>
        /// Filled by GetSubscriptions with {0} the subscriber id, {1} the event base URL and {2}
        /// the application id. For example, "sub1", "xsi-events" and "app" give
        /// "/xsi-events/v2.0/subscription?subscriberId=sub1&amp;extAppId=app".
        /// </summary>
        public const string SubscriptionsUrlTemplate = "/{1}/v2.0/subscription?subscriberId={0}&extAppId={2}";
        /// <summary>
        /// The {0} slot in this template and the three below is filled with
        /// ConnectConfig.BaseXsiEventUrl through string.Format. The %…% tokens are left in the uri
        /// as written, and the matching params object is sent alongside them.
        /// </summary>
        private string userSubscriptionUri = "/{0}/v2.0/user/%userId%";
        private string updateSubscriptionUri = "/{0}/v2.0/subscription/%subscriptionId%";
        private string deleteSubscriptionUri = "/{0}/v2.0/subscription/%subscriptionId%";
        private string serviceProviderGroupSubscriptionUri = "/{0}/v2.0/serviceprovider/%serviceProviderId%/group/%groupId%";
        private string enterpriseSubscriptionUri = "/{0}/v2.0/enterprise/%enterpriseId%/";

        /// <summary>
        /// Runs the serialization preparation once per instance, after the base constructor has
        /// run.
        /// </summary>
        internal CtiEventSubscriber(BroadWorksConnectConfig connectConfig, IBwctiRequestHandler<Request, Response> requestManager) : base(connectConfig, requestManager)
        {
            // Errors in this call are caught and logged inside it, so they never make construction
            // fail.
            PrepareSerialization();
        }

        /// <summary>
        /// Runs every serialize and deserialize path used below once, with placeholder ids, and
        /// discards all results. It covers the add-user, update, delete, group and enterprise
        /// requests plus a round trip of a 200 Response carrying a Subscription. Any exception is
        /// only logged as a warning.
        /// </summary>
        private void PrepareSerialization()
        {
            try
            {
                var addUserSubscriptionRequest = new AddUserSubscriptionRequest
                {
                    uri = userSubscriptionUri,
                    @params = new UserParams("user"), 
                    method = "POST", 
                    version = Xsiversion
                };
                var subscription = new Subscription
                {
                    applicationId = ApplicationId,
                    @event = EventPackage.AdvancedCall,
                    eventSpecified = true,
                    expires = SubscriptionTimeInSeconds,
                    expiresSpecified = true,
                    Item = RequestManager.ChannelSetId
                };

                // Only the xsi prefix is registered for the inner payload; the cti prefix is added
                // later, just before the outer request is serialized.
                var doc = new XmlDocument();
                var xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
                // The serializer output string is parsed back into the document, so its root
                // element can be attached as an XML payload.
                doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));
                
                addUserSubscriptionRequest.payload = doc.DocumentElement;
             
                var request = new Request {version = Xsiversion};
                xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
                // The argument is evaluated before LoadXml replaces the document's content, so the
                // payload element from the previous step is still serialized into this request.
                // UserParams is passed as an extra known type for the params member.
                doc.LoadXml(SerializeManager.SerializeObject(addUserSubscriptionRequest, typeof(AddUserSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(UserParams) }));
                request.payload = doc.DocumentElement;

                // A local subscription record is built only to supply a subscription id for the
                // update and delete params below.
                var subscriptionData = new SubscriptionData("user", SubscriptionLevel.User, null, "user", SubscriptionTimeInSeconds, EventPackage.AdvancedCall, initial: true) {ApplicationId = ApplicationId};
                
                var updateSubscriptionRequest = new UpdateSubscriptionRequest { uri = updateSubscriptionUri, @params = new SubscriptionIdParams(subscriptionData.SubscriptionId), method = "PUT", version = Xsiversion, };

                // Each section starts with a fresh document and namespace set, so a cti prefix
                // added in an earlier section does not carry over into the inner payload.
                doc = new XmlDocument();
                xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
                doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

                updateSubscriptionRequest.payload = doc.DocumentElement;

                request = new Request { version = Xsiversion};
                xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
                doc.LoadXml(SerializeManager.SerializeObject(updateSubscriptionRequest, typeof(UpdateSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(SubscriptionIdParams) }));
                request.payload = doc.DocumentElement;

                var deleteRequest = new DeleteSubscriptionRequest { uri = deleteSubscriptionUri, @params = new SubscriptionIdParams(subscriptionData.SubscriptionId), method = "Delete", version = Xsiversion, };
                var payload = new EmptyPayload();

                doc = new XmlDocument();
                xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
                // Delete sends no subscription body, so an EmptyPayload is serialized as the inner
                // element.
                doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), Encoding, true, xmlNamespace));

                deleteRequest.payload = doc.DocumentElement;

                request = new Request { version = Xsiversion};
                xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
                doc.LoadXml(SerializeManager.SerializeObject(deleteRequest, typeof(DeleteSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(SubscriptionIdParams) }));
                request.payload = doc.DocumentElement;

                // Placeholder ids used only to exercise the group and enterprise serializers.
                var serviceProviderId = "serproid";
                var groupid = "grpid";
                var addserviceProviderGroupSubscriptionRequest = new AddServiceProviderGroupSubscriptionRequest { uri = serviceProviderGroupSubscriptionUri, @params = new GroupParams(serviceProviderId, groupid), method = "POST", version = Xsiversion, };

                doc = new XmlDocument();
                xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
                doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

                addserviceProviderGroupSubscriptionRequest.payload = doc.DocumentElement;
                
                request = new Request { version = Xsiversion };
                xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
                doc.LoadXml(SerializeManager.SerializeObject(addserviceProviderGroupSubscriptionRequest, typeof(AddServiceProviderGroupSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(GroupParams) }));
                request.payload = doc.DocumentElement;

                var enterpriseSubscriptionRequest = new AddEnterpriseSubscriptionRequest { uri = enterpriseSubscriptionUri, @params = new EnterpriseParams(serviceProviderId), method = "POST", version = Xsiversion, };

                doc = new XmlDocument();
                xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
                doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));
                
                addserviceProviderGroupSubscriptionRequest.payload = doc.DocumentElement;

                request = new Request { version = Xsiversion };
                xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
                doc.LoadXml(SerializeManager.SerializeObject(enterpriseSubscriptionRequest, typeof(AddEnterpriseSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(EnterpriseParams) }));
                request.payload = doc.DocumentElement;

                doc = new XmlDocument();
                xmlNamespace = new XmlSerializerNamespaces();
                xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
                doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

                // Fixed status, reason and ids stand in for a server reply, so the parse in
                // ProcessSubscribeResponse is exercised once.
                var response = new Response {payload = doc.DocumentElement, reason = "OK", requestId = "3", sessionId = "2", statusCode = 200, version = Xsiversion};
                // Serializes the Response, deserializes it back, and then deserializes its payload
                // as a Subscription. This is the same two-step parse used for real replies.
                SerializeManager.DeserializeObject(((Response)SerializeManager.DeserializeObject(SerializeManager.SerializeObject(response, typeof(Response), Encoding, false, false), typeof(Response), Encoding)).payload.OuterXml, typeof(Subscription), Encoding);
            }
            catch (Exception ex)
            {
                // Logged at low level only; the subscriber continues without the preparation.
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds an add-user subscription for one user id and event package and sends it
        /// asynchronously. It returns null, so the caller must not expect the subscription here;
        /// SubscribeResponseHandler later receives the captured data with Operation.Add.
        /// </summary>
        protected override SubscriptionData SubscribeUser(string broadWorksUserId, EventPackage eventPackage, bool initialSubscribe)
        {
            var addUserSubscriptionRequest = new AddUserSubscriptionRequest
            {
                uri = string.Format(userSubscriptionUri,  ConnectConfig.BaseXsiEventUrl), 
                @params = new UserParams(broadWorksUserId),
                method = "POST", 
                version = Xsiversion
            };

            // The channel set id of the request handler is placed in Item, which ties the
            // subscription to that channel set. GetSubscriptions later filters on this value.
            var subscription = new Subscription
            {
                applicationId = ApplicationId, 
                @event = eventPackage, 
                eventSpecified = true, 
                expires = SubscriptionTimeInSeconds, 
                expiresSpecified = true, 
                Item = RequestManager.ChannelSetId
            };

            var doc = new XmlDocument();
            var xmlNamespace = new XmlSerializerNamespaces();
            xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
            // The inner Subscription element must be attached before the outer request is
            // serialized on the next steps, because it is carried as the request's payload.
            doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

            addUserSubscriptionRequest.payload = doc.DocumentElement;

            var request = new Request {version = Xsiversion };
            xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
            // At this point both the xsi and cti prefixes are registered for the outer request.
            doc.LoadXml(SerializeManager.SerializeObject(addUserSubscriptionRequest, typeof(AddUserSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(UserParams) }));
            request.payload = doc.DocumentElement;

            // Process response in response processor

            var data = new SubscriptionData(ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.User, null, broadWorksUserId, SubscriptionTimeInSeconds, eventPackage, initialSubscribe) {ApplicationId = ApplicationId};

            // The lambda captures the data built above, so the handler can fill in the server's
            // subscription id and expiry once the reply arrives.
            RequestManager.ProcessCtiRequest(request, (resp, req) => SubscribeResponseHandler(resp, req, data, Operation.Add));
            return null;
        }

        /// <summary>
        /// Renews an existing subscription with a PUT that carries its subscription id and the
        /// current default expiry. The event package comes from the record. The same record object
        /// is handed to the reply handler with Operation.Update, and null is returned at once.
        /// </summary>
        protected override SubscriptionData UpdateSubscription(SubscriptionData subscriptionData)
        {
            var updateSubscriptionRequest = new UpdateSubscriptionRequest
            {
                uri = string.Format(updateSubscriptionUri, ConnectConfig.BaseXsiEventUrl),
                @params = new SubscriptionIdParams(subscriptionData.SubscriptionId),
                method = "PUT",
                version = Xsiversion,
            };

            // Expiry is taken from the shared SubscriptionTimeInSeconds, not from the record. A
            // value lowered by an earlier reply therefore applies to renewals too.
            var subscription = new Subscription
            {
                applicationId = ApplicationId,
                @event = subscriptionData.EventPackage,
                eventSpecified = true,
                expires = SubscriptionTimeInSeconds,
                expiresSpecified = true,
                Item = RequestManager.ChannelSetId
            };

            var doc = new XmlDocument();
            var xmlNamespace = new XmlSerializerNamespaces();
            xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

            updateSubscriptionRequest.payload = doc.DocumentElement;

            var request = new Request { version = Xsiversion };
            xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(updateSubscriptionRequest, typeof(UpdateSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(SubscriptionIdParams) }));
            request.payload = doc.DocumentElement;

            // Process response in response processor

            RequestManager.ProcessCtiRequest(request, (resp, req) => SubscribeResponseHandler(resp, req, subscriptionData, Operation.Update));
            return null;
        }

        /// <summary>
        /// Sends a delete for the record's subscription id with an empty body. The result is
        /// reported only through DeleteSubscribeResponseHandler, which receives the same record.
        /// </summary>
        protected override void UnSubscribe(SubscriptionData data)
        {
            var deleteRequest = new DeleteSubscriptionRequest
            {
                uri = string.Format(deleteSubscriptionUri, ConnectConfig.BaseXsiEventUrl), 
                @params = new SubscriptionIdParams(data.SubscriptionId), 
                method = "Delete", 
                version = Xsiversion
            };
            var payload = new EmptyPayload();

            var doc = new XmlDocument();
            var xmlNamespace = new XmlSerializerNamespaces();
            xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), Encoding, true, xmlNamespace));

            deleteRequest.payload = doc.DocumentElement;

            // The outer Request is created after the inner payload is attached, and the cti prefix
            // is added afterwards, mirroring the subscribe paths.
            var request = new Request {version = Xsiversion };

            xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(deleteRequest, typeof(DeleteSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(SubscriptionIdParams) }));
            request.payload = doc.DocumentElement;

            // Nothing is returned to the caller; success or failure is only logged when the reply
            // is processed.
            RequestManager.ProcessCtiRequest(request, (resp, req) => DeleteSubscribeResponseHandler(resp, req, data));
        }

        /// <summary>
        /// Subscribes at group level under a service provider. The record's target is the group id,
        /// and the service provider id is passed as the final constructor argument. The request
        /// goes out asynchronously and null is returned at once.
        /// </summary>
        protected override SubscriptionData SubscribeGroup(string serviceproviderId, string groupId, EventPackage eventPackage)
        {
            var addserviceProviderGroupSubscriptionRequest = new AddServiceProviderGroupSubscriptionRequest
                {
                    uri = string.Format(serviceProviderGroupSubscriptionUri, ConnectConfig.BaseXsiEventUrl),
                    @params = new GroupParams(serviceproviderId, groupId),
                    method = "POST", 
                    version = Xsiversion
                };

            var subscription = new Subscription
            {
                applicationId = ApplicationId, 
                @event = eventPackage, 
                eventSpecified = true, 
                expires = SubscriptionTimeInSeconds, 
                expiresSpecified = true, 
                Item = RequestManager.ChannelSetId
            };

            var doc = new XmlDocument();
            var xmlNamespace = new XmlSerializerNamespaces();
            xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

            addserviceProviderGroupSubscriptionRequest.payload = doc.DocumentElement;

            var request = new Request {version = Xsiversion };

            xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(addserviceProviderGroupSubscriptionRequest, typeof(AddServiceProviderGroupSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(GroupParams) }));
            request.payload = doc.DocumentElement;


            // Process response in response processor

            var data = new SubscriptionData(ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.Group, null, groupId, SubscriptionTimeInSeconds, eventPackage, serviceproviderId) {ApplicationId = ApplicationId};
            RequestManager.ProcessCtiRequest(request, (resp, req) => SubscribeResponseHandler(resp, req, data, Operation.Add));
            return null;
        }

        /// <summary>
        /// Subscribes at enterprise level with the enterprise id as target. The request goes out
        /// asynchronously, the reply goes to SubscribeResponseHandler with Operation.Add, and null
        /// is returned at once.
        /// </summary>
        protected override SubscriptionData SubscribeEnterprise(string enterpriseId, EventPackage eventPackage)
        {
            var enterpriseSubscriptionRequest = new AddEnterpriseSubscriptionRequest
            {
                uri = string.Format(enterpriseSubscriptionUri, ConnectConfig.BaseXsiEventUrl),
                @params = new EnterpriseParams(enterpriseId),
                method = "POST", 
                version = Xsiversion
            };

            var subscription = new Subscription
            {
                applicationId = ApplicationId, 
                @event = eventPackage, 
                eventSpecified = true, 
                expires = SubscriptionTimeInSeconds, 
                expiresSpecified = true, 
                Item = RequestManager.ChannelSetId
            };

            var doc = new XmlDocument();
            var xmlNamespace = new XmlSerializerNamespaces();
            xmlNamespace.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(subscription, typeof(Subscription), Encoding, true, xmlNamespace));

            enterpriseSubscriptionRequest.payload = doc.DocumentElement;

            var request = new Request {version = Xsiversion };

            xmlNamespace.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(enterpriseSubscriptionRequest, typeof(AddEnterpriseSubscriptionRequest), Encoding, true, xmlNamespace, new[] { typeof(EnterpriseParams) }));
            request.payload = doc.DocumentElement;


            // Process response in response processor

            var data = new SubscriptionData(ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.Enterprise, null, enterpriseId, SubscriptionTimeInSeconds, eventPackage) {ApplicationId = ApplicationId};
            RequestManager.ProcessCtiRequest(request, (resp, req) => SubscribeResponseHandler(resp, req, data, Operation.Add));
            return null;
        }

        /// <summary>
        /// Interprets a subscribe or update reply. Any status other than 200 yields null, and the
        /// record is left unchanged.
        /// </summary>
        protected override SubscriptionData ProcessSubscribeResponse(Response response, Request request, SubscriptionData data)
        {
            if (response.statusCode == 200)
            {
                // On success the payload is parsed as a Subscription. A missing or
                // non-Subscription payload makes this line throw.
                var addSubscription = (Subscription)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Subscription), Encoding);

                // Only a shorter granted expiry is applied; a longer or equal one leaves the
                // default as it is. For example, with a default of 3600 and a granted 1800, diff
                // is 1800, the default becomes 1800, and data.Expires is moved 1800 seconds
                // earlier.
                if (addSubscription.expires < SubscriptionTimeInSeconds)
                {
                    BwLog.LogWarningTopLevel($"Default subscriptionTime of {SubscriptionTimeInSeconds} seconds are changed to to new max subscription time of {addSubscription.expires} seconds. All further subscriptions will use new default subscription time");

                    var diff = SubscriptionTimeInSeconds - addSubscription.expires;
                    // This changes the shared default, so every later subscribe and update request
                    // uses the lower value.
                    SubscriptionTimeInSeconds = addSubscription.expires;
                    data.Expires = data.Expires.AddSeconds(-diff);
                }

                // A null id in the reply leaves the record's existing subscription id in place.
                if (addSubscription.subscriptionId != null)
                {
                    data.SubscriptionId = addSubscription.subscriptionId;
                }

                return data;
            }
            return null;
        }

        /// <summary>
        /// Treats only status 200 as a successful delete and returns the record. Any other status
        /// logs a warning and returns null.
        /// </summary>
        protected override SubscriptionData ProcessDeleteSubscriptionResponse(Response response, Request request, SubscriptionData data)
        {
            if (response.statusCode == 200)
            {
                BwLog.LogOkMiddleLevel($"Successfully unsubscribed for subscription: Target:{data.SubscripitonTargetId}, Level:{data.Level}, EventPackage:{data.EventPackage}");
                return data;
            }

            BwLog.LogWarningMiddleLevel($"Failed unsubscribed for subscription: Target:{data.SubscripitonTargetId}, Level:{data.Level}, EventPackage:{data.EventPackage}");
            return null;
        }

        /// <summary>
        /// Converts an error reply into the common ErrorInfo. Any exception while parsing the
        /// payload, including a null payload, is caught and replaced by the status code and reason.
        /// </summary>
        protected override ErrorInfo GetErrorInfo(Response response)
        {
            try
            {
                var errorInfo = (BroadWorksSchema.Release.R17_sp4.ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R17_sp4.ErrorInfo), Encoding);
                return new ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
            }
            catch
            {
                // For example, status 404 with reason "Not Found" gives "ErrorCode: 404,
                // ErrorReason:Not Found" as both summaries, with error code 0.
                var errorString = $"ErrorCode: {response.statusCode}, ErrorReason:{response.reason}";
                return new ErrorInfo(errorString, errorString, 0);
            }
        }

        /// <summary>
        /// Sends no request. It always returns true with a group-level record for the given id, an
        /// empty target, 3600 seconds and the AdvancedCall package.
        /// </summary>
        protected override bool GetSubscription(string subscriptionId, out SubscriptionData subscriptionData)
        {
            subscriptionData = new SubscriptionData(ConnectConfig.CtiConnectConfig.User, SubscriptionLevel.Group, subscriptionId, "", 3600, EventPackage.AdvancedCall) {ApplicationId = ApplicationId};

            return true;
        }

        /// <summary>
        /// Lists the subscriber's subscriptions for one application with a synchronous HTTP GET and
        /// adds them to the caller's dictionary. It returns false on any exception or when
        /// stopping, and true otherwise.
        /// </summary>
        protected override bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, SubscriptionData> subscriptions)
        {
            try
            {
                // The HTTP connect string is prefixed to the filled template to form the full
                // request URL.
                var requestUrl = ConnectConfig.HttpConnectConfig.ConnectString() + string.Format(SubscriptionsUrlTemplate, subscriberId, ConnectConfig.BaseXsiEventUrl, applicationId);
                var bwRequest = new BroadWorksWebRequestR17Sp4(requestUrl, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);

                // SendReceive deserializes the reply as a SubscriptionList; the cast relies on it
                // returning that type or null.
                var response = (BroadWorksSchema.Release.R17_sp4.SubscriptionList)bwRequest.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.SubscriptionList));

                // A stop requested during the request discards the reply and reports false, even
                // though a list may have arrived.
                if (StopSignal)
                    return false;

                // A missing or empty list counts as success, and the dictionary is left untouched.
                if (response == null || response.subscription == null || response.subscription.Length == 0)
                    return true;

                foreach (var s in response.subscription)
                {
                    if (s == null)
                        continue;

                    // Keeps only entries whose Item is a string containing this handler's channel
                    // set id. This is a substring match, so any Item that contains the id is kept.
                    if (!(s.Item is string) || !((string)s.Item).Contains(RequestManager.ChannelSetId))
                        continue;

                    // Entries are keyed by subscription id, so a duplicate id overwrites the
                    // earlier entry and existing dictionary entries with the same id are replaced.
                    subscriptions[s.subscriptionId] = new SubscriptionData(s.subscriberId, General.GetSubLevel(s), s.subscriptionId, s.targetId, s.expires, s.@event, s.targetGrpParentId) {ApplicationId = ApplicationId};
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null for every input; this class fills subscription lists through the HTTP GET
        /// in GetSubscriptions.
        /// </summary>
        protected override Dictionary<string, SubscriptionData> ProcessSubscriptionsResponse(Response response, Request request, ManualResetEvent finished, string subscriberId)
        {
            return null;
        }
    }
}
