using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Windows.Threading;
using System.Web.SessionState;

using Zap = Brivevan.Cs.Mod.Operator.Zap;
using System.Security.Cryptography;

using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Base;
using Brivevan.Cs.Lib.Data.Trace;
using Brivevan.Cs.Lib.Data.Locale;
using CCFormatExtensionEventArgs = Brivevan.Cs.Mod.Operator.CCFormatExtensionEventArgs;
using CCFormatExtensionEventHandler = Brivevan.Cs.Mod.Operator.CCFormatExtensionEventHandler;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.Switch.Manager.Selfinitalizing;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.BonViCopyOnAccess;
using System.Reflection.Emit;

namespace Brivevan.Cs.Mod.Switch
{
	/// <summary>
	/// Brivevan application state machine.
	/// </summary>
	public partial class StateMachine : IStateMachine, ISwitchUserStateProvider
	{
		#region EmptyWrappers

		/// <summary>
		/// Implements ICore without holding any state. Its global variable members do not use
		/// GlobalVarContainer, and the channel and transfer callbacks ignore their arguments.
		/// </summary>
		private class EmptyCore : ICore
		{
			/// <summary>
			/// Returns the shared StateMachine.Empty instead of an owning instance, so code that
			/// goes from the core back to its state machine stays among the empty objects.
			/// </summary>
			public IStateMachine	StateMachine { get { return Brivevan.Cs.Mod.Switch.StateMachine.Empty; } }
			#region ICore Members

			/// <summary>
			/// This always returns false with the default of TValue, so callers must check the
			/// result before using the value.
			/// </summary>
			bool ICore.GetGlobalVar< TValue >( string identifier, out TValue value ) { value = default( TValue ); return false; }
			/// <summary>
			/// The value is discarded, so a later GetGlobalVar for the same identifier and type
			/// still returns false with the default value.
			/// </summary>
			void ICore.SetGlobalVar< TValue >( string identifier, TValue value ) {}
			/// <summary>
			/// The channel callbacks below read none of their arguments, so adding, removing,
			/// linking or unlinking a channel leaves nothing to query afterwards.
			/// </summary>
			void ICore.OnChannelAdded( SwitchChannel switchchannel ) {}
			void ICore.OnChannelRemoved( string zytag ) {}
			void ICore.OnChannelLinked( string zytag, Zap.Link link ) {}
			void ICore.OnChannelUnlinked( string zytag ) {}
			/// <summary>
			/// The destination, transfer type, transfer state and receiving user number are all
			/// dropped, and the success callback below does the same.
			/// </summary>
			void ICore.OnTransferTrying( SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, SwitchChannelEvent.TransferTrying.TransferState transferstate, int receivinguser ) {}
			void ICore.OnTransferSuccess( SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, int receivinguser) {}

			#endregion
		}

		/// <summary>
		/// Reports that being online is always wanted and ignores requests to mark the switch
		/// server as offline.
		/// </summary>
		private class EmptyConnectionStatusWrapper : Brivevan.Cs.Mod.Operator.IConnectionStatus
		{
			/// <summary>
			/// Returns true regardless of any earlier call to the method below.
			/// </summary>
			public bool		desiredOnline()								{ return true; }
			public void		SetSwitchServerAsDesiredOffeline()			{}
		}

		/// <summary>
		/// Every query on this manager returns a fixed value, every setter discards its value, and
		/// every event discards its handlers. Reading a property back after setting it gives the
		/// fixed value, not the one written.
		/// </summary>
		private class EmptyConnectionManagerWrapper : IConnectionManager
		{
			public IStateMachine					StateMachine 						{ get { return Brivevan.Cs.Mod.Switch.StateMachine.Empty; } }
			/// <summary>
			/// Handlers added to these events are thrown away, so subscribing is harmless and no
			/// handler is ever called.
			/// </summary>
			public event EventHandler				BeforeLogin							{ add { } remove { } }
			/// <summary>
			/// The three work-state events share BeforeSetUserWorkStateEventArgs and, like
			/// BeforeLogin, keep no handlers.
			/// </summary>
			public event EventHandler< BeforeSetUserWorkStateEventArgs > BeforeSetUserWorkState					{ add { } remove { } }
			public event EventHandler< BeforeSetUserWorkStateEventArgs > BeforeSetWorkState						{ add { } remove { } }
			public event EventHandler< BeforeSetUserWorkStateEventArgs > SetWorkStateCancelled						{ add { } remove { } }

			/// <summary>
			/// The description argument is never read, so any value, null included, yields an empty
			/// string.
			/// </summary>
			string					IConnectionManager.GetStateActionDescString( StateActionDesc desc ) { return ""; }

			/// <summary>
			/// Returns the shared OwnUserEventProxy.Empty instead of null, so callers can use the
			/// proxy without a null check.
			/// </summary>
			OwnUserEventProxy		IConnectionManager.OwnUserProxy		{ get { return OwnUserEventProxy.Empty; } }

			/// <summary>
			/// The setters drop the assigned URI. Reading either property after a write still gives
			/// an empty string.
			/// </summary>
			public string LyncSipUri { get { return string.Empty; } set {} }
			public string XmppSipUri { get { return string.Empty; } set {} }

