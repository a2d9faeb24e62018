/*
 * Manages BroadWorks event subscriptions at user, group and enterprise level and handles the
 * replies to them. Each Subscribe entry point skips a target that already has an active
 * subscription for the package. Otherwise it records an in-progress tag and hands the request to
 * the matching Subscribe method of the base class. Replies come back through the public handler
 * methods, which delegate parsing to the abstract Process methods that a derived class supplies. A
 * successful parse is stored. A failed parse or an exception goes to the add or update error path,
 * which may resubscribe. The nested params classes are XML request bodies whose root element is
 * "params" with no namespace.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks.Com;

// ReSharper disable PartialMethodWithSinglePart
// ReSharper disable ExplicitCallerInfoArgument
// ReSharper disable SuggestVarOrType_BuiltInTypes
// ReSharper disable FunctionNeverReturns
// ReSharper disable NotResolvedInText
// ReSharper disable RedundantStringFormatCall
namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    /// <summary>
    /// Derived classes fix the request and response types and implement the abstract response
    /// processors and the typed error lookup declared below.
    /// </summary>
    public abstract class BaseBwctiEventSubscriber<TBwEventPackage, TBwRequest, TBwResponse> : BaseEventSubscriber<TBwEventPackage>
    {
        /// <summary>
        /// Request handler received at construction and kept protected so derived subscribers can
        /// reach it.
        /// </summary>
        protected IBwctiRequestHandler<TBwRequest, TBwResponse> RequestManager;

        protected BaseBwctiEventSubscriber(BroadWorksConnectConfig connectConfig, IBwctiRequestHandler<TBwRequest, TBwResponse> requestManager)
            : base(connectConfig)
        {
            RequestManager = requestManager;
        }

        public override void UserSubscribe(string broadWorksUserId, TBwEventPackage eventPackage, bool initialSubscribe)
        {
            // An existing active subscription for this user and package ends the call, so repeated
            // calls do not stack requests.
            if (IsSubscriptionAlreadyActive(broadWorksUserId, eventPackage))
            {
                return;
            }

            // The in-progress tag is recorded before SubscribeUser runs, so the request is tracked
            // from the moment it is issued; initialSubscribe is passed through unchanged.
            AddInProgressSubscription(GetUserSubscriptionTag(eventPackage, broadWorksUserId, SubscriptionLevel.User));
            SubscribeUser(broadWorksUserId, eventPackage, initialSubscribe);
        }

        public override void GroupSubscribe(string serviceProviderId, string broadWorksgroupId, TBwEventPackage eventPackage)
        {
            // Same guard as UserSubscribe, keyed on the group id and the event package.
            if (IsSubscriptionAlreadyActive(broadWorksgroupId, eventPackage))
                return;

            // The group tag carries both the service provider id and the group id at Group level.
            AddInProgressSubscription(GetGroupSubscriptionTag(eventPackage, serviceProviderId, broadWorksgroupId, SubscriptionLevel.Group));

            BwLog.LogOkMiddleLevel(string.Format("Subscribing for BroadWorks Group: {0}, EventPackage: {1}", broadWorksgroupId, eventPackage));
            SubscribeGroup(serviceProviderId, broadWorksgroupId, eventPackage);
        }

        public override void EnterpriseSubscribe(string enterpriseId, TBwEventPackage eventPackage)
        {
            if (IsSubscriptionAlreadyActive(enterpriseId, eventPackage))
                return;

            // The enterprise tag is built from the enterprise id alone at Enterprise level.
            AddInProgressSubscription(GetEnterpriseSubscriptionTag(eventPackage, enterpriseId, SubscriptionLevel.Enterprise));
            BwLog.LogOkMiddleLevel(string.Format("Subscribing for BroadWorks Enterprise: {0}, EventPackage: {1}", enterpriseId, eventPackage));
            SubscribeEnterprise(enterpriseId, eventPackage);
        }

        protected override void SubscriptionUpdate(SubscriptionData subscriptionData)
        {
            // Expiry is recomputed from the current UTC time before the update is sent; for
            // example, with SubscriptionTimeInSeconds at 3600 and an update at 10:00 UTC, Expires
            // becomes 11:00 UTC.
            subscriptionData.Expires = DateTime.UtcNow.AddSeconds(SubscriptionTimeInSeconds);
            UpdateSubscription(subscriptionData);
        }

        protected override ErrorInfo GetErrorInfo(string body)
        {
            // The string-based lookup yields null here; errors for this family come from the typed
            // GetErrorInfo(TBwResponse) overload.
            return null;
        }

        /// <summary>
        /// Called by SubscribeResponseHandler only when ProcessSubscribeResponse returns null; its
        /// result selects the logging branch in ProcessSubscriptionAddError.
        /// </summary>
        protected abstract ErrorInfo GetErrorInfo(TBwResponse response);
        /// <summary>
        /// Returning null signals a failed subscribe and sends the reply down the error path; a
        /// non-null result is stored as the live subscription.
        /// </summary>
        protected abstract SubscriptionData ProcessSubscribeResponse(TBwResponse response, TBwRequest request, SubscriptionData data);
        /// <summary>
        /// DeleteSubscribeResponseHandler discards whatever this returns.
        /// </summary>
        protected abstract SubscriptionData ProcessDeleteSubscriptionResponse(TBwResponse response, TBwRequest request, SubscriptionData data);
        /// <summary>
        /// The finished event and subscriberId arrive unchanged from
        /// GetSubscriptionsResponseHandler.
        /// </summary>
        protected abstract Dictionary<string, SubscriptionData> ProcessSubscriptionsResponse(TBwResponse response, TBwRequest request,
            ManualResetEvent finished, string subscriberId);

        /// <summary>
        /// Handles replies to both new and refreshed subscriptions. subOperation only matters on
        /// failure: Update goes to ProcessSubscriptionUpdateError and any other value goes to
        /// ProcessSubscriptionAddError.
        /// </summary>
        public void SubscribeResponseHandler(TBwResponse response, TBwRequest request, SubscriptionData data, BaseEventSubscriber<TBwEventPackage>.Operation subOperation)
        {
            try
            {
                var newSubData = ProcessSubscribeResponse(response, request, data);

                if (newSubData != null)
                {
                    // The parsed data becomes the stored subscription before any further step.
                    AddSubscription(newSubData);

                    // When the data is flagged as an initial subscription, Unsubscribe is called
                    // for the same target and package right after storing it.
                    if (newSubData.InitialSubscription)
                        Unsubscribe(newSubData.SubscripitonTargetId, newSubData.EventPackage);
                }
                else
                {
                    // The error is read from the response only on the failure branch.
                    var error = GetErrorInfo(response);
                    if (subOperation == BaseEventSubscriber<TBwEventPackage>.Operation.Update)
                        ProcessSubscriptionUpdateError(data, error);
                    else
                        ProcessSubscriptionAddError(data, error);
                }
            }
            catch (Exception ex)
            {
                // An exception is wrapped as an ErrorInfo with its message as both descriptions
                // and code 0. On the add path, code 0 takes the branch that logs and then
                // resubscribes.
                if (subOperation == BaseEventSubscriber<TBwEventPackage>.Operation.Update)
                    ProcessSubscriptionUpdateError(data, new ErrorInfo(ex.Message, ex.Message, 0));
                else
                    ProcessSubscriptionAddError(data, new ErrorInfo(ex.Message, ex.Message, 0));
            }
        }

        /// <summary>
        /// Logs an add failure according to its error code and decides whether to retry. Codes
        /// 110860, 110861, 100001, 100002 and 100003 return without resubscribing. Code 110862, any
        /// other nonzero code and code 0 all reach Resubscribe.
        /// </summary>
        protected void ProcessSubscriptionAddError(SubscriptionData subscriptionData, ErrorInfo error)
        {
            // The try covers only the logging; if that throws, the catch logs it and Resubscribe
            // still runs.
            try
            {
                if (error.ErrorCode != 0)
                {
                    // For example, code 110861 logs the enterprise message and returns, while an
                    // unlisted code such as 123456 logs the default message and falls through to
                    // Resubscribe.
                    switch (error.ErrorCode)
                    {
                        case 110862:
                            BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription (SubscriptionId not found) for {0}: {1}, SubscriptionID: {2}, EventType: {3}, Error: {4}. New {0} subscription will be created.", subscriptionData.Level, subscriptionData.SubscripitonTargetId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, error.DescriptionEnglish));
                            break;

                        case 110860:
                            BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription for Group: {0}, ServiceProvider: {1}, SubscriptionID: {2}, EventType: {3}, Error: {4}. No new subscription will be created", subscriptionData.SubscripitonTargetId, subscriptionData.ServiceproviderId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, error.DescriptionEnglish));
                            return;

                        case 110861:
                            BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription for Enterprise: {0}, SubscriptionID: {1}, EventType: {2}, Error: {3}. No new subscription will be created", subscriptionData.SubscripitonTargetId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, error.DescriptionEnglish));
                            return;

                        case 100001:
                        case 100002:
                        case 100003:
                            BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription for User: {0}, SubscriptionID: {1}, EventType: {2}, Error: {3}. No new subscription will be created", subscriptionData.SubscripitonTargetId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, error.DescriptionEnglish));
                            return;

                        default:
                            BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription for {0}: {1}, SubscriptionID: {2}, EventType: {3}, Error: {4}.New {0} subscription will be created.", subscriptionData.Level, subscriptionData.SubscripitonTargetId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, error.DescriptionEnglish));
                            break;
                    }
                }
                else
                {
                    // Code 0 covers exceptions wrapped by SubscribeResponseHandler; the message
                    // includes the stored expiry converted to local time.
                    if (subscriptionData.Level == SubscriptionLevel.Group)
                        BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription for GroupID: {0}, SubscriptionID: {1}, EventType: {2}, Expires: {3}. Error: {4}. New group subscription will be created.", subscriptionData.SubscripitonTargetId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, subscriptionData.Expires.ToLocalTime(), error.DescriptionEnglish));
                    else
                        BwLog.LogErrorMiddleLevel(string.Format("\tError adding subscription for {0}: {1}, SubscriptionID: {2}, EventType: {3}, Expires: {4}. Error: {5}New group subscription will be created.", subscriptionData.Level, subscriptionData.SubscripitonTargetId, subscriptionData.SubscriptionId, subscriptionData.EventPackage, subscriptionData.Expires.ToLocalTime(), error.DescriptionEnglish));
                }
            }
            catch (Exception ex)
            {
                // Failures while building the log message are reported here, and the method
                // continues to resubscribe.
                BwLog.LogExceptionLowLevel("Error finding reason for subscription add failure. New subscription will be generated", ex);
            }

            // Reached after a break, after the code-0 branch or after the catch; the return cases
            // above skip it.
            Resubscribe(subscriptionData);
        }
        /// <summary>
        /// The processor's returned data is discarded, so this handler has no result.
        /// </summary>
        public void DeleteSubscribeResponseHandler(TBwResponse response, TBwRequest request, SubscriptionData data)
        {
            ProcessDeleteSubscriptionResponse(response, request, data);
        }

        /// <summary>
        /// Returns the processor's map unchanged; the meaning of its keys and the use of the
        /// finished event are set by the implementation.
        /// </summary>
        public Dictionary<string, SubscriptionData> GetSubscriptionsResponseHandler(TBwResponse response, TBwRequest request,
            ManualResetEvent finished, string subscriberId)
        {
            return ProcessSubscriptionsResponse(response, request, finished, subscriberId);
        }


        // ReSharper disable ClassNeverInstantiated.Global
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberCanBePrivate.Global
        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class GroupParams
        {
            /// <summary>
            /// XmlSerializer writes public properties as child elements named exactly after the
            /// properties, so new GroupParams("sp1", "g1") yields a params root holding
            /// serviceProviderId "sp1" and groupId "g1".
            /// </summary>
            private string serviceProviderIdField;
            private string groupIdField;

            /// <summary>
            /// XmlSerializer requires a parameterless constructor; the nested params classes below
            /// each provide one too.
            /// </summary>
            public GroupParams()
            {
            }

            public GroupParams(string serviceproviderId, string groupId)
            {
                serviceProviderIdField = serviceproviderId;
                groupIdField = groupId;
            }


            public string serviceProviderId
            {
                get
                {
                    return serviceProviderIdField;
                }
                set
                {
                    serviceProviderIdField = value;
                }
            }


            public string groupId
            {
                get
                {
                    return groupIdField;
                }
                set
                {
                    groupIdField = value;
                }
            }
        }

        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class EnterpriseServiceProviderGroupParams
        {
            private string enterpriseServiceProviderIdField;
            private string groupIdField;

            public EnterpriseServiceProviderGroupParams()
            {
            }

            /// <summary>
            /// The constructor argument named serviceproviderId is stored in
            /// enterpriseServiceProviderId, so it is serialized under that element name.
            /// </summary>
            public EnterpriseServiceProviderGroupParams(string serviceproviderId, string groupId)
            {
                enterpriseServiceProviderIdField = serviceproviderId;
                groupIdField = groupId;
            }


            public string enterpriseServiceProviderId
            {
                get
                {
                    return enterpriseServiceProviderIdField;
                }
                set
                {
                    enterpriseServiceProviderIdField = value;
                }
            }


            public string groupId
            {
                get
                {
                    return groupIdField;
                }
                set
                {
                    groupIdField = value;
                }
            }
        }


        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class EnterpriseParams
        {
            /// <summary>
            /// Body with a single enterpriseId element.
            /// </summary>
            private string enterpriseIdField;

            public EnterpriseParams()
            {
            }

            public EnterpriseParams(string enterpriseId)
            {
                enterpriseIdField = enterpriseId;
            }


            public string enterpriseId
            {
                get
                {
                    return enterpriseIdField;
                }
                set
                {
                    enterpriseIdField = value;
                }
            }
        }


        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class UserParams
        {
            private string userIdField;

            public UserParams()
            {
            }

            /// <summary>
            /// The userID argument is serialized as the userId element.
            /// </summary>
            public UserParams(string userID)
            {
                userIdField = userID;
            }


            public string userId
            {
                get
                {
                    return userIdField;
                }
                set
                {
                    userIdField = value;
                }
            }
        }

        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class SubscriptionIdParams
        {
            /// <summary>
            /// Body with a single subscriptionId element.
            /// </summary>
            private string subscriptionIdField;

            public SubscriptionIdParams()
            {
            }

            public SubscriptionIdParams(string subscriptionId)
            {
                subscriptionIdField = subscriptionId;
            }


            public string subscriptionId
            {
                get
                {
                    return subscriptionIdField;
                }
                set
                {
                    subscriptionIdField = value;
                }
            }
        }

        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class SubscriberIdParams
        {
            /// <summary>
            /// Body with a single subscriberId element.
            /// </summary>
            private string subscriberIdField;

            public SubscriberIdParams()
            {
            }

            public SubscriberIdParams(string subscriberId)
            {
                subscriberIdField = subscriberId;
            }


            public string subscriberId
            {
                get
                {
                    return subscriberIdField;
                }
                set
                {
                    subscriberIdField = value;
                }
            }
        }

        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class SubscriberIdApplicationIdParams
        {
            private string subscriberIdField;
            private string extAppIdField;

            public SubscriberIdApplicationIdParams()
            {
            }

            /// <summary>
            /// The applicationId argument is stored in extAppIdField and serialized as the extAppId
            /// element.
            /// </summary>
            public SubscriberIdApplicationIdParams(string subscriberId, string applicationId)
            {
                subscriberIdField = subscriberId;
                extAppIdField = applicationId;
            }


            public string subscriberId
            {
                get
                {
                    return subscriberIdField;
                }
                set
                {
                    subscriberIdField = value;
                }
            }


            public string extAppId
            {
                get
                {
                    return extAppIdField;
                }
                set
                {
                    extAppIdField = value;
                }
            }
        }
        // ReSharper restore ClassNeverInstantiated.Global
        // ReSharper restore UnusedAutoPropertyAccessor.Global
        // ReSharper restore MemberCanBePrivate.Global
    }
}
