/*
 * Stand-in for the BroadWorks proxy, the maker's HTTP service between ZyDesk and a BroadWorks
 * server, as part 052's Zy layer calls it (for 014's CallController and CallControllerViaProxy):
 * every request is a POST of an XmlSerializer document (root element = request class name) to
 * /CallControl/..., /CallServices/..., /DirectoryServices/..., /DoNotDisturb ...; 200 is success.
 * It commands no phones. It keeps the calls that the call-control requests make (a dialled number
 * is taken as another user of the same system, whose half of the call rings until that user
 * answers it with Talk or someone picks it up) and reports them through GetCalls as CallData. It
 * keeps the hoteling hosts and guests and answers the hoteling lookups from them. Every other
 * setting (forwarding, do not disturb, agent state, CLID blocking, recording ...) is kept as the
 * last document posted for the user and read back by the Get... requests that exist for it.
 * Authenticate accepts any user who gives a secret. The voice-mail requests are not served (404).
 * Start: mono bin/BroadWorksProxyStub.exe <port>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Stubs.BroadWorksProxy{
	public static class BroadWorksProxyStub{
		private class Call{
			public string Id, User, Remote, Personality, State, Recording = "None";
			public Call Peer;
			public long Start, Answer;
		}

		private class Host{
			public bool Active;
			public bool? LimitEnabled;
			public int? LimitHours;
			public string Guest;
			public DateTime GuestTime;
		}

		private class Refusal : Exception{
			public readonly HttpStatusCode Status;
			public Refusal(HttpStatusCode status, string message) : base(message){ Status = status; }
		}

		private static readonly object sync = new object();
		private static readonly List<Call> calls = new List<Call>();
		private static readonly Dictionary<string, Host> hosts = new Dictionary<string, Host>();
		private static readonly Dictionary<string, XElement> settings = new Dictionary<string, XElement>();
		private static int sequence, nextCall;

		/// <summary>Requests that only set something; their last document is kept per user.</summary>
		private static readonly HashSet<string> setters = new HashSet<string>{
			"/DoNotDisturb", "/UserCallForwardingAlways", "/MultiCallForwardingAlways", "/CallCenterAgentState",
			"/CallCenterAgentAvailability", "/CallServices/BlockCallingLineID", "/CallServices/BlockCallingLineIDOverride",
			"/CallServices/RemoteOffice", "/CallServices/DeleteVoiceMailMessages", "/CallServices/SimultaneousRinging",
			"/CallServices/SetRecordingConfig", "/CallServices/SetPersonalAssistant", "/RefreshState/"
		};

		public static void Main(string[] args){
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			Console.WriteLine("BroadWorks proxy stand-in listening on 127.0.0.1:" + args[0]);
			while (true){
				var context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		private static void Answer(HttpListenerContext context){
			var status = HttpStatusCode.OK;
			string text;
			try{
				XElement request;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) request = XElement.Parse(reader.ReadToEnd());
				lock (sync) text = Handle(context.Request.Url.AbsolutePath, request)?.ToString() ?? "";
			}catch (Refusal e){
				status = e.Status;
				text = e.Message;
			}catch (Exception e){
				status = HttpStatusCode.BadRequest;
				text = e.Message;
			}
			Console.WriteLine("{0} {1}", context.Request.Url.AbsolutePath, (int)status);
			var bytes = new UTF8Encoding(false).GetBytes(text);
			context.Response.StatusCode = (int)status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static XElement Handle(string path, XElement request){
			var user = Value(request, "UserID");
			switch (path){
				case "/CallControl/Dial":
					Dial(user, Value(request, "CallPhonenumber"));
					return null;
				case "/CallControl/Talk":
					Talk(Find(user, Value(request, "CallID")));
					return null;
				case "/CallControl/Hold":
					Hold(Find(user, Value(request, "CallID")));
					return null;
				case "/CallControl/Release":
					Release(Find(user, Value(request, "CallID")));
					return null;
				case "/CallControl/BlindTransfer":
				case "/CallControl/MuteTransfer":
					Transfer(Find(user, Value(request, "CallID")), Value(request, "DestinationPhonenumber"));
					return null;
				case "/CallControl/TransferToVoiceMail":
					ToVoiceMail(Find(user, Value(request, "CallID")), Value(request, "AlternateVoiceMailAddress"));
					return null;
				case "/CallControl/ConsultTransfer":
					Join(Find(user, Value(request, "CallID")), Find(user, Value(request, "TransferCallID")));
					return null;
				case "/CallControl/PickupOtherUsersCall":
					Pickup(user, Value(request, "AddressOfRingingCall"));
					return null;
				case "/CallControl/TransmitDtmf":
					Find(user, Value(request, "CallID"));
					return null;
				case "/CallControl/StartRecording":
				case "/CallControl/ResumeRecording":
					Changed(Find(user, Value(request, "CallID"))).Recording = "Started";
					return null;
				case "/CallControl/PauseRecording":
					Changed(Find(user, Value(request, "CallID"))).Recording = "Paused";
					return null;
				case "/CallControl/StopRecording":
					Changed(Find(user, Value(request, "CallID"))).Recording = "Stopped";
					return null;
				case "/CallControl/GetCalls":
					return new XElement("CallData",
						new XElement("CallEntries", calls.Where(c => c.User == user).Select(Entry)),
						new XElement("SequenceNumber", sequence));
				case "/CallServices/SetHotelingHost":
					SetHost(user, (bool)request.Element("Active"), (bool?)request.Element("AssociationLimitEnabled"), (int?)request.Element("AssociationLimitInHours"));
					return null;
				case "/CallServices/HotelingGuest":
					SetGuest(user, (bool)request.Element("Active") ? Value(request, "HotelingHostUserId") : null);
					return null;
				case "/CallServices/HotelingHostRemoveAssociation":
					HostOf(user).Guest = null;
					return null;
				case "/CallServices/GetHotelingHost":
					return new XElement("GetHotelingHostResponse", HostElement(user, HostOf(user)));
				case "/DirectoryServices/GetAllHotelingHosts":
					return new XElement("GetAllHotelingHostsResponse",
						new XElement("AllHotelingHosts", hosts.Select(h => HostElement(h.Key, h.Value))));
				case "/DirectoryServices/GetAvailableHotelingHosts":
					return new XElement("GetAvailableHotelingHostsResponse", new XElement("UserID", user),
						new XElement("AvailableHotelingHosts", hosts.Where(h => h.Value.Active && h.Value.Guest == null).Select(h => HostElement(h.Key, h.Value))));
				case "/CallServices/GetBlockCallingLineID":
				case "/CallServices/GetBlockCallingLineIDOverride":
					var set = Setting(path.Replace("/Get", "/"), user);
					return new XElement(path.Substring(path.LastIndexOf('/') + 1) + "Response", new XElement("UserID", user),
						new XElement("Active", set != null && (bool)set.Element("Active")));
				case "/CallServices/GetRecordingConfig":
					return Setting("/CallServices/SetRecordingConfig", user)?.Element("RecordingConfig") ?? new XElement("RecordingConfig");
				case "/Security/Authenticate":
					if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(Value(request, "Secret"))) throw new Refusal(HttpStatusCode.Unauthorized, "No user or secret");
					return null;
			}
			if (!setters.Contains(path) && !path.StartsWith("/CallForwarding/")) throw new Refusal(HttpStatusCode.NotFound, "Not served: " + path);
			var users = request.Descendants("UserID").Select(u => u.Value).ToList();
			if (users.Count == 0 || users.Any(string.IsNullOrEmpty)) throw new Refusal(HttpStatusCode.BadRequest, "No UserID");
			foreach (var id in users) settings[path + "|" + id] = request;
			return null;
		}

		private static string Value(XElement request, string name){
			return request.Descendants(name).FirstOrDefault()?.Value;
		}

		private static XElement Setting(string path, string user){
			settings.TryGetValue(path + "|" + user, out var setting);
			return setting;
		}

		private static long Now(){
			return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
		}

		private static Call Changed(Call call){
			sequence++;
			return call;
		}

		private static Call Find(string user, string callId){
			var call = calls.FirstOrDefault(c => c.User == user && c.Id == callId);
			if (call == null) throw new Refusal(HttpStatusCode.NotFound, "No call " + callId + " for user " + user);
			return call;
		}

		private static Call NewHalf(string user, string remote, string personality){
			var call = new Call{Id = "callhalf-" + ++nextCall, User = user, Remote = remote, Personality = personality, State = "Ringing", Start = Now()};
			calls.Add(call);
			return call;
		}

		private static void Link(Call a, Call b){
			a.Peer = b;
			b.Peer = a;
			a.Remote = b.User;
			b.Remote = a.User;
		}

		private static void Dial(string user, string number){
			if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(number)) throw new Refusal(HttpStatusCode.BadRequest, "No user or number");
			Link(NewHalf(user, number, "Originator"), NewHalf(number, user, "Terminator"));
			sequence++;
		}

		/// <summary>Answers a ringing incoming call, or takes a held call back.</summary>
		private static void Talk(Call call){
			if (call.State == "Ringing" && call.Personality == "Terminator"){
				call.State = "Talking";
				call.Answer = Now();
				if (call.Peer != null){
					call.Peer.State = "Talking";
					call.Peer.Answer = call.Answer;
				}
			}else if (call.State == "OnHold"){
				call.State = "Talking";
				if (call.Peer != null && call.Peer.State == "RemoteOnHold") call.Peer.State = "Talking";
			}else if (call.State != "Talking"){
				throw new Refusal(HttpStatusCode.Conflict, "Call " + call.Id + " is " + call.State);
			}
			sequence++;
		}

		private static void Hold(Call call){
			if (call.State != "Talking") throw new Refusal(HttpStatusCode.Conflict, "Call " + call.Id + " is " + call.State);
			call.State = "OnHold";
			if (call.Peer != null && call.Peer.State == "Talking") call.Peer.State = "RemoteOnHold";
			sequence++;
		}

		private static void Release(Call call){
			calls.Remove(call);
			if (call.Peer != null) calls.Remove(call.Peer);
			sequence++;
		}

		/// <summary>The other party is put through to destination, whose half rings.</summary>
		private static void Transfer(Call call, string destination){
			if (string.IsNullOrEmpty(destination)) throw new Refusal(HttpStatusCode.BadRequest, "No destination");
			calls.Remove(call);
			if (call.Peer != null){
				call.Peer.State = "Ringing";
				Link(call.Peer, NewHalf(destination, call.Peer.User, "Terminator"));
			}
			sequence++;
		}

		/// <summary>The other party is put through to the mailbox of the user or of the address given.</summary>
		private static void ToVoiceMail(Call call, string mailbox){
			calls.Remove(call);
			if (call.Peer != null){
				call.Peer.Peer = null;
				call.Peer.Remote = string.IsNullOrEmpty(mailbox) ? call.User : mailbox;
				call.Peer.State = "Talking";
			}
			sequence++;
		}

		/// <summary>Connects the other parties of the user's two calls and drops the user from both.</summary>
		private static void Join(Call call, Call other){
			if (call.Peer == null || other.Peer == null) throw new Refusal(HttpStatusCode.Conflict, "A call has no other party");
			calls.Remove(call);
			calls.Remove(other);
			Link(call.Peer, other.Peer);
			foreach (var half in new[]{call.Peer, other.Peer}){
				if (half.State == "RemoteOnHold") half.State = "Talking";
			}
			sequence++;
		}

		private static void Pickup(string user, string ringingUser){
			var call = calls.FirstOrDefault(c => c.User == ringingUser && c.Personality == "Terminator" && c.State == "Ringing");
			if (call == null) throw new Refusal(HttpStatusCode.NotFound, "No ringing call for " + ringingUser);
			call.User = user;
			if (call.Peer != null) call.Peer.Remote = user;
			Talk(call);
		}

		private static XElement Entry(Call call){
			return new XElement("CallEntry",
				new XElement("CallId", call.Id),
				new XElement("Personality", call.Personality),
				new XElement("CallState", call.State),
				new XElement("RemoteParty", new XElement("Address", call.Remote), new XElement("UserId", call.Peer != null ? call.Remote : "")),
				new XElement("AllowAnswer", call.State == "Ringing" && call.Personality == "Terminator"),
				new XElement("StartTime", call.Start),
				new XElement("AnswerTime", call.Answer),
				new XElement("RecordingState", call.Recording));
		}

		private static Host HostOf(string user){
			if (user == null || !hosts.TryGetValue(user, out var host)) throw new Refusal(HttpStatusCode.NotFound, "No hoteling host " + user);
			return host;
		}

		private static void SetHost(string user, bool active, bool? limitEnabled, int? limitHours){
			if (string.IsNullOrEmpty(user)) throw new Refusal(HttpStatusCode.BadRequest, "No UserID");
			hosts.TryGetValue(user, out var host);
			hosts[user] = new Host{Active = active, LimitEnabled = limitEnabled, LimitHours = limitHours, Guest = active ? host?.Guest : null, GuestTime = host?.GuestTime ?? default(DateTime)};
		}

		/// <summary>Seats the user as guest on hostId, or with null removes the user's seat.</summary>
		private static void SetGuest(string user, string hostId){
			Host host = null;
			if (hostId != null){
				host = HostOf(hostId);
				if (!host.Active || host.Guest != null && host.Guest != user) throw new Refusal(HttpStatusCode.Conflict, "Host " + hostId + " is not free");
			}
			foreach (var seat in hosts.Values.Where(h => h.Guest == user)) seat.Guest = null;
			if (host != null){
				host.Guest = user;
				host.GuestTime = DateTime.Now;
			}
		}

		private static XElement HostElement(string id, Host host){
			return new XElement("HotelingHost",
				new XElement("HostId", id),
				new XElement("Active", host.Active),
				new XElement("HostAssociationLimitEnabled", host.LimitEnabled ?? false),
				host.LimitHours.HasValue ? new XElement("HostAssociationHourLimit", host.LimitHours.Value) : null,
				host.Guest != null ? new XElement("GuestAssociationTime", host.GuestTime) : null,
				new XElement("GuestPhoneNumber", host.Guest));
		}
	}
}