			/// <summary>
			/// Each read builds a new setter bound to the empty connection manager, so two reads
			/// never return the same instance.
			/// </summary>
			SwitchUserConnectionStateSetter	IConnectionManager.SwitchUserConnectionStateSetter { get { return new SwitchUserConnectionStateSetter( Brivevan.Cs.Mod.Switch.StateMachine.EmptyConnectionManager ); } }

			/// <summary>
			/// A diagnostic dump taken through this manager is an empty string.
			/// </summary>
			string					IConnectionManager.StateDump { get { return ""; } }

			/// <summary>
			/// Has no effect, and no busy state can be observed afterwards.
			/// </summary>
			void					IConnectionManager.BeginBusy() 					{}

			/// <summary>
			/// Stays false, which matches ConnectionState always reporting DisConnected.
			/// </summary>
			bool					IConnectionManager.ConnectedToServer			{ get { return false; } }
			bool					IConnectionManager.IsMultiLogin					{ get { return false; } set {} }
			/// <summary>
			/// Unlike the other flags this reads true, and the setter cannot change it.
			/// </summary>
			bool					IConnectionManager.ContinueLogin				{ get { return true; } set {} }
			bool					IConnectionManager.HasInternalConnection		{ get { return false; } }
			/// <summary>
			/// Stays false whatever is assigned, and RequestModeDisabledChanged is never raised.
			/// </summary>
			bool					IConnectionManager.RequestModeDisabled			{ get { return false; } set {} }

			/// <summary>
			/// Always false. Both EnterFollowMe overloads below do nothing, so follow-me can
			/// neither be offered nor entered.
			/// </summary>
			bool					IConnectionManager.CanFollowMe					{ get { return false; } }

			void					IConnectionManager.EnterFollowMe()				{}
			void					IConnectionManager.EnterFollowMe( string siptrunk, string extension )	{}
			/// <summary>
			/// Fills every out value with a fixed default: Idle, LoggedOff, Unknown for chat, mail
			/// and social, and an empty reason. The exclude list is ignored.
			/// </summary>
			public void				GetCurrentSwitchUserProviderState(
										out SwitchUserState						userstate,
										out SwitchUserWorkState					workstate,
										out SwitchChatState						chatstate,
										out SwitchMailState						mailstate,
										out SwitchSocialState					socialstate,
										out string								workstatereason,
										params ISwitchUserStateProvider[]		exclude
									)
			{
				// Idle is reported as the user state while the work state is LoggedOff.
				userstate								= SwitchUserState.Idle;
				workstate								= SwitchUserWorkState.LoggedOff;
				chatstate								= SwitchChatState.Unknown;
				mailstate								= SwitchMailState.Unknown;
				socialstate								= SwitchSocialState.Unknown;
				// Set to an empty string instead of null, so callers can use the reason text
				// directly.
				workstatereason							= "";
			}
			/// <summary>
			/// Never finds a provider. The out value is null and the result is false.
			/// </summary>
			public bool GetSwitchUserStateProvider( string identifier, out ISwitchUserStateProvider provider )
			{
				// Set to null before returning false, as an out parameter requires, whatever
				// identifier is passed.
				provider								= null;
				return false;
			}
			/// <summary>
			/// Returns null, unlike OwnUser, which returns SwitchUser.Empty, so callers must check
			/// for null before using it.
			/// </summary>
			public ISwitchUserStateProvider ConnectionHandler { get { return null; } }
			public event EventHandler SwitchUserStateProviderStateChanged { add {} remove {} }

			public event EventHandler				RequestModeDisabledChanged			{ add { } remove { } }

			/// <summary>
			/// These events, like the ones above, keep no handlers, so login, logout, close, ping
			/// and user-change notifications never reach subscribers through this manager.
			/// </summary>
			public event MessageReceivedEventHandler MessageReceived					{ add { } remove { } }
			public event EventHandler				SwitchUserSetUnavailableFromServer	{ add { } remove { } }
			public event EventHandler				ConnectedToServerChanged			{ add { } remove { } }
			public event EventHandler				LoggedIn							{ add { } remove { } }
			public event EventHandler				LoginFailed							{ add { } remove { } }
			public event EventHandler				LoginCompleted						{ add { } remove { } }
			public event EventHandler				TerminateApplication				{ add { } remove { } }
			public event EventHandler< CloseActionEventArgs >		LoggedOut						{ add { } remove { } }
			public event EventHandler				SwitchUsersChanged					{ add { } remove { } }
			public event EventHandler				ConnectionStateChanged				{ add { } remove { } }
			public event StateMachinePingEventHandler Ping								{ add { } remove { } }
			public event SwitchUserCreateEventHandler ZapUserLoggedIn					{ add { } remove { } }
			public event SwitchUserEventHandler		SwitchUserUpdated					{ add { } remove { } }
			public event ClientInfoEventHandler		ClientActionInfo					{ add { } remove { } }
			/// <summary>
			/// BeforeClose and AbortMultiLogin are never raised, so no subscriber can cancel
			/// anything through them.
			/// </summary>
			public event CancelEventHandler			BeforeClose							{ add { } remove { } }
			public event EventHandler				Closing								{ add { } remove { } }
			public event CancelEventHandler			AbortMultiLogin						{ add { } remove { } }

