/*
 * Manages R21.0 event subscriptions over the server's REST interface. Each subscribe call posts a
 * Subscription whose contact URI points back at this process's listener endpoint. It records the
 * returned id and expiry in a SubscriptionData. If the server grants a shorter expiry than
 * requested, the shared SubscriptionTimeInSeconds is lowered, and later subscribe and update calls
 * ask for that value. The lookup methods keep only subscriptions whose contact URI contains this
 * listener's address, so ones aimed at other listeners are ignored. Subscribe, update and
 * unsubscribe pass errors to the caller, while the lookups turn errors into false and GetErrorInfo
 * into a placeholder.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Lib.Xml;
using System.Linq;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
		internal class HttpEventSubscriber : BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage>
		{
				#region Private constant fields

				/// <summary>
				/// Format slots are filled by String.Format in argument order. For example,
				/// enterprise "ent1" with base "xsi" gives "/xsi/v2.0/enterprise/ent1", which is
				/// appended to the connection string.
				/// </summary>
				protected const string EnterpriseUrlTemplate = "/{1}/v2.0/enterprise/{0}";
				/// <summary>
				/// The service provider fills {0}, the group {1} and the base path {2}.
				/// </summary>
				protected const string GroupUrlTemplate = "/{2}/v2.0/serviceprovider/{0}/group/{1}";
				protected const string UserUrlTemplate = "/{1}/v2.0/user/{0}";
				protected const string SubscribeUrlTemplate = "/{1}/v2.0/subscription/{0}";
				/// <summary>
				/// The subscriber id fills {0}, the base path {1} and the external application id
				/// {2}. The values are inserted into the query string unchanged.
				/// </summary>
				protected const string SubscriptionsUrlTemplate = @"/{1}/v2.0/subscription?subscriberId={0}&extAppId={2}";

				#endregion

				#region Private readonly fields

				private readonly string _contactUrl;

				#endregion

				#region Constructors

				internal HttpEventSubscriber(BroadWorksConnectConfig connectConfig, IPEndPoint eventListnerEndPoint)
						: base(connectConfig)
				{
						ConnectConfig = connectConfig;
						Encoding = connectConfig.Encoding;
            // Must be set before PrepareSerialization, which puts it into the sample subscription.
            _contactUrl = eventListnerEndPoint + "/brivevan/broadworks/presence";

						BwLog.LogOkMiddleLevel("BroadWorks communication endpoint: " + connectConfig.HttpConnectConfig + "\r\nBroadWorks events destination endpoit: " + eventListnerEndPoint, ConnectConfig.TenantId);

						// Cleared at creation. The lookup methods check it after each request and
						// give up once it is set.
						StopSignal = false;
						PrepareSerialization();
				}

				#endregion

				#region Private methods

				private void PrepareSerialization()
				{
						try
						{
								// Prepare reflection to avoid slow first time to first event
								const string grpid = "grpid";
								// Any group id and package would do; this subscription is
								// serialized but never sent.
								const BroadWorksSchema.Release.R21_0.EventPackage eventPackage = BroadWorksSchema.Release.R21_0.EventPackage.AdvancedCall;

								BroadWorksSchema.Release.R21_0.Subscription subscription = new BroadWorksSchema.Release.R21_0.Subscription();
								BroadWorksSchema.Release.R21_0.ContactURL contactURL = new BroadWorksSchema.Release.R21_0.ContactURL();

								subscription.targetIdType = BroadWorksSchema.Release.R21_0.EntityType.Group;
								subscription.targetId = grpid;
								subscription.targetIdTypeSpecified = true;

								contactURL.uri = "http://" + _contactUrl;
								subscription.Item = contactURL;

								subscription.applicationId = ApplicationId;
								subscription.@event = eventPackage;
								subscription.eventSpecified = true;

								// Uses the current shared default, the same value the real
								// subscribe methods send.
								subscription.expires = SubscriptionTimeInSeconds;
								subscription.expiresSpecified = true;

								// The serialized text is discarded.
								SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), new UTF8Encoding(false));
						}
						catch (Exception e)
						{
								BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + e.Message);
						}
				}

				#endregion

				#region Protected methods

				protected override SubscriptionData SubscribeEnterprise(string enterpriseId, BroadWorksSchema.Release.R21_0.EventPackage eventPackage)
				{
						BwLog.LogOkMiddleLevel("Starting event subscription for enterprise: " + enterpriseId + ", eventPackage: " + eventPackage, ConnectConfig.TenantId);

						// The connection string comes first, then the formatted path. For example,
						// a connection string ending in a host and port plus
						// "/xsi/v2.0/enterprise/ent1" gives the POST target.
						string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(EnterpriseUrlTemplate, enterpriseId, ConnectConfig.BaseXsiEventUrl);

						BroadWorksSchema.Release.R21_0.ContactURL contactUrl = new BroadWorksSchema.Release.R21_0.ContactURL
						{
								uri = "http://" + _contactUrl
						};
						BroadWorksSchema.Release.R21_0.Subscription subscription = new BroadWorksSchema.Release.R21_0.Subscription
						{
								targetIdType = BroadWorksSchema.Release.R21_0.EntityType.ServiceProvider,
								targetId = enterpriseId,
								targetIdTypeSpecified = true,
								Item = contactUrl,
								applicationId = ApplicationId,
								@event = eventPackage,
								eventSpecified = true,
								expires = SubscriptionTimeInSeconds,
								expiresSpecified = true
						};

						string requestString = SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), new UTF8Encoding(false));

						// Exceptions from the request are not caught here and reach the caller.
						BroadWorksSchema.Release.R21_0.Subscription createdSubscription =
								(BroadWorksSchema.Release.R21_0.Subscription)new BroadWorksWebRequestR21(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, ConnectConfig.TenantId, true)
								{
										Body = requestString
								}.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Subscription));

						// Only a shorter grant changes the default, so it can only go down. If
						// 3600 seconds are asked and 1800 are granted, every later subscribe or
						// update in this instance asks for 1800.
						if (createdSubscription.expires < SubscriptionTimeInSeconds)
						{
								BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", SubscriptionTimeInSeconds, createdSubscription.expires), ConnectConfig.TenantId);
								SubscriptionTimeInSeconds = createdSubscription.expires;
						}

						// The stored expiry is the server's value, not the requested one. The
						// subscriber id recorded is the HTTP login user.
						return new SubscriptionData(
								ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Enterprise, createdSubscription.subscriptionId,
								enterpriseId, createdSubscription.expires, eventPackage) { ApplicationId = this.ApplicationId };
				}

				protected override SubscriptionData SubscribeGroup(string serviceproviderId, string groupId, BroadWorksSchema.Release.R21_0.EventPackage eventPackage)
				{
						BwLog.LogOkMiddleLevel("Starting event subscription for group: " + groupId + ", eventPackage: " + eventPackage, ConnectConfig.TenantId);

						// The service provider id appears in the path as well as in the returned
						// data.
						string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(GroupUrlTemplate, serviceproviderId, groupId, ConnectConfig.BaseXsiEventUrl);

						BroadWorksSchema.Release.R21_0.ContactURL contactUrl = new BroadWorksSchema.Release.R21_0.ContactURL
						{
								uri = "http://" + _contactUrl
						};
						BroadWorksSchema.Release.R21_0.Subscription subscription = new BroadWorksSchema.Release.R21_0.Subscription
						{
								targetIdType = BroadWorksSchema.Release.R21_0.EntityType.Group,
								targetId = groupId,
								targetIdTypeSpecified = true,
								Item = contactUrl,
								applicationId = ApplicationId,
								@event = eventPackage,
								eventSpecified = true,
								expires = SubscriptionTimeInSeconds,
								expiresSpecified = true
						};

						string requestString = SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), new UTF8Encoding(false));

						BroadWorksSchema.Release.R21_0.Subscription createdSubscription =
								(BroadWorksSchema.Release.R21_0.Subscription)new BroadWorksWebRequestR21(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, ConnectConfig.TenantId, true)
								{
										Body = requestString
								}.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Subscription));

						if (createdSubscription.expires < SubscriptionTimeInSeconds)
						{
								BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", SubscriptionTimeInSeconds, createdSubscription.expires), ConnectConfig.TenantId);
								SubscriptionTimeInSeconds = createdSubscription.expires;
						}

						// The service provider id is kept so UpdateSubscription can carry it into
						// the renewed SubscriptionData.
						return new SubscriptionData(
								ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.Group, createdSubscription.subscriptionId,
								groupId, createdSubscription.expires, eventPackage, serviceproviderId) { ApplicationId = this.ApplicationId };
				}

				/// <summary>
				/// Unlike the enterprise and group methods, this one writes no start log line.
				/// </summary>
				protected override SubscriptionData SubscribeUser(string broadWorksUserId, BroadWorksSchema.Release.R21_0.EventPackage eventPackage, bool initialSubscription)
				{
						string url = ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(UserUrlTemplate, broadWorksUserId, ConnectConfig.BaseXsiEventUrl);

						BroadWorksSchema.Release.R21_0.ContactURL contactUrl = new BroadWorksSchema.Release.R21_0.ContactURL
						{
								uri = "http://" + _contactUrl
						};
						BroadWorksSchema.Release.R21_0.Subscription subscription = new BroadWorksSchema.Release.R21_0.Subscription
						{
								Item = contactUrl,
								applicationId = ApplicationId,
								@event = eventPackage,
								eventSpecified = true,
								expires = SubscriptionTimeInSeconds,
								expiresSpecified = true,
								targetIdType = BroadWorksSchema.Release.R21_0.EntityType.User,
								targetId = broadWorksUserId,
								targetIdTypeSpecified = true
						};

						string requestString = SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), new UTF8Encoding(false));

						BroadWorksSchema.Release.R21_0.Subscription createdSubscription =
								(BroadWorksSchema.Release.R21_0.Subscription)new BroadWorksWebRequestR21(url, ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, ConnectConfig.TenantId, true)
								{
										Body = requestString
								}.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Subscription));

						if (createdSubscription.expires < SubscriptionTimeInSeconds)
						{
								BwLog.LogWarningTopLevel(String.Format("Default subscriptionTime of {0} seconds are changed to to new max subscription time of {1} seconds. All further subscriptions will use new default subscription time", SubscriptionTimeInSeconds, createdSubscription.expires), ConnectConfig.TenantId);
								SubscriptionTimeInSeconds = createdSubscription.expires;
						}

						// initialSubscription is passed through to SubscriptionData unchanged.
						return new SubscriptionData(
								ConnectConfig.HttpConnectConfig.User, SubscriptionLevel.User, createdSubscription.subscriptionId,
								broadWorksUserId, createdSubscription.expires, eventPackage, initialSubscription) { ApplicationId = this.ApplicationId };
				}

				protected override SubscriptionData UpdateSubscription(SubscriptionData subscriptionData)
				{
						// PUT to the existing subscription id, so the server updates it in place.
						BroadWorksWebRequestR21 webRequest = new BroadWorksWebRequestR21(
								ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscribeUrlTemplate, subscriptionData.SubscriptionId, ConnectConfig.BaseXsiEventUrl),
								ConnectConfig.HttpConnectConfig.User, ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, ConnectConfig.TenantId, true);

						BroadWorksSchema.Release.R21_0.ContactURL contactUrl = new BroadWorksSchema.Release.R21_0.ContactURL
						{
								uri = "http://" + _contactUrl
						};
						// Only the contact URI and expiry are sent. Target, event package and
						// application id are not resent, so they come from the old data below.
						BroadWorksSchema.Release.R21_0.Subscription subscription = new BroadWorksSchema.Release.R21_0.Subscription
						{
								Item = contactUrl,
								expires = SubscriptionTimeInSeconds,
								expiresSpecified = true
						};

						webRequest.Body = SerializeManager.SerializeObject(subscription, typeof(BroadWorksSchema.Release.R21_0.Subscription), new UTF8Encoding(false));

						// The new expiry is not compared with SubscriptionTimeInSeconds here, so a
						// shorter grant on renewal leaves the default as it was.
						BroadWorksSchema.Release.R21_0.Subscription createdSubscription =
								(BroadWorksSchema.Release.R21_0.Subscription)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Subscription));

						// Subscriber, level, target, package and service provider are copied from
						// the old data. Id and expiry come from the server's reply.
						return new SubscriptionData(
								subscriptionData.SubscriberId, subscriptionData.Level, createdSubscription.subscriptionId,
								subscriptionData.SubscripitonTargetId, createdSubscription.expires, subscriptionData.EventPackage, subscriptionData.ServiceproviderId) { ApplicationId = this.ApplicationId };
				}

				protected override bool GetSubscription(string subscriptionId, out SubscriptionData subscriptionData)
				{
						subscriptionData = null;
						try
						{
								BroadWorksWebRequestR21 webRequest = new BroadWorksWebRequestR21
								(
										ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscribeUrlTemplate, subscriptionId, ConnectConfig.BaseXsiEventUrl), ConnectConfig.HttpConnectConfig.User,
										ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, ConnectConfig.TenantId, true
								);
								// When the request fails with an exception, the empty catch below
								// turns it into a false return.
								BroadWorksSchema.Release.R21_0.Subscription subscription = (BroadWorksSchema.Release.R21_0.Subscription)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R21_0.Subscription));

								// A stop requested while the request was in flight makes the
								// result be discarded.
								if (StopSignal)
								{
										return false;
								}

								// Only subscriptions whose callback points at this listener are
								// reported. Ones belonging to other listeners make the method
								// return false.
								if (subscription != null && subscription.Item is BroadWorksSchema.Release.R21_0.ContactURL && ((BroadWorksSchema.Release.R21_0.ContactURL)subscription.Item).uri.Contains(_contactUrl))
								{
										// GetSubLevel throws for unknown target types; that
										// exception is also caught, and the method returns false.
										subscriptionData = new SubscriptionData(
												subscription.subscriberId, General.GetSubLevel(subscription), subscription.subscriptionId, subscription.targetId,
												subscription.expires, subscription.@event, subscription.targetGrpParentId) { ApplicationId = this.ApplicationId };
										return true;
								}
						}
						catch
						{
						}
						return false;
				}

				/// <summary>
				/// Results are added to the caller's dictionary, keyed by subscription id. An
				/// existing entry with the same id is overwritten, and entries already present
				/// stay.
				/// </summary>
				protected override bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, SubscriptionData> subscriptions)
				{
						try
						{
								BroadWorksWebRequestR21 webRequest = new BroadWorksWebRequestR21
								(
										ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscriptionsUrlTemplate, subscriberId, ConnectConfig.BaseXsiEventUrl, applicationId), ConnectConfig.HttpConnectConfig.User,
										ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, ConnectConfig.TenantId, true
								);
								BroadWorksSchema.Release.R21_0.SubscriptionList subscriptionList = (BroadWorksSchema.Release.R21_0.SubscriptionList)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R21_0.SubscriptionList));

								if (StopSignal)
								{
										return false;
								}

								// An empty or missing list still returns true and leaves the
								// dictionary unchanged.
								if (subscriptionList != null && subscriptionList.subscription != null && subscriptionList.subscription.Length > 0)
								{
										foreach (BroadWorksSchema.Release.R21_0.Subscription subscription in subscriptionList.subscription)
										{
												// Same filter as GetSubscription: only subscriptions
												// whose contact URI contains this listener's address
												// are added.
												if (subscription != null && subscription.Item is BroadWorksSchema.Release.R21_0.ContactURL && ((BroadWorksSchema.Release.R21_0.ContactURL)subscription.Item).uri.Contains(_contactUrl))
												{
														subscriptions[subscription.subscriptionId] = new SubscriptionData(
																subscription.subscriberId, General.GetSubLevel(subscription),
																subscription.subscriptionId, subscription.targetId, subscription.expires, subscription.@event, subscription.targetGrpParentId) { ApplicationId = this.ApplicationId };
												}
										}
								}

								// If an exception stops the loop partway, the method returns
								// false, but entries added before it remain in the dictionary.
								return true;
						}
						catch
						{
						}
						return false;
				}

				protected override void UnSubscribe(SubscriptionData data)
				{
						BroadWorksWebRequestR21 webRequest = new BroadWorksWebRequestR21
						(
								ConnectConfig.HttpConnectConfig.ConnectString() + String.Format(SubscribeUrlTemplate, data.SubscriptionId, ConnectConfig.BaseXsiEventUrl), ConnectConfig.HttpConnectConfig.User,
								ConnectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE, ConnectConfig.TenantId, true
						);

						// The response is disposed after its status is read. Any status other than
						// 200 OK is logged with the request and response text.
						using (HttpWebResponse response = webRequest.SendReceive())
						{
								if (response.StatusCode != HttpStatusCode.OK)
								{
										BwLog.LogErrorMiddleLevel(string.Format("Error unsubscribing for: Target:{0}, Level:{1}, EventPackage:{2}. Request:{3}. Response:{4} ", data.SubscripitonTargetId, data.Level, data.EventPackage, webRequest.RequestString, webRequest.ResponseString()), null);
								}
						}

				}

				protected override ErrorInfo GetErrorInfo(string body)
				{
						try
						{
								// Unlike the other deserialize calls here, this one uses the
								// configured Encoding rather than a fixed UTF-8.
								BroadWorksSchema.Release.R21_0.ErrorInfo errorInfo = (BroadWorksSchema.Release.R21_0.ErrorInfo)SerializeManager.DeserializeObject(body, typeof(BroadWorksSchema.Release.R21_0.ErrorInfo), Encoding);
								return new ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
						}
						catch
						{
								// Any failure, such as an empty or non-XML body, gives the
								// placeholder text with error code 0.
								return new ErrorInfo("Not available", "Not available", 0);
						}
				}

				#endregion
		}
}
