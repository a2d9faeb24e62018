/*
 * Wraps the gatekeeper's user requests: status subscription, fetching current statuses, reading
 * and writing a user's editable data, and creating or deleting custom users. Each request method
 * checks Connected, sends JSON built by a matching *Create method, and runs the reply through a
 * parser before invoking the callback. When disconnected, the callback fires synchronously with
 * NotConnected. GetUser yields an EditUserData whose snapshot of loaded values lets SetUserCreate
 * send only what the caller changed afterwards. Reverted fields go to a remove array and edited
 * ones to a set array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
	public class User : Service
	{
		/// <summary>
		/// Used only by ParseGetCurrentStatus; the other parsers log under "GateKeeper".
		/// </summary>
		const string LogId = "GateKeeper User Service";

		public User(GateKeeper gatekeeper) : base(gatekeeper) { }

		protected override string ServiceName { get => "user"; }

		/// <summary>
		/// The reply is only checked with ParseSet, so the callback learns whether the subscription
		/// was accepted, not any status data.
		/// </summary>
		public void SubscribeStatusChanges(IEnumerable<string> dns, SetRequestHandler callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(
					message: SubscribeStatusCreate(dns),
					callback: message => callback(ParseSet(message)));
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected));
			}
		}

		/// <summary>
		/// Produces
		/// {"set":[{"tag_type":"persistentconnectionsubscription","type":"status_updates","options":[...]}]}
		/// with one option object per dn, in enumeration order. An empty dns gives an empty options
		/// array.
		/// </summary>
		static string SubscribeStatusCreate(IEnumerable<string> dns)
		{
			JObject outerJSONObject = new JObject();

			JArray jsonSet = new JArray();

			JObject subscription = new JObject
			{
				["tag_type"] = "persistentconnectionsubscription",
				["type"] = "status_updates"
			};

			JArray options = new JArray();
			foreach (string dn in dns)
			{
				JObject subscrObject = new JObject {["value"] = dn, ["tag_type"] = "option"};
				options.Add(subscrObject);
			}
			subscription["options"] = options;

			jsonSet.Add(subscription);

			outerJSONObject["set"] = jsonSet;
			return outerJSONObject.ToString();
		}

		/// <summary>
		/// The callback's list comes from ParseGetCurrentStatus. It is empty, not null, after a
		/// parse error, but null when not connected.
		/// </summary>
		public void GetCurrentFullStatus(IEnumerable<string> subscriptions, GetCurrentStatusCallback callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(
					message: GetCurrentStatusCreate(subscriptions),
					callback: message =>
					{
						GateKeeperResult result = ParseGetCurrentStatus(message, out List<UserStatus> statuses);
						callback(result, statuses);
					});
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected), null);
			}
		}

		/// <summary>
		/// Walks the reply's "get" array, one entry per user. Entries without user_id are skipped.
		/// An entry without a "statuses" array still adds a bare UserStatus. Each status object is
		/// deserialized into the class matching its type and stored with SetStatus. Any exception,
		/// such as a missing "get" array making getArray null, logs the error and returns
		/// ParseError.
		/// </summary>
		static GateKeeperResult ParseGetCurrentStatus(string message, out List<UserStatus> statuses)
		{
			try
			{
				JObject outerJsonObject = JObject.Parse(message);
				JArray getArray = outerJsonObject["get"] as JArray;

				// Ignore lets JSON properties with no matching member on the status class pass
				// without throwing.
				JsonSerializerSettings settings = new JsonSerializerSettings {MissingMemberHandling = MissingMemberHandling.Ignore};

				// The capacity is only a hint; skipped entries leave the list shorter than the
				// "get" array.
				statuses = new List<UserStatus>(getArray.Count);
				foreach (JToken userObject in getArray)
				{
					JToken userNode = userObject["user_id"];
					if (userNode == null)
						continue;
					string userDN = userNode.ToString();
					UserStatus userStatus = new UserStatus(userDN);

					// The explicit cast throws if "statuses" exists but is not an array, which
					// lands in the catch below. A missing key yields null.
					JArray statusesJson = (JArray) userObject["statuses"];
					if (statusesJson == null)
					{
						statuses.Add(userStatus);
						continue; // For current status, to not be null
					}

					foreach (JToken statusJson in statusesJson)
					{
						switch (Data.Status.ParseType(statusJson["type"].Value<string>()))
						{
							case Data.Status.StatusType.Activity:
								Activity activity = statusJson.ToObject<Activity>(JsonSerializer.Create(settings));
								// Dn is taken from the enclosing user_id, not from the status JSON
								// itself.
								activity.Dn = userDN;
								userStatus.SetStatus(activity);
								break;

							case Data.Status.StatusType.Lync:
								Lync lync = statusJson.ToObject<Lync>(JsonSerializer.Create(settings));
								lync.Dn = userDN;
								userStatus.SetStatus(lync);
								break;
							case Data.Status.StatusType.MobilePhone:
								Mobile mobilePhone = statusJson.ToObject<Mobile>(JsonSerializer.Create(settings));
								mobilePhone.Dn = userDN;
								userStatus.SetStatus(mobilePhone);
								break;
							case Data.Status.StatusType.Agent:
								AgentState agentState = statusJson.ToObject<AgentState>(JsonSerializer.Create(settings));
								agentState.Dn = userDN;
								userStatus.SetStatus(agentState);
								break;
							case Data.Status.StatusType.CUP:
								Jabber jabber = statusJson.ToObject<Jabber>(JsonSerializer.Create(settings));
								jabber.Dn = userDN;
								userStatus.SetStatus(jabber);
								break;
							case Data.Status.StatusType.Sametime:
								Sametime sametime = statusJson.ToObject<Sametime>(JsonSerializer.Create(settings));
								sametime.Dn = userDN;
								userStatus.SetStatus(sametime);
								break;
							case Data.Status.StatusType.CampedCalls:
								Camp camped = statusJson.ToObject<Camp>(JsonSerializer.Create(settings));
								camped.Dn = userDN;
								userStatus.SetStatus(camped);
								break;
							case Data.Status.StatusType.OfficePhone:
							// All three office phone types deserialize to the same OfficePhone
							// class.
							case Data.Status.StatusType.OfficePhoneBroadWorks:
							case Data.Status.StatusType.OfficePhoneCUCM:
								OfficePhone officePhone = statusJson.ToObject<OfficePhone>(JsonSerializer.Create(settings));
								officePhone.Dn = userDN;
								userStatus.SetStatus(officePhone);
								break;

							default:
								// Unknown types are skipped; continue moves the inner loop to the
								// next status, so nothing is set for them.
								continue;
						}
					}

					statuses.Add(userStatus);
				}

				return new GateKeeperResult(Result.Ok);
			}
			catch (Exception exception)
			{
				Log.LogExceptionLowLevel(LogId, "Unable to parse user statuses", exception);
				// A fresh empty list replaces any partly filled one, so callers never see a
				// half-parsed result.
				statuses = new List<UserStatus>();
				return new GateKeeperResult(Result.ParseError, "Exception parsing user statuses");
			}
		}

		/// <summary>
		/// Builds one "get" entry per subscription, each asking for StatusType.All. The same type
		/// string fills both "requestid" and "type".
		/// </summary>
		static string GetCurrentStatusCreate(IEnumerable<string> subscriptions)
		{
			JObject rootJsonObject = new JObject();

			JArray getJsonArray = new JArray();
			foreach (string subscription in subscriptions)
			{
				string type = Data.Status.TypeToString(Data.Status.StatusType.All);
				JObject userObject = new JObject();
				userObject["tag_type"] = "user_status";
				userObject["requestid"] = type;
				userObject["user_id"] = subscription;
				userObject["type"] = type;
				getJsonArray.Add(userObject);
			}
			rootJsonObject["get"] = getJsonArray;

			return rootJsonObject.ToString();
		}

		/// <summary>
		/// UserParse returns null unless the result is Ok, so the callback gets data only on
		/// success.
		/// </summary>
		public void GetUser(string dn, GetUsersCallback callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(GetUserCreate(dn), message =>
				{
					GateKeeperResult result;
					EditUserData userdata = UserParse(message, out result);
					callback(result, userdata);
				});
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected), null);
			}
		}

		/// <summary>
		///  Writes changes to server, when it has been completed.
		/// </summary>
		/// <param name="dn"></param>
		/// <param name="edituserdata"></param>
		/// <param name="onDoneCallback"></param>
		/// <param name="callback"></param>
		public void SetUser(string dn, EditUserData edituserdata,GateKeeper.OnDoneCallback onDoneCallback, SetRequestHandler callback)
		{
			// Behaves like the overload below, except onDoneCallback is also handed to
			// SendMessage.
			if (gatekeeper.Connected)
			{
				string cmd = SetUserCreate(dn, edituserdata);
				// The message is sent even when nothing changed, in which case both its arrays are
				// empty.
				gatekeeper.SendMessage(cmd, message => callback(ParseSet(message)),onDoneCallback);
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected));
			}
		}

		public void SetUser(string dn, EditUserData edituserdata, SetRequestHandler callback)
		{
			if (gatekeeper.Connected)
			{
				string cmd = SetUserCreate(dn, edituserdata);
				gatekeeper.SendMessage(cmd, message => callback(ParseSet(message)));
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected));
			}
		}

		/// <summary>
		/// The dn passed to the callback is "" on any failure or when disconnected.
		/// </summary>
		public void CreateCustomUser(CustomUserCreatedCallback callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(CreateCustomUserCreate(), message =>
				{
					GateKeeperResult result;
					string dn = CustomUserCreatedParse(message, out result);
					callback(result, dn);
				});
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected), "");
			}
		}

		/// <summary>
		/// The request goes in a "remove" array, so the reply is read with ParseRemove rather than
		/// ParseSet.
		/// </summary>
		public void DeleteCustomUser(string dn, SetRequestHandler callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(DeleteCustomUserCreate(dn), message => callback(ParseRemove(message)));
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected));
			}
		}

		/// <summary>
		/// Asks for the "edit" view of one user; UserParse expects that reply to carry field
		/// objects, group lists and ownership flags.
		/// </summary>
		public string GetUserCreate(string dn)
		{
			JObject message = new JObject();
			JArray get = new JArray();

			JObject getUserData = new JObject();
			getUserData.Add("tag_type", ServiceName);
			getUserData.Add("user_id", dn);
			getUserData.Add("type", "edit");


			get.Add(getUserData);

			message.Add("get", get);

			return message.ToString();
		}

		/// <summary>
		/// Turns the changes in edituserdata into one message. A field counts as reverted when it
		/// was loaded as edited and Edited is now false; such fields go to "remove", and reverted
		/// wins over a changed value. A field whose CurrentValue differs from its loaded value goes
		/// to "set". Example: loaded Edited true, caller sets Edited false, so a remove entry is
		/// produced for that key. Remove entries use "type" while set entries use "request_type".
		/// </summary>
		public string SetUserCreate(string dn, EditUserData edituserdata)
		{
			JObject message = new JObject();
			JArray set = new JArray();
			JArray remove = new JArray();

			//Go through all the fields in the user
			foreach (KeyValuePair<string, EditUserFieldData> field in edituserdata.Fields)
			{
				//If the field have been reverted to default value, then delete the field on gatekeeper
				if (field.Value.RevertedToDefault == true)
				{
					JObject jremove = new JObject();
					jremove.Add("tag_type", ServiceName);
					jremove.Add("user_id", dn);
					jremove.Add("type", "property");

					jremove.Add("field", field.Key);

					remove.Add(jremove);
				}
				else if (field.Value.Modified == true)
				{
					JObject jset = new JObject();
					jset.Add("tag_type", ServiceName);
					jset.Add("user_id", dn);
					jset.Add("request_type", "property");

					jset.Add("field", field.Key);
					jset.Add("value", field.Value.CurrentValue);

					set.Add(jset);
				}
			}


			// visible_to_owner is sent only when it differs from the value loaded in the
			// constructor.
			if (edituserdata.VisibleToOwnerModified == true)
			{
				JObject jset = new JObject();
				jset.Add("tag_type", ServiceName);
				jset.Add("user_id", dn);
				jset.Add("request_type", "property");

				jset.Add("field", "visible_to_owner");
				jset.Add("value", edituserdata.VisibleToOwner);

				set.Add(jset);
			}

			// When either group flag is set, a single "groups" entry carries both complete lists,
			// including the unchanged one.
			if (edituserdata.VisibleInGroupsModified == true || edituserdata.VisibleToGroupsModified == true)
			{
				JObject jset = new JObject();
				JArray jvisin = new JArray();
				JArray jvisto = new JArray();

				jset.Add("tag_type", ServiceName);
				jset.Add("user_id", dn);
				jset.Add("request_type", "groups");

				foreach (string groupid in edituserdata.VisibleInGroups)
				{
					JObject groupEntry = new JObject();
					groupEntry.Add("value", groupid);
					groupEntry.Add("tag_type", "group");
					jvisin.Add(groupEntry);
				}

				jset.Add("visible_in", jvisin);

				foreach (string groupid in edituserdata.VisibleToGroups)
				{
					JObject groupEntry = new JObject();
					groupEntry.Add("value", groupid);
					groupEntry.Add("tag_type", "group");
					jvisto.Add(groupEntry);
				}

				jset.Add("visible_to", jvisto);
				set.Add(jset);
			}

			// Both arrays are always added, even when empty.
			message.Add("set", set);
			message.Add("remove", remove);

			return message.ToString();
		}

		/// <summary>
		/// The request names no user; the new dn comes back in the reply and is read by
		/// CustomUserCreatedParse.
		/// </summary>
		string CreateCustomUserCreate()
		{
			JObject message = new JObject();
			JArray set = new JArray();
			JObject jset = new JObject();

			jset.Add("tag_type", ServiceName);
			jset.Add("request_type", "create_user");
			set.Add(jset);
			message.Add("set", set);

			return message.ToString();
		}

		string DeleteCustomUserCreate(string dn)
		{
			JObject message = new JObject();
			JArray remove = new JArray();
			JObject jset = new JObject();

			jset.Add("tag_type", ServiceName);
			jset.Add("user_id", dn);
			jset.Add("type", "user");
			remove.Add(jset);
			message.Add("remove", remove);

			return message.ToString();
		}

		/// <summary>
		/// Reads set[0].user_id.value from the reply. A non-object first entry or an empty value
		/// gives ParseError. A thrown exception, such as a missing "set" or "user_id", gives
		/// OperationFailed. Every failure returns "".
		/// </summary>
		static string CustomUserCreatedParse(string response, out GateKeeperResult result)
		{
			string customDn;
			try
			{
				JObject jsonObject = JObject.Parse(response);

				JObject setObject = jsonObject["set"][0] as JObject;
				if (setObject == null)
				{
					Log.LogWarningLowLevel("GateKeeper", "Could not parse userData response: " + response);
					result = new GateKeeperResult(Result.ParseError);
					customDn = "";
					return customDn;
				}

				string responseCustomUser = setObject["user_id"]["value"].ToString();
				if (!String.IsNullOrEmpty(responseCustomUser))
				{
					result = new GateKeeperResult(Result.Ok);
					customDn = responseCustomUser;
					return customDn;
				}

				result = new GateKeeperResult(Result.ParseError);
				customDn = "";
			}
			catch (Exception e)
			{
				Log.LogExceptionLowLevel("GateKeeper", string.Format("AccessParse, response = {0}. Error:"
					, response), e);
				result=new GateKeeperResult(Result.OperationFailed);
				customDn = "";
			}
			return customDn;
		}

		/// <summary>
		/// Reads get[0] of the reply. Properties with child tokens are either group lists or
		/// editable field objects; scalar properties fill the custom_user, own_user,
		/// visible_to_owner and owner values, and other scalars are ignored. Exceptions and replies
		/// without any fields both end in CouldNotFindUser with null.
		/// </summary>
		static EditUserData UserParse(string response, out GateKeeperResult result)
		{
			try
			{
				JObject jsonObject = JObject.Parse(response);

				JObject getObject = jsonObject["get"][0] as JObject;
				if (getObject == null)
				{
					Log.LogWarningLowLevel("GateKeeper", "Could not parse userData response: " + response);
					result = new GateKeeperResult(Result.CouldNotFindUser);
					return null;
				}

				Dictionary<string, EditUserFieldData> fields = new Dictionary<string, EditUserFieldData>();
				//Creation of list of visible in groups, and visible to groups
				bool ownUser = false;
				bool customUser = false;
				bool visibleToOwner = false;
				string owner = "";

				List<string> visibleInGroups = new List<string>();
				List<string> visibleToGroups = new List<string>();


				foreach (KeyValuePair<string, JToken> jfield in getObject)
				{
					// HasValues is true only for objects or arrays with children, so plain values
					// and empty containers take the else branch.
					if (jfield.Value.HasValues)
					{
						//Parsing groups
						switch (jfield.Key)
						{
							case "visible_in":
								foreach (JToken jvisgroup in jfield.Value)
								{
									// Group entries with no children, such as bare strings, are
									// skipped.
									if (jvisgroup.HasValues)
									{
										visibleInGroups.Add((string) jvisgroup["value"]);
									}
								}
								break;
							case "visible_to":
								foreach (JToken jvisgroup in jfield.Value)
								{
									if (jvisgroup.HasValues)
									{
										visibleToGroups.Add((string) jvisgroup["value"]);
									}
								}
								break;

							default:
								Log.LogOkLowLevel("GateKeeper", "Parsing value: " + jfield.Key);
								// Every other structured property is treated as a field object. A
								// missing "editable" or "edited" makes ToObject run on null and
								// throw, ending in CouldNotFindUser.
								string originalValue = (string) jfield.Value["original_value"];
								bool editable = jfield.Value["editable"].ToObject<bool>();
								bool edited = jfield.Value["edited"].ToObject<bool>();
								string currentValue = (string) jfield.Value["value"];


								fields[jfield.Key] = new EditUserFieldData(originalValue, editable, edited, currentValue);
								break;
						}
					}
					else
					{
						//No values present - check if it's something else
						if (jfield.Key.Equals("custom_user"))
						{
							customUser = jfield.Value.ToObject<bool>();
						}
						else if (jfield.Key.Equals("own_user"))
						{
							ownUser = jfield.Value.ToObject<bool>();
						}
						else if (jfield.Key.Equals("visible_to_owner"))
						{
							visibleToOwner = jfield.Value.ToObject<bool>();
						}
						else if (jfield.Key.Equals("owner"))
						{
							owner = (string) jfield.Value;
						}
					}
				}

				// A user that parsed cleanly but has no field objects is still reported as
				// CouldNotFindUser.
				if (fields.Count > 0)
				{
					EditUserData user = new EditUserData(fields, customUser, ownUser, visibleToOwner, owner, visibleInGroups, visibleToGroups);
					result = new GateKeeperResult(Result.Ok);
					return user;
				}

			}
			catch (Exception e)
			{
				Log.LogExceptionLowLevel("GateKeeper", string.Format("AccessParse, response = {0}. Error:"
					, response), e);
			}

			result = new GateKeeperResult(Result.CouldNotFindUser);
			return null;
		}

		public delegate void GetUsersCallback(GateKeeperResult result, EditUserData userdata);

		public delegate void GetCurrentStatusCallback(GateKeeperResult result, List<UserStatus> statuses);

		public delegate void CustomUserCreatedCallback(GateKeeperResult result, string customDn);



		/// <summary>
		/// Holds one editable field, keeping the value and Edited flag from load time next to the
		/// current ones. Modified compares CurrentValue with the loaded value by ordinal string
		/// equality, two nulls counting as equal. RevertedToDefault is true only when the field was
		/// edited at load and Edited is now false. Callers change CurrentValue or Edited, and
		/// SetUserCreate reads the two flags.
		/// </summary>
		public class EditUserFieldData
		{
			public string OriginalValue { get; set; }

			public bool Editable { get; set; }

			public bool Edited { get; set; }

			public string CurrentValue { get; set; }

			/// <summary>
			/// The value of currentValue when the data was loaded
			/// </summary>
			string LoadedCurrentValue { get; set; }

			/// Is value of loadedEdited when the data was loaded
			bool LoadedEdited { get; set; }


			/// <summary>
			/// Has the field been modified after it was loaded
			/// </summary>
			public bool Modified { get { return !string.Equals(LoadedCurrentValue, CurrentValue); } }

			/// <summary>
			/// Has the field been reverted to default value after it was loaded
			/// </summary>
			public bool RevertedToDefault
			{
				get
				{
					bool defaulted = true;

					if (LoadedEdited == true)
					{
						if (Edited == false)
						{
							defaulted = true;
						}
						else
						{
							defaulted = false;
						}
					}else
						defaulted = false;

					return defaulted;
				}
			}


			/// <summary>
			/// The loaded snapshots start equal to the passed values, so a fresh field reports
			/// neither Modified nor RevertedToDefault.
			/// </summary>
			public EditUserFieldData(string originalValue, bool editable, bool edited, string currentValue)
			{
				OriginalValue = originalValue;
				Editable = editable;
				Edited = edited;

				LoadedEdited = edited;

				CurrentValue = currentValue;
				LoadedCurrentValue = currentValue;
			}
		}

		/// <summary>
		/// Stores the userdata
		/// </summary>
		public class EditUserData
		{
			//Parameters
			public Dictionary<string, EditUserFieldData> Fields { get; set; } = new Dictionary<string, EditUserFieldData>();

			public bool CustomUser { get; set; } = false;

			public bool OwnCustomUser { get; set; } = false;

			/// <summary>
			/// Original value for visible_to_owner for the user
			/// </summary>
			public bool OriginalVisibleToOwner { get; private set; } = false;

			/// <summary>
			/// Value for visible_to_owner for the user
			/// </summary>
			public bool VisibleToOwner { get; set; } = false;

			/// <summary>
			/// DN of the owner of the user
			/// </summary>
			public string Owner { get; set; } = "";

			/// <summary>
			/// The list of users visible in group
			/// </summary>
			public List<string> OriginalVisibleInGroups { get; private set; }

			/// <summary>
			/// The list of users visible in group
			/// </summary>
			public List<string> VisibleInGroups { get; set; } = new List<string>();

			/// <summary>
			/// The list of users visible to group
			/// </summary>
			public List<string> OriginalVisibleToGroups { get; private set; }

			/// <summary>
			/// The list of users visible to group
			/// </summary>
			public List<string> VisibleToGroups { get; set; } = new List<string>();

			/// <summary>
			/// Returns true if visible to owner was modified
			/// </summary>
			public bool VisibleToOwnerModified { get { return !(this.OriginalVisibleToOwner == this.VisibleToOwner); } }

			/// <summary>
			/// Returns true if visible in groups was modified
			/// </summary>
			public bool VisibleInGroupsModified { get { return (OriginalVisibleInGroups != VisibleInGroups); } }

			/// <summary>
			/// Returns true if visible to groups was modified
			/// </summary>
			public bool VisibleToGroupsModified { get { return (OriginalVisibleToGroups != VisibleToGroups); } }

			/// <summary>
			/// These are true when the loaded reply contained a field with the given key.
			/// </summary>
			public bool HasDescription { get { return 
				Fields.ContainsKey("description");
			} }

			public bool HasInfo { get { return
				Fields.ContainsKey("info");
			} }

			public bool HasSystemKeywords { get { return
				Fields.ContainsKey("system_keywords");
			} }
			
			/// <summary>
			/// Built by UserParse from one reply. The Original* members keep the loaded state that
			/// the *Modified properties compare against.
			/// </summary>
			public EditUserData(Dictionary<string, EditUserFieldData> fields, bool customUser, bool ownCustomUser, bool visibleToOwner, string owner, List<string> visibleInGroups, List<string> visibleToGroups)
			{
				Fields = fields;
				CustomUser = customUser;
				OwnCustomUser = ownCustomUser;
				OriginalVisibleToOwner =
					visibleToOwner; //Make a copy to be able to check if someone have been modified
				VisibleToOwner = visibleToOwner;

				// The same list object is stored as both original and current. The group *Modified
				// flags compare references, so they become true only when a different list is
				// assigned; adding to or removing from the existing list leaves them false.
				OriginalVisibleInGroups = visibleInGroups;
				VisibleInGroups = visibleInGroups;
				OriginalVisibleToGroups = visibleToGroups;
				VisibleToGroups = visibleToGroups;
				Owner = owner;
			}
		}
	}
}