			/// <summary>
			/// Registering or unregistering a provider changes nothing, so SwitchUserStateProviders
			/// stays empty and GetSwitchUserStateProvider still finds nothing.
			/// </summary>
			public void	RegisterSwitchUserStateProvider( ISwitchUserStateProvider provider )	{}
			public void UnregisterSwitchUserStateProvider( ISwitchUserStateProvider provider )	{}

			/// <summary>
			/// Fixed at DisConnected, and Connect or Logout below do not change it.
			/// </summary>
			public ConnectionState				ConnectionState						{ get { return ConnectionState.DisConnected; } }
			/// <summary>
			/// This yields an empty sequence rather than null, so callers can enumerate it without
			/// a check.
			/// </summary>
			public System.Collections.Generic.IEnumerable< SwitchUser >	SwitchUsers							{ get { yield break; } }
			/// <summary>
			/// Zero, which matches the empty SwitchUsers sequence above.
			/// </summary>
			public int							SwitchUsersCount					{ get { return 0; } }
			/// <summary>
			/// Returns SwitchUser.Empty rather than null, and IsLoggedIn reports false for it as
			/// for any user.
			/// </summary>
			public SwitchUser					OwnUser								{ get { return SwitchUser.Empty; } }
			/// <summary>
			/// Reads zero; the setter ignores the value.
			/// </summary>
			public int							IdleStateDelay						{ get { return 0; } set {} }

			/// <summary>
			/// The handler is not kept, so both lookups below still report no handler afterwards.
			/// </summary>
			public void						RegisterTargetDevice( Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler handler ) {}
			/// <summary>
			/// Sets handler to null and returns false. CurrentActiveTargetDeviceHandler behaves the
			/// same way.
			/// </summary>
			public bool						SolveActiveTargetDeviceHandler( out Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler handler ) { handler = null; return false; }
			public bool						CurrentActiveTargetDeviceHandler( out Brivevan.Cs.Lib.Data.Device.ITargetDeviceHandler handler ) { handler = null; return false; }

			/// <summary>
			/// False for every argument, null included, because the argument is never read.
			/// </summary>
			public bool		IsLoggedIn( SwitchUser switchuser ) { return false; }
			/// <summary>
			/// Extension and SIP trunk are empty strings, and SetUserDestination below does not
			/// change them.
			/// </summary>
			public string	UserExtension						{ get { return ""; } }
			public string	UserSipTrunk						{ get { return ""; } }
			/// <summary>
			/// The number of seconds is ignored, and SkipWrapUp is likewise a no-op.
			/// </summary>
			public void		ExtendWrapUp( int seconds )			{}
			public void		SkipWrapUp()						{}

			/// <summary>
			/// The mode and state setters leave GetCurrentSwitchUserProviderState returning the
			/// same fixed values as before.
			/// </summary>
			public void		SetUserMode( SwitchUserMode mode )									{}
			public void		SetUserMode( SwitchUserMode mode, bool allowtransfer )				{}
			public void		SetUserState( SwitchUserState state )								{}
			public void		SetUserDestination( string siptrunk, string extension )				{}
			/// <summary>
			/// Neither overload connects, so ConnectedToServer and ConnectionState stay unchanged.
			/// </summary>
			public void		Connect()															{}
			public void		Connect( SwitchUserWorkState state, SwitchUserMode mode )			{}
			/// <summary>
			/// Both overloads report false, whether or not the close is forced.
			/// </summary>
			public bool		Close()																{ return false; }
			public bool		Close( bool force )													{ return false; }
			/// <summary>
			/// A pong is ignored, which matches the Ping event above never being raised.
			/// </summary>
			public void		Pong()																{}
			public void		Logout()															{}

			public event EventHandler	SwitchUserStateProvidersChanged	{ add {} remove {} }
			/// <summary>
			/// Each read returns a new empty array rather than null.
			/// </summary>
			public ISwitchUserStateProvider[] SwitchUserStateProviders	{ get { return new ISwitchUserStateProvider[ 0 ];} }
		}

		/// <summary>
		/// Every Can and Has query returns false, channel and mail getters return
		/// SwitchChannel.Empty, counts are zero, extensions pass through unchanged, and every
		/// action method does nothing.
		/// </summary>
		private class EmptyCallManagerWrapper : ICallManager
		{
			public IStateMachine	StateMachine { get { return Brivevan.Cs.Mod.Switch.StateMachine.Empty; } }
			/// <summary>
			/// The accepted chat, mail and social events, along with the user link, transfer and
			/// spy events, keep no handlers.
			/// </summary>
			public event ChatEventHandler		HasAcceptedChatChanged											{ add { } remove { } }
			public event MailEventHandler		HasAcceptedMailChanged											{ add { } remove { } }
			public event SocialEventHandler		HasAcceptedSocialChanged										{ add { } remove { } }
			public event CampOnHoldEventHandler	BeforeCampOnHold												{ add { } remove { } }
			public event SwitchUserEventHandler		SwitchUserLinkChanged										{ add { } remove { } }
			public event SwitchUserEventHandler		SwitchUserTransfersChanged									{ add { } remove { } }
			public event SwitchUserEventHandler		SwitchUserSpyChanged										{ add { } remove { } }

