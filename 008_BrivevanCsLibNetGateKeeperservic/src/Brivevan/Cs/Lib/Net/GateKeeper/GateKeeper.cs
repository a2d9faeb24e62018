/*
 * Wraps a GateKeeperConnection and creates a set of service objects, each given this instance so
 * it can send requests. Outgoing messages get increasing ids. A reply whose id has a registered
 * callback goes to that callback. Any other message is read as a "type payload" stream event and
 * passed to the matching service's handler. Known error texts and a "multilogin" license event
 * raise LicenseExceeded, BadUser and MultiLogout. Connect, reconnect, disconnect and state changes
 * pass through to the connection, and the login JSON is handed to Config.ParseConfig.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Events;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Web;

namespace Brivevan.Cs.Lib.Net.GateKeeper
{

	public class GateKeeper : IConnection
	{
		private const string logId = "GateKeeper";

		public Brivevan.Cs.Lib.Net.GateKeeper.services.Security Security { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.SystemMessages SystemMessages { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Config Config { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Call Call { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.WebChat WebChat { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Report Report { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Id Id { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent Agent { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Events.Events Events { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.User User { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.HuntGroup HuntGroup { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.CallController CallController { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.IVRAgent IVRAgent { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.Absence Absence { get; private set; }
		public Brivevan.Cs.Lib.Net.GateKeeper.services.AbsenceTemplates AbsenceTemplates { get; private set; }

		readonly private GateKeeperConnection connection;
		readonly private Lang lang;

		#region Events

		public event EventHandler LicenseExceeded;
		public event EventHandler BadUser;
		public event EventHandler MultiLogout;

		#endregion

		/// <summary>
		/// Pending reply callbacks keyed by message id. An entry stays until a message with its id
		/// arrives, and is then removed.
		/// </summary>
		private readonly ConcurrentDictionary<long, OnResponse> requests = new ConcurrentDictionary<long, OnResponse>();
		private readonly HashSet<string> capabilities = new HashSet<string>();
		/// <summary>
		/// Advanced with Interlocked.Increment, so concurrent senders get distinct ids and the
		/// first id is 1.
		/// </summary>
		private long messageId = 0;

		public int ProfileId { get => connection?.profileId ?? -1; }
		public bool Connected { get => connection != null && connection.Connected; }
		public string ClientManagerVersion { get => connection?.ClientManagerVersion; }

		/// <summary>
		/// The connection handlers are attached first and the services are created afterwards. Each
		/// service receives this so it can reach SendMessage and the other services.
		/// </summary>
		public GateKeeper( Lang lang, string uri, string rsaPublicExponent, string rsaModulus, bool skipSsl, string issueOverWrite, HashSet<string> sslValidation )
		{
			this.lang = lang;
			this.connection = new GateKeeperConnection(uri, rsaPublicExponent, rsaModulus, skipSsl, issueOverWrite, sslValidation);
			this.connection.Message += connection_Message;
			this.connection.Error += connection_Error;
			this.connection.LoggedIn += connection_LoggedIn;
			CreateServices();
		}

		private void CreateServices()
		{
			Security = new services.Security( this );
			SystemMessages = new Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.SystemMessages( this );
			Config = new services.Config( this );
			Call = new services.Call( this );
			WebChat = new services.WebChat( this );
			Report = new services.Report( this );
			Id = new services.Id( this );
			Agent = new Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent( this );
			Events = new Brivevan.Cs.Lib.Net.GateKeeper.services.Events.Events( this );
			User = new services.User( this );
			HuntGroup = new services.HuntGroup( this );
			CallController = new services.CallController( this );
			IVRAgent = new services.IVRAgent( this );
			Absence = new services.Absence( this );
			AbsenceTemplates = new services.AbsenceTemplates( this );
		}

		void connection_LoggedIn( JObject json )
		{
			Config.ParseConfig( json );
		}

		public string Dn { get => connection?.Dn; }

		[Obsolete( "This property is obsolete. Use Config.HasCapability instead." )]
		public bool Can( Capability capability )
		{
			// Compares the enum name in lower case against the capabilities set.
			return capabilities.Contains( capability.ToString().ToLower() );
		}


		/// <summary>
		/// Only the two listed message prefixes are acted on. Any other error text is ignored, and
		/// id is not used.
		/// </summary>
		void connection_Error( long id, string message )
		{
			if( message.StartsWith( "Could not check out license for user" ) )
			{
				OnLicenseExceeded();
			}
			else if( message.StartsWith( "Could not authorize user. Please use format: user@joe.com" ) )
			{
				OnBadUser();
			}
		}

		public DateTime LicenseExpiration
		{
			get
			{
				return connection.LicenseExpiration;
			}
		}

		void connection_Message( long id, string message )
		{
			try
			{
				OnResponse onResponse;
				// TryRemove takes and deletes the callback in one step, so a callback runs at most
				// once even if the same id arrives again. Exceptions thrown by the callback are
				// logged and do not reach the connection.
				if( requests.TryRemove( id, out onResponse ) )
				{
					try
					{
						onResponse( message );
					}
					catch( Exception e )
					{
						Log.LogExceptionLowLevel( logId, "Exception occurred handling callback message.\n" + message, e );
					}
				}
				else
				{
					// Messages without a waiting callback have the form "type payload". For
					// example, "stream-status {...}" gives id2 "stream-status", and the payload is
					// everything after the first space. With no space, IndexOf returns -1,
					// Substring throws, and the outer catch logs the exception.
					int index = message.IndexOf( " " );
					string id2 = message.Substring( 0, index );
					switch( id2 )
					{
						case "license":
							Console.WriteLine("'got event with message: " + message);
							LicenseEvent( message.Substring( index + 1 ) );
							break;
						case "stream-agent":
							Console.WriteLine("'got event with message: " + message);
							Agent.AgentEvents.HandleEvent( message.Substring( index + 1 ) );
							break;
						case "stream-agent_spy":
							Agent.SpyAgentEvents.HandleEvent( message.Substring( index + 1 ) );
							break;
						case "stream-status":
							Console.WriteLine("'got event with message: " + message);
							Events.User.HandleEvent( message.Substring( index + 1 ) );
							break;
						case "stream-huntgroup":
							Console.WriteLine("'got event with message: " + message);
							HuntGroup.HuntGroupEvents.HandleEvent( message.Substring( index + 1 ) );
							break;
						case "stream-system_message":
							Console.WriteLine("'got event with message: " + message);
							SystemMessages.HandleEvent( message.Substring( index + 1 ) );
							break;
						default:
							Log.LogOkLowLevel( logId, "Unknown stream event from ClientManager. Message: " + message );
							Console.WriteLine("unhandled event with message: "	+ message);
							break;
					}
				}
			}
			catch( Exception e )
			{
				Log.LogExceptionLowLevel( logId, "Exception occurred handling connection message.", e );
			}
		}

		private void LicenseEvent( string message )
		{
			// Only the exact payload "multilogin" raises MultiLogout. Other license events are
			// dropped.
			if( message == "multilogin" )
			{
				OnMultiLogout();
			}
		}

		public bool Connect( string username, string clientApplication, string clientVersion, string language, List<LicenseProfile> licenses, int profileId, out bool connecting )
		{
			return connection.Connect( username, clientApplication, clientVersion, language, licenses, profileId, out connecting );
		}

		public delegate void OnResponse( string message );
		public delegate void OnDoneCallback();

		/// <summary>
		/// The callback is registered before sending so that a fast reply finds it. onDoneCallback
		/// is invoked unconditionally, and before the message is sent, so it must not be null.
		/// </summary>
		public void SendMessage( string message, OnResponse callback, OnDoneCallback onDoneCallback )
		{
			long id = Interlocked.Increment( ref messageId );
			if( callback != null )
			{
				requests[ id ] = callback;
			}
			onDoneCallback();
			this.connection.SendMessage( id, message );
		}

		/// <summary>
		/// With a null callback the id is still used up. Any reply carrying that id then falls
		/// through to the stream-event parsing in connection_Message.
		/// </summary>
		public void SendMessage( string message, OnResponse callback )
		{
			long id = Interlocked.Increment( ref messageId );
			if( callback != null )
			{
				requests[ id ] = callback;
			}
			this.connection.SendMessage( id, message );
		}

		/// <summary>
		/// The explicit interface event and the public ConnectionChanged event both forward to
		/// connection.ConnectionChanged, so subscribers through either one share the same
		/// underlying event.
		/// </summary>
		event EventHandler IConnection.stateChanged
		{
			add { this.connection.ConnectionChanged += value; }
			remove { this.connection.ConnectionChanged -= value; }
		}

		public event EventHandler ConnectionChanged
		{
			add { this.connection.ConnectionChanged += value; }
			remove { this.connection.ConnectionChanged -= value; }
		}

		protected virtual void OnLicenseExceeded()
		{
			// Copying to a local means an unsubscribe between the null check and the call cannot
			// leave a null handler to invoke.
			EventHandler handler = LicenseExceeded;
			if( handler != null )
				handler( this, EventArgs.Empty );
		}

		protected virtual void OnBadUser()
		{
			EventHandler handler = BadUser;
			if( handler != null )
				handler( this, EventArgs.Empty );
		}

		protected virtual void OnMultiLogout()
		{
			MultiLogout?.Invoke( this, EventArgs.Empty );
		}

		public string ConnectionDescription
		{
			get { return "ClientManager"; }
		}

		public string ConnectionStatus
		{
			get { return connection.Connected ? lang.Connected : lang.Disconnected; }
		}

		/// <summary>
		/// Uses connection.Reconnect rather than the credential-taking Connect. AutoReconnect goes
		/// through here.
		/// </summary>
		public bool Connect( out bool connecting )
		{
			return connection.Reconnect( out connecting );
		}

		public void Disconnect()
		{
			this.connection.Disconnect();
		}

		public void CheckConnection()
		{ }

		public int ConnectionGroup
		{
			get { return -1; }
		}

		public bool AutoReconnect( out bool connecting )
		{
			Log.LogOkLowLevel( logId, "AutoReconnect. (returns true)" );
			return Connect( out connecting );
		}

		/// <summary>
		/// Supplies the display texts that ConnectionStatus returns for the connected and
		/// disconnected states.
		/// </summary>
		public interface Lang
		{
			string Connected { get; }
			string Disconnected { get; }
		}
	}
}
