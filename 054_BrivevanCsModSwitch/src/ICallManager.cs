/*
 * Declares the call-handling contract that IStateMachine combines with the core, queue and
 * connection contracts, and its StateMachine property returns that combined interface. Most
 * operations pair a Can query with an action of the same name, such as CanHold with Hold or
 * CanTransferAttended with TransferAttended. Voice, chat, mail, social and callback work is
 * addressed through a SwitchUser, a SwitchChannel or a zytag string. Events announce pending
 * actions like dialing, unattended transfer, pick and camp-on-hold, and report changes to accepted
 * chats, mail, social items, links, transfers and spying.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Switch
{
	public interface ICallManager : IDDELookupProvider
	{
		IStateMachine	StateMachine { get; }

		bool					HasOwnUser { get; }
		SwitchUser				OwnUser { get; }
		string					OwnUserId { get; }
		bool					OwnUserInNirvanaState { get; }

		/// <summary>
		/// Each Can query takes the SwitchUser whose state is tested and returns a bool, and the
		/// matching actions below take that same user.
		/// </summary>
		bool			CanEnd( SwitchUser switchuser );
		bool			CanDial( SwitchUser switchuser );
		bool			CanDialCallback( SwitchUser switchuser );
		bool			CanHold( SwitchUser switchuser );
		bool			CanPark( SwitchUser switchuser );
		bool			CanResume( SwitchUser switchuser );
		bool			CanResumePark( SwitchUser swithcuser );
		bool			CanTransferAttended( SwitchUser switchuser );
		bool			CanTransferUnattended( SwitchUser switchuser );
		bool			CanCampOnHold( SwitchUser switchuser );
		bool			CanToggle( SwitchUser switchuser );
		bool			CanSpy( SwitchUser switchuser );
		bool			CanRedirectCallback( SwitchUser switchuser );
		bool			HandledCallWithReasonCodes();
		/// <summary>
		/// These two flags correspond to GetIncommingTransferChannel and GetOutgoingTransferChannel
		/// below, which return a SwitchChannel for the same user.
		/// </summary>
		bool			HasIncommingTransferChannel( SwitchUser switchuser );
		bool			HasOutgoingTransferChannel( SwitchUser switchuser );

		bool					HasAcceptedCallBack( SwitchUser switchuser );
		bool					OwnUserInStateWrapupNirvana { get; }

		bool				HasAcceptedChat();
		int					CurrentNumberOfChats();
		/// <summary>
		/// Chat state is looked up by zytag, the same string key used by MailReaccept, ResumePark
		/// and the spy methods.
		/// </summary>
		StateMachine.ChannelChatState	GetChannelChatState( string zytag );

		bool				HasAcceptedMail();
		bool				HasAcceptedSocial();
		SwitchChannel			GetAcceptedMail();
		void				MailReaccept( string zytag );

		string					SwitchCCFormatExtension( string extension);
		SwitchChannel			GetIncommingTransferChannel( SwitchUser switchuser );
		SwitchChannel			GetOutgoingTransferChannel( SwitchUser switchuser );

		StateAction				PeekStateAction();
		StateAction				PeekStateAction( int count );

		/// <summary>
		/// Returns a CallInformation from the Brivevan.Cs.Mod.ID namespace and takes a source, a
		/// number and a channel zytag.
		/// </summary>
		Brivevan.Cs.Mod.ID.CallInformation GetCallInformation( string source, string number, string zapZyTag );

		void	OnBeforeCampOnHold( CampOnHoldEventArgs e );

		/// <summary>
		/// Accept channel (chat handler only to be used after setuser)
		/// </summary>
		/// <param name="switchuser"></param>
		/// <param name="switchchanel"></param>
		void	AnswerChat( SwitchUser switchuser );
		void	AnswerChat( SwitchUser switchuser, SwitchChannel switchchanel );
		void	EndChat( SwitchChannel switchchannel );
		void	CloseChat( SwitchChannel switchchannel );

		void	CallbackAccept( SwitchChannel switchchannel );
		/// <summary>
		/// The two Dial overloads differ only in how the trunk is given, as a TargetDeviceType
		/// value or as a string; numberDial defaults to false, so callers may omit it.
		/// </summary>
		void 	Dial( SwitchUser switchuser, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberDial = false );
		void 	Dial( SwitchUser switchuser, string siptrunk, string extension, string department, string company, bool numberDial = false );
		void	DialCallback( SwitchUser switchuser, SwitchChannel switchchannel, string newextension );
		void	EnqueueAsPublic( SwitchChannel switchchannel, SwitchQueue switchqueue );
		void	End( SwitchUser switchuser );
		void 	Hold( SwitchUser switchuser );
 		void 	Hold( SwitchUser switchuser, bool waitenqueued );
		void	Resume( SwitchUser switchuser );
		void	ResumePark( SwitchUser switchuser, string zytag );
		void	Park( SwitchUser switchuser );
		void	Pick( SwitchUser switchuser );
		void	Pick( SwitchUser switchuser, SwitchChannel switchchannel );
		void	TransferAttended( SwitchUser switchuser );
		/// <summary>
		/// An unattended transfer can start from a user or from a channel; unlike Dial,
		/// numberTransfer has no default and must be passed.
		/// </summary>
		void	TransferUnattended( SwitchUser switchuser, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer );
		void	TransferUnattended( SwitchChannel switchchannel, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer );
		void	TransferPrivateQueue( SwitchChannel switchchannel, SwitchUser newowner );
		void	TransferLyncVoicemail( SwitchChannel switchchannel, string sipuri, bool isLyncVM );
		void	CampOnHold( SwitchUser switchuser, string siptrunk, string extension, string targeturi );
		void	CampRetry( SwitchUser switchuser, string siptrunk, string extension );
		/// <summary>
		/// Redirect takes only a device type and an extension, without the department and company
		/// that Dial and TransferUnattended take.
		/// </summary>
		void	Redirect( SwitchChannel switchchannel, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension );
		void	Reject( SwitchChannel switchchannel );
		/// <summary>
		/// Rejection works per channel or per queue, and RejectAll takes no target.
		/// </summary>
		void	Reject( SwitchQueue switchqueue );
		void	RejectAll();
		void	Toggle( SwitchUser switchuser );
		void	SendDtmf( string digits);
		void	SetNote( SwitchChannel switchchannel, string newnote );
		void	SetCallerNumber( SwitchChannel switchchannel, string newnote );
		void	CallbackListen( SwitchUser switchuser, SwitchChannel switchchannel );
		void	CallbackListenEnd();
		/// <summary>
		/// Each callback outcome carries a SwitchChannelCallbackStatusResult; rescheduling also
		/// takes a TimeSpan nextcallback, and a redirect goes either to a user or to a queue.
		/// </summary>
		void	CallbackRescedule( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback );
		void	CallbackResolved( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result );
		void	CallbackRedirect( SwitchChannel switchchannel, SwitchUser target, SwitchChannelCallbackStatusResult result );
		void	CallbackRedirect( SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult reason );
		void	ResetCallbackOfferTimer( SwitchChannel switchchannel );
		void	ReTransferChannel( SwitchChannel switchchannel );
		void	SetReasonCodes( SwitchChannel switchchannel, List< string > reasons );
		/// <summary>
		/// Mail and social items follow the same pattern as callbacks: a channel, a status result,
		/// and a TimeSpan when rescheduled.
		/// </summary>
		void	MailReschedule( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback );
		void	MailResolved( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason );
		void	MailRemove( SwitchChannel switchchannel );
		void	MailRedirect( SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result );
		void	MailMove( SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult result );
		void	MailMarkAsSpam( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result );
		void	SocialReschedule( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback );
		void	SocialRedirect( SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result );
		void	SocialResolved( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason );
		void	SocialDelete( SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason );
		/// <summary>
		/// Spying is addressed by channel zytag with a Zap.SpyMode, while CanSpy above checks by
		/// user.
		/// </summary>
		void	LinkSpy( string zytag, Zap.SpyMode spymode );
		void	SetSpyMode( string zytag, Zap.SpyMode spymode );
		bool	InSupervisorMode();
		void	SetSupervisorMode( bool active );
		void	CallRecordingStarted();
		void	CallRecordingEnded();

		event ChatEventHandler HasAcceptedChatChanged;
		event MailEventHandler HasAcceptedMailChanged;
		event SocialEventHandler HasAcceptedSocialChanged;

		event CampOnHoldEventHandler BeforeCampOnHold;
		event SwitchUserEventHandler SwitchUserLinkChanged;
		event SwitchUserEventHandler SwitchUserTransfersChanged;
		event SwitchUserEventHandler SwitchUserSpyChanged;

		event SwitchChannelEventHandler IncommingcallNotificationBegin;
		event SwitchChannelEventHandler IncommingcallNotificationEnd;

		event CallInformationEventHandler 	CallInformationRequest;
		event DestinationEventHandler		BeforeDial;
		event DestinationEventHandler		BeforeUnattendedTransfer;
		/// <summary>
		/// BeforeActionPick uses a CancelEventHandler rather than the DestinationEventHandler of
		/// the dial and transfer events.
		/// </summary>
		event CancelEventHandler 			BeforeActionPick;
				
		/// <summary>
		/// These events use plain EventHandler, so subscribers receive no data beyond the sender
		/// and EventArgs.
		/// </summary>
		event EventHandler					BeforeResume;
		event EventHandler					HasAcceptedCallBackChanged;
		event EventHandler					CallReasonsUpdated;
		event EventHandler					WaitingForCallRecording;

		event EventHandler ContinueDialEvent;
	}
}