			/// <summary>
			/// Incoming call notifications are never raised, so subscribers never see a begin or
			/// end for any channel.
			/// </summary>
			public event SwitchChannelEventHandler 	IncommingcallNotificationBegin								{ add { } remove { } }
			public event SwitchChannelEventHandler 	IncommingcallNotificationEnd								{ add { } remove { } }

			public event CallInformationEventHandler CallInformationRequest									{ add { } remove { } }
			/// <summary>
			/// BeforeDial and BeforeUnattendedTransfer never fire. The Dial and TransferUnattended
			/// methods below do nothing either.
			/// </summary>
			public event DestinationEventHandler	BeforeDial												{ add { } remove { } }
			public event DestinationEventHandler	BeforeUnattendedTransfer								{ add { } remove { } }
			public event CancelEventHandler			BeforeActionPick										{ add { } remove { } }

			public event EventHandler				BeforeResume										{ add { } remove { } }
			public event EventHandler				HasAcceptedCallBackChanged										{ add { } remove { } }
			public event EventHandler				CallReasonsUpdated												{ add { } remove { } }
			public event EventHandler				WaitingForCallRecording											{ add { } remove { } }
			/// <summary>
			/// Kept in the same style as the other events: handlers added here are dropped.
			/// </summary>
			public event EventHandler ContinueDialEvent { add { } remove { } }

			/// <summary>
			/// The extension is returned unchanged, so a lookup still runs on the raw number.
			/// </summary>
			public string PrepareDDELookup( string extension )					{ return extension; }

			/// <summary>
			/// False even though OwnUser returns a non-null SwitchUser.Empty, so this flag is the
			/// one to test for a real own user.
			/// </summary>
			public bool				HasOwnUser				{ get { return false; } }
			public SwitchUser		OwnUser					{ get { return SwitchUser.Empty; } }
			/// <summary>
			/// An empty string rather than null.
			/// </summary>
			public string			OwnUserId				{ get { return string.Empty; } }
			public bool				OwnUserInNirvanaState	{ get { return false; } }

			/// <summary>
			/// These checks return false for every user, so callers that gate actions on them see
			/// every call action as unavailable.
			/// </summary>
			public bool			CanEnd( SwitchUser switchuser )									{ return false; }
			public bool			CanDial( SwitchUser switchuser )								{ return false; }
			public bool			CanDialCallback( SwitchUser switchuser )						{ return false; }
			public bool			CanHold( SwitchUser switchuser )								{ return false; }
			public bool			CanPark( SwitchUser switchuser )								{ return false; }
			public bool			CanResume( SwitchUser switchuser )								{ return false; }
			public bool			CanResumePark( SwitchUser swithcuser )							{ return false; }
			public void			TransferAttended( SwitchUser switchuser, SwitchChannel channel ) { }
			public bool			IsIdle( SwitchUser switchuser )									{ return false; }
			public bool			CanTransferAttended( SwitchUser switchuser )					{ return false; }
			public bool			CanTransferUnattended( SwitchUser switchuser )					{ return false; }
			public bool			CanCampOnHold( SwitchUser switchuser )							{ return false; }
			public bool			CanToggle( SwitchUser switchuser )								{ return false; }
			public bool			CanSpy( SwitchUser switchuser )									{ return false; }
			public bool			CanRedirectCallback( SwitchUser switchuser )					{ return false; }
			/// <summary>
			/// Reports that no call was handled with reason codes. SetReasonCodes below keeps
			/// nothing.
			/// </summary>
			public bool			HandledCallWithReasonCodes()									{ return false; }
			/// <summary>
			/// Both transfer channel checks return false, which matches the two getters below
			/// returning SwitchChannel.Empty.
			/// </summary>
			public bool			HasIncommingTransferChannel( SwitchUser switchuser )			{ return false; }
			public bool			HasOutgoingTransferChannel( SwitchUser switchuser )				{ return false; }

			/// <summary>
			/// False for every user, and OwnUserInStateWrapupNirvana is also false.
			/// </summary>
			public bool			HasAcceptedCallBack( SwitchUser switchuser )					{ return false; }
			public bool			OwnUserInStateWrapupNirvana										{ get { return false; } }

			/// <summary>
			/// No chat is accepted, and the chat count is zero to match.
			/// </summary>
			public bool			HasAcceptedChat()												{ return false; }
			public int			CurrentNumberOfChats()											{ return 0; }
			/// <summary>
			/// ChannelChatState resolves to StateMachine.ChannelChatState through the enclosing
			/// class, which matches the interface signature.
			/// </summary>
			public ChannelChatState	GetChannelChatState( string zytag )								{ return ChannelChatState.Unknown; }

			/// <summary>
			/// Mail and social acceptance both read false. GetAcceptedMail below returns the Empty
			/// channel to match.
			/// </summary>
			public bool			HasAcceptedMail()												{ return false; }
			public bool			HasAcceptedSocial()												{ return false; }
			/// <summary>
			/// This returns SwitchChannel.Empty, not null, so callers must compare with Empty to
			/// see that no mail was accepted.
			/// </summary>
			public SwitchChannel	GetAcceptedMail()												{ return SwitchChannel.Empty; }
			/// <summary>
			/// The tag is ignored, so nothing is accepted again.
			/// </summary>
			public void			MailReaccept( string zytag )									{}


