/*
 * Host program for 043's own chat server half, standing in for the maker's chat service (the
 * XmppUserProxy that 038's cXMPPChatHandler connects 043's ChatUserProxy to). It runs 043's
 * ConnectionHandler on 042's SocketServer, with 048's MasterResource on the ZYDB database for the
 * tenant, and hands it the back end that the service would: a relay between the users logged in
 * to this host, who are not checked against a chat network (any user with a password gets in).
 * A message goes to the members of the chat room it names, or else to the user it names; an invite
 * to a room (sent by whoever opens the room) waits until the invited user accepts it, and the
 * members learn of joins, leaves and the closing of the room. Contacts, status and history are not
 * kept (NotSupported).
 * Start: mono bin/ChatServerStub.exe <port> <SQL Server address, e.g. 127.0.0.1,1433> <SQL user> <SQL password>
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Chat.Interface;
using Brivevan.Common.Chat.Interface.ChatMethod.Event;
using Brivevan.Common.Chat.Interface.Entities;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using Brivevan.Common.Multitenancy;
using Brivevan.Common.Multitenancy.Db;

namespace Stubs.ChatServer{
	public static class ChatServerStub{
		private class Controller : ITenantResourceController{
			public readonly RelayChatManager Manager = new RelayChatManager();
			public bool Running { get; private set; }
			public event EventHandler<EventArgs> RunningChanged;

			public void Start(){
				Running = true;
				RunningChanged?.Invoke(this, EventArgs.Empty);
			}

			public void Stop(){
				Running = false;
				RunningChanged?.Invoke(this, EventArgs.Empty);
			}

			public void RefreshResources(){
			}
		}

		public static void Main(string[] args){
			var master = new MasterResource(SqlConfig.Create(args[1], args[2], args[3], "ZYDB"), "ZyChat");
			master.SetControllerConstructor(tenant => new Controller());
			master.Start();
			var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			listener.Bind(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0])));
			var server = new SocketServer(listener, new ConnectionHandler(master, c => ((Controller)c).Manager), new DefaultSocketOptions());
			server.BeginListen();
			server.ActivatedEvent.WaitOne();
			Console.WriteLine("Chat server stand-in listening on 127.0.0.1:" + server.ListeningPort);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	public class RelayChatManager : BaseChatManager{
		private readonly Dictionary<string, HashSet<string>> rooms = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
		private readonly HashSet<Tuple<string, string>> invites = new HashSet<Tuple<string, string>>();

		public override void Login(ClientSocketConnection socket, string user, string password, string resource){
			if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password)) throw new ChatSocketException("User and password are needed", ChatError.InvalidLogin);
			AddUserSocket(user, socket);
		}

		public override void Logout(ClientSocketConnection socket, string user){
			RemoveUserSocket(user, socket);
		}

		public override Message SendMessage(string user, string target, ChatType type, string text){
			var now = DateTime.Now;
			lock (rooms){
				if (rooms.TryGetValue(target, out var members) && members.Contains(user)){
					foreach (var member in members.Where(m => !m.Equals(user, StringComparison.OrdinalIgnoreCase)))
						SendEvent(new MessageReceivedMethod(member, new MessageReceived{Target = target, Type = type, Sender = user, Text = text, Timestamp = now}));
				}else if (!SendEvent(new MessageReceivedMethod(target, new MessageReceived{Target = user, Type = type, Sender = user, Text = text, Timestamp = now}))){
					throw new ChatSocketException(target + " is not logged in", ChatError.UserNotLoggedIn);
				}
			}
			return new Message{Target = target, Sender = user, Text = text, Type = type, Timestamp = now};
		}

		public override void SendChatInvite(string user, string target, ChatType type, string inviteUser){
			lock (rooms){
				if (!rooms.TryGetValue(target, out var members)) rooms.Add(target, members = new HashSet<string>(StringComparer.OrdinalIgnoreCase){user});
				if (!members.Contains(user)) throw new ChatSocketException(user + " is not in " + target, ChatError.UserNotAuthorized);
				if (!SendEvent(new InviteReceivedMethod(inviteUser, new ChatInvite{Target = target, Type = type})))
					throw new ChatSocketException(inviteUser + " is not logged in", ChatError.UserNotLoggedIn);
				invites.Add(Tuple.Create(inviteUser.ToLowerInvariant(), target.ToLowerInvariant()));
			}
		}

		public override void AcceptChatInvite(string user, string target, ChatType type){
			lock (rooms){
				if (!invites.Remove(Tuple.Create(user.ToLowerInvariant(), target.ToLowerInvariant())) || !rooms.TryGetValue(target, out var members))
					throw new ChatSocketException("No invite to " + target, ChatError.ChatNotFound);
				members.Add(user);
				Tell(members, null, m => new ParticipantChangedMethod(m, new ParticipantChanged{Target = target, Type = type, Action = ParticipantChangedAction.Add, Participant = user, Role = ParticipantRole.Participant}));
			}
		}

		public override void LeaveChat(string user, string target, ChatType type){
			lock (rooms){
				if (!rooms.TryGetValue(target, out var members) || !members.Remove(user)) throw new ChatSocketException(user + " is not in " + target, ChatError.ChatNotFound);
				Tell(members, null, m => new ParticipantChangedMethod(m, new ParticipantChanged{Target = target, Type = type, Action = ParticipantChangedAction.Remove, Participant = user}));
				if (members.Count == 0) rooms.Remove(target);
			}
		}

		public override void CloseChat(string user, string target, ChatType type){
			lock (rooms){
				if (!rooms.TryGetValue(target, out var members) || !members.Contains(user)) throw new ChatSocketException(user + " is not in " + target, ChatError.ChatNotFound);
				rooms.Remove(target);
				Tell(members, user, m => new ChatClosedMethod(m, new ChatClosed{Target = target, Type = type}));
			}
		}

		private void Tell(IEnumerable<string> members, string except, Func<string, BaseChatEventMethod> chatEvent){
			foreach (var member in members.Where(m => !m.Equals(except, StringComparison.OrdinalIgnoreCase)).ToList()) SendEvent(chatEvent(member));
		}

		public override void AddContact(string user, string target, string targetDisplayName, string group){
			throw new ChatSocketException("Contacts are not kept", ChatError.NotSupported);
		}

		public override void RemoveContact(string user, string target){
			throw new ChatSocketException("Contacts are not kept", ChatError.NotSupported);
		}

		public override IEnumerable<ChatMessage> ReadMessages(string user, DateTime lastUpdate){
			throw new ChatSocketException("History is not kept", ChatError.NotSupported);
		}

		public override void SetStatus(string user, string availability, string message){
			throw new ChatSocketException("Status is not kept", ChatError.NotSupported);
		}
	}
}