			/// <summary>
			/// Returns the extension unchanged, like PrepareDDELookup, so a null extension comes
			/// back as null.
			/// </summary>
			public string			SwitchCCFormatExtension( string extension)						{ return extension; }
			/// <summary>
			/// Both transfer channel getters return SwitchChannel.Empty for any user instead of
			/// null.
			/// </summary>
			public SwitchChannel	GetIncommingTransferChannel( SwitchUser switchuser )			{ return SwitchChannel.Empty; }
			public SwitchChannel	GetOutgoingTransferChannel( SwitchUser switchuser )				{ return SwitchChannel.Empty; }

			/// <summary>
			/// Both overloads return StateAction.NULL whatever the count is.
			/// </summary>
			public StateAction PeekStateAction()													{ return StateAction.NULL; }
			public StateAction PeekStateAction( int count )											{ return StateAction.NULL; }

			/// <summary>
			/// This builds a new CallInformation with two empty strings on every call, and the
			/// source, number and tag are ignored.
			/// </summary>
			public Brivevan.Cs.Mod.ID.CallInformation GetCallInformation( string source, string number, string zapZyTag ) { return new Brivevan.Cs.Mod.ID.CallInformation( "", "" ); }

			/// <summary>
			/// Does not raise BeforeCampOnHold, whose handlers are dropped anyway.
			/// </summary>
			public void		OnBeforeCampOnHold( CampOnHoldEventArgs e )											{}

			/// <summary>
			/// Accept channel (chat handler only to be used after setuser)
			/// </summary>
			/// <param name="switchuser"></param>
			/// <param name="switchchanel"></param>
			public void	AnswerChat( SwitchUser switchuser )															{}
			/// <summary>
			/// The overload that names a channel is also a no-op.
			/// </summary>
			public void	AnswerChat( SwitchUser switchuser, SwitchChannel switchchanel )												{}
			public void	EndChat( SwitchChannel switchchannel )											{}
			public void	CloseChat( SwitchChannel switchchannel )											{}
			public void	CallbackAccept( SwitchChannel switchchannel )											{}
			/// <summary>
			/// Both Dial overloads ignore every argument, including the optional numberDial flag,
			/// which defaults to false.
			/// </summary>
			public void 	Dial( SwitchUser switchuser, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberDial = false )			{}
			public void 	Dial( SwitchUser switchuser, string siptrunk, string extension, string department, string company, bool numberDial = false )			{}
			public void		DialCallback( SwitchUser switchuser, SwitchChannel switchchannel, string newextension )														{}
			/// <summary>
			/// Enqueueing, ending, holding, resuming, parking and picking below all leave every Can
			/// check above still returning false.
			/// </summary>
			public void	EnqueueAsPublic( SwitchChannel switchchannel, SwitchQueue switchqueue )		{}
			public void	End( SwitchUser switchuser )														{}
			public void 	Hold( SwitchUser switchuser )														{}
			public void 	Hold( SwitchUser switchuser, bool waitenqueued )										{}
			public void	Resume( SwitchUser switchuser )													{}
			public void	ResumePark( SwitchUser switchuser, string zytag )									{}
			public void	Park( SwitchUser switchuser )														{}
			public void	Pick( SwitchUser switchuser )														{}
			public void	Pick( SwitchUser switchuser, SwitchChannel switchchannel )												{}
			/// <summary>
			/// Either attended transfer overload does nothing.
			/// </summary>
			public void	TransferAttended( SwitchUser switchuser )										{}
			/// <summary>
			/// Both unattended transfer overloads, for a user or a channel, drop the target and the
			/// numberTransfer flag.
			/// </summary>
			public void	TransferUnattended( SwitchUser switchuser, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer )	{}
			public void	TransferUnattended( SwitchChannel switchchannel, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer )	{}
			public void	TransferPrivateQueue( SwitchChannel switchchannel, SwitchUser newowner )										{}
			public void	TransferLyncVoicemail( SwitchChannel switchchannel, string sipuri, bool isLyncVM )	{}
			public void	CampOnHold( SwitchUser switchuser, string siptrunk, string extension, string targeturi )							{}
			public void	CampRetry( SwitchUser switchuser, string siptrunk, string extension )												{}
			/// <summary>
			/// Redirect and the two Reject overloads leave channels and queues untouched. RejectAll
			/// does the same.
			/// </summary>
			public void	Redirect( SwitchChannel switchchannel, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension )			{}
			public void	Reject( SwitchChannel switchchannel )										{}
			public void	Reject( SwitchQueue switchqueue )										{}
			public void RejectAll() { }
			public void	Toggle( SwitchUser switchuser )														{}
			/// <summary>
			/// The digits are discarded, and no tone is sent.
			/// </summary>
			public void	SendDtmf( string digits)													{}
			/// <summary>
			/// The note and caller number setters keep nothing, so later reads elsewhere are
			/// unaffected by these calls.
			/// </summary>
			public void	SetNote( SwitchChannel switchchannel, string newnote )						{}
			public void	SetCallerNumber( SwitchChannel switchchannel, string newnote )						{}
			public void	CallbackListen( SwitchUser switchuser, SwitchChannel switchchannel )															{}
			public void	CallbackListenEnd()																{}
			/// <summary>
			/// The callback reschedule, resolve and redirect methods ignore the reason and the
			/// TimeSpan, so no callback timing changes.
			/// </summary>
			public void	CallbackRescedule( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback ) {}
			public void	CallbackResolved( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result )												{}
			public void	CallbackRedirect( SwitchChannel switchchannel, SwitchUser target, SwitchChannelCallbackStatusResult result )										{}
			public void	CallbackRedirect( SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult reason )										{}
			public void	ResetCallbackOfferTimer( SwitchChannel switchchannel )								{}
			public void	ReTransferChannel( SwitchChannel switchchannel )													{}
			public void	SetReasonCodes( SwitchChannel switchchannel, List< string > reasons )				{}
			/// <summary>
			/// The mail methods below, including spam marking and moving to a queue, have no
			/// effect.
			/// </summary>
			public void	MailReschedule( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback ) {}
			public void	MailResolved( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason ) {}
			public void	MailRemove( SwitchChannel switchchannel ) {}
			public void	MailRedirect( SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result ) {}
			public void	MailMove( SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult result ) {}
			public void	MailMarkAsSpam( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result ) {}
			/// <summary>
			/// The social reschedule, redirect, resolve and delete methods are no-ops like the mail
			/// ones.
			/// </summary>
			public void	SocialReschedule( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback ) {}
			public void	SocialRedirect( SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result ) {}
			public void	SocialResolved( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason ) {}
			public void	SocialDelete( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason ) {}
			/// <summary>
			/// The spy mode is ignored. SwitchUserSpyChanged above is never raised.
			/// </summary>
			public void	LinkSpy( string zytag, Zap.SpyMode spymode )												{}
			public void	SetSpyMode( string zytag, Zap.SpyMode spymode )												{}
			/// <summary>
			/// Always false, and SetSupervisorMode below cannot change it.
			/// </summary>
			public bool	InSupervisorMode()										{ return false; }
			public void	SetSupervisorMode( bool active )							{}
			/// <summary>
			/// Recording start and end are ignored, and WaitingForCallRecording is never raised.
			/// </summary>
			public void CallRecordingStarted()											{}
			public void CallRecordingEnded()											{}
		}

		#endregion

		#region EventDispatchPattern
		/// <summary>
		/// A queued notification. Equality and hashing use only EventHash, so two dispatchers with
		/// the same key count as duplicates even when they wrap different delegates.
		/// </summary>
		protected class TaskDispatcher : IEquatable< TaskDispatcher >
		{
			/// <summary>
			/// A parameterless delegate. Each factory below builds a lambda that captures sm, and
			/// where given the event args e, so the arguments are fixed when the notification is
			/// queued, not when it runs.
			/// </summary>
			internal delegate void		EventInvoker();
			/// <summary>
			/// This is a shared counter that starts at 1, so each new dispatcher gets a higher
			/// Instance number that shows the order of creation.
			/// </summary>
			private static int		_instance = 1;
			/// <summary>
			/// Example: the first dispatcher gets Instance 1 and leaves _instance at 2, so the next
			/// one gets 2.
			/// </summary>
			internal readonly int	Instance = _instance++;

			/// <summary>
			/// Calls the matching handler on the captured state machine when the queued entry is
			/// run.
			/// </summary>
			internal readonly EventInvoker	Invoker;
			/// <summary>
			/// Equality rests on this integer alone, so two key strings whose hash codes happen to
			/// match also count as equal.
			/// </summary>
			internal readonly int			EventHash;

			/// <summary>
			/// Sorts by the event key, so dispatchers for the same notification end up next to each
			/// other.
			/// </summary>
			internal static int				HashComparer( TaskDispatcher d1, TaskDispatcher d2 )
			{
				// Example: keys 5 and 9 give a negative result, so the key-5 dispatcher sorts
				// first. Equal keys give zero and leave their relative order to the sort.
				return d1.EventHash.CompareTo( d2.EventHash );
			}
			/// <summary>
			/// Sorts by creation order, so notifications can be replayed in the order they were
			/// raised.
			/// </summary>
			internal static int				InstanceComparer( TaskDispatcher d1, TaskDispatcher d2 )
			{
				// Example: Instance 3 sorts before Instance 7. Distinct dispatchers get different
				// numbers here, so zero means the same dispatcher.
				return d1.Instance.CompareTo( d2.Instance );
			}

			/// <summary>
			/// The key is a fixed string, so all pending "set state from providers" requests share
			/// one key.
			/// </summary>
			internal static void		OnSetStateFromProviders( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm.SetStateFromProviders(),
															"SetStateFromProviders".GetHashCode() ) ); }
			/// <summary>
			/// Notifications without arguments use only the event name as key, so all pending ones
			/// of a kind compare equal.
			/// </summary>
			internal static void		OnSwitchChannelTransfersChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelTransfersChanged(
																		EventArgs.Empty ),
															"OnSwitchChannelTransfersChanged".GetHashCode() ) ); }
			/// <summary>
			/// Uses the same name-only key pattern as the one above. A pending users-changed entry
			/// and a new one compare equal.
			/// </summary>
			internal static void		OnSwitchUsersChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchUsersChanged(
																		EventArgs.Empty ),
															"OnSwitchUsersChanged".GetHashCode() ) ); }
			internal static void		OnSwitchQueuesChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchQueuesChanged(
																		EventArgs.Empty ),
															"OnSwitchQueuesChanged".GetHashCode() ) ); }
			internal static void		OnSwitchChannelsChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelsChanged(
																		EventArgs.Empty ),
															"OnSwitchChannelsChanged".GetHashCode() ) ); }

			/// <summary>
			/// The user-link, queue-link and visualized-queue-link change notifications below also
			/// have no arguments and use name-only keys.
			/// </summary>
			internal static void		OnSwitchChannelUserLinksChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelUserLinksChanged(
																		EventArgs.Empty ),
															"OnSwitchChannelUserLinksChanged".GetHashCode() ) ); }
			internal static void		OnSwitchChannelQueueLinksChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelQueueLinksChanged(
																		EventArgs.Empty ),
															"OnSwitchChannelQueueLinksChanged".GetHashCode() ) ); }
			internal static void		OnVisualizedQueueLinksChanged( StateMachine	sm ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnVisualizedQueueLinksChanged(
																		EventArgs.Empty ),
															"OnVisualizedQueueLinksChanged".GetHashCode() ) ); }

			/// <summary>
			/// The queue name is part of the key, so changes to different queues stay separate. For
			/// example, "OnSwitchQueueChannelsChanged-Q1" and "-Q2" are distinct. The name is read
			/// here when the notification is queued, and a null SwitchQueue throws at this point.
			/// </summary>
			internal static void		OnSwitchQueueChannelsChanged( StateMachine	sm, SwitchQueueEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchQueueChannelsChanged(
																		e ),
															( "OnSwitchQueueChannelsChanged" + "-" + e.SwitchQueue.QueueName ).GetHashCode() ) ); }
			/// <summary>
			/// Subscriber changes use their own prefix, so for the same queue they never compare
			/// equal to channel changes.
			/// </summary>
			internal static void		OnSwitchQueueSubscribersChanged( StateMachine	sm, SwitchQueueEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchQueueSubscribersChanged(
																		e ),
															( "OnSwitchQueueSubscribersChanged" + "-" + e.SwitchQueue.QueueName ).GetHashCode() ) ); }
			/// <summary>
			/// Created and updated notifications for one queue get different keys, so one does not
			/// stand in for the other.
			/// </summary>
			internal static void		OnSwitchQueueCreated( StateMachine	sm, SwitchQueueEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchQueueCreated(
																		e ),
															( "OnSwitchQueueCreated" + "-" + e.SwitchQueue.QueueName ).GetHashCode() ) ); }
			internal static void		OnSwitchQueueUpdated( StateMachine	sm, SwitchQueueEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchQueueUpdated(
																		e ),
															( "OnSwitchQueueUpdated" + "-" + e.SwitchQueue.QueueName ).GetHashCode() ) ); }
			/// <summary>
			/// SwitchQueueMonitoredEventArgs also exposes SwitchQueue, so the key is built the same
			/// way as for the other queue events.
			/// </summary>
			internal static void		OnSwitchQueueMonitoredChanged( StateMachine	sm, SwitchQueueMonitoredEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchQueueMonitoredChanged(
																		e ),
															( "OnSwitchQueueMonitoredChanged" + "-" + e.SwitchQueue.QueueName ).GetHashCode() ) ); }

			/// <summary>
			/// The username is part of the key, so the same notification for two users gives two
			/// separate entries.
			/// </summary>
			internal static void		OnSwitchUserUpdated( StateMachine	sm, SwitchUserEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchUserUpdated(
																		e ),
															( "OnSwitchUserUpdated" + "-" + e.SwitchUser.Username ).GetHashCode() ) ); }
			/// <summary>
			/// Example: two subscription changes for user u1 both get the key of
			/// "OnSwitchUserSubscriptionsChanged-u1" and compare equal, while one for u2 does not.
			/// </summary>
			internal static void		OnSwitchUserSubscriptionsChanged( StateMachine	sm, SwitchUserEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchUserSubscriptionsChanged(
																		e ),
															( "OnSwitchUserSubscriptionsChanged" + "-" + e.SwitchUser.Username ).GetHashCode() ) ); }
			/// <summary>
			/// The username is read when the notification is queued, so a null SwitchUser throws
			/// here, not when the handler runs.
			/// </summary>
			internal static void		OnSwitchUserLinkChanged( StateMachine	sm, SwitchUserEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchUserLinkChanged(
																		e ),
															( "OnSwitchUserLinkChanged" + "-" + e.SwitchUser.Username ).GetHashCode() ) ); }
			internal static void		OnSwitchUserTransfersChanged( StateMachine	sm, SwitchUserEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchUserTransfersChanged(
																		e ),
															( "OnSwitchUserTransfersChanged" + "-" + e.SwitchUser.Username ).GetHashCode() ) ); }
			internal static void		OnSwitchUserSpyChanged( StateMachine	sm, SwitchUserEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchUserSpyChanged(
																		e ),
															( "OnSwitchUserSpyChanged" + "-" + e.SwitchUser.Username ).GetHashCode() ) ); }


			/// <summary>
			/// The channel's ZapZyTag is part of the key, so each channel keeps its own
			/// notification entry.
			/// </summary>
			internal static void		OnSwitchChannelChanged( StateMachine	sm, SwitchChannelEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelChanged(
																		e ),
															( "OnSwitchChannelChanged" + "-" + e.SwitchChannel.ZapZyTag ).GetHashCode() ) ); }
			/// <summary>
			/// Added and removed notifications for the same tag carry different prefixes, so they
			/// never compare equal.
			/// </summary>
			internal static void		OnSwitchChannelAdded( StateMachine	sm, SwitchChannelEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelAdded(
																		e ),
															( "OnSwitchChannelAdded" + "-" + e.SwitchChannel.ZapZyTag ).GetHashCode() ) ); }
			internal static void		OnSwitchChannelRemoved( StateMachine	sm, SwitchChannelEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelRemoved(
																		e ),
															( "OnSwitchChannelRemoved" + "-" + e.SwitchChannel.ZapZyTag ).GetHashCode() ) ); }

			/// <summary>
			/// Uses a per-channel key, unlike OnSwitchChannelTransfersChanged above, which has a
			/// single name-only key.
			/// </summary>
			internal static void		OnSwitchChannelTransferChanged( StateMachine	sm, SwitchChannelEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnSwitchChannelTransferChanged(
																		e ),
															( "OnSwitchChannelTransferChanged" + "-" + e.SwitchChannel.ZapZyTag ).GetHashCode() ) ); }

			/// <summary>
			/// Begin and end for the same channel tag have different keys, so both can be pending
			/// at once.
			/// </summary>
			internal static void		OnIncommingcallNotificationBegin( StateMachine	sm, SwitchChannelEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnIncommingcallNotificationBegin(
																		e ),
															( "OnIncommingcallNotificationBegin" + "-" + e.SwitchChannel.ZapZyTag ).GetHashCode() ) ); }
			internal static void		OnIncommingcallNotificationEnd( StateMachine	sm, SwitchChannelEventArgs	e ) { sm.AddToEventQueue( new TaskDispatcher(
															( ) => sm._OnIncommingcallNotificationEnd(
																		e ),
															( "OnIncommingcallNotificationEnd" + "-" + e.SwitchChannel.ZapZyTag ).GetHashCode() ) ); }

			/// <summary>
			/// Private, so dispatchers only come from the factory methods above, and each of those
			/// sets its key together with its invoker.
			/// </summary>
			private TaskDispatcher( EventInvoker	invoker, int	hash )
			{
				// Both fields are readonly, so a dispatcher's key cannot change while it sits in a
				// hash-based collection.
				Invoker = invoker;
				EventHash = hash;
			}

			/// <summary>
			/// Returns the same key that Equals compares, which keeps hashing consistent with
			/// equality.
			/// </summary>
			public override int							GetHashCode()					{ return EventHash; }
			/// <summary>
			/// The as cast yields null for an object of any other type, so the typed overload
			/// returns false for it.
			/// </summary>
			public override bool						Equals( object	other )			{ return Equals( other as TaskDispatcher ); }
			/// <summary>
			/// No == operator is defined in this class, so the null test compares references.
			/// </summary>
			public bool									Equals( TaskDispatcher	other )	{ return other != null && EventHash.Equals( other.EventHash ); }

			/// <summary>
			/// Shows the target method of the wrapped delegate. For these lambdas that is the
			/// method the compiler generated for them.
			/// </summary>
			public override string						ToString()						{ return Invoker.Method.ToString(); }
		}
		#endregion EventDispatchPattern

		/// <summary>
		/// Each TValue gets its own static dictionary, so the same identifier stored as two
		/// different types holds two independent values.
		/// </summary>
		private static class GlobalVarContainer< TValue >
		{
			/// <summary>
			/// A static field of a generic class, so each closed TValue has one dictionary shared
			/// by all callers in the process.
			/// </summary>
			private static Dictionary< string, TValue >	map = new Dictionary< string, TValue >( );

			/// <summary>
			/// A null identifier is rejected by the Dictionary indexer with an exception, so
			/// callers must pass a non-null name.
			/// </summary>
			public static void Set( string	identifier, TValue	value )
			{
				// Reads and writes lock on the dictionary for that type, so access from several
				// threads to one type is serialized.
				using( ZyLock.Lock( map, "-" ) )
				{
					// Composite formatting prints a null value as an empty string, and any other
					// value through its ToString.
					System.Console.WriteLine( "Setting value: {0} = {1}", identifier, value );
					// Setting an existing identifier again replaces its value.
					map[ identifier ]					= value;
				}
			}
			/// <summary>
			/// TryGetValue also throws on a null identifier, so the lookup needs a non-null name
			/// just as Set does.
			/// </summary>
			public static bool Get( string	identifier, out TValue	value )
			{
				// Returns false and the default of TValue when the identifier was never set for
				// this TValue.
				using( ZyLock.Lock( map, "-" ) )
					return map.TryGetValue( identifier, out value );
			}
		}
	}
}
