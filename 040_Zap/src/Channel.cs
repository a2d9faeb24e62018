using System;

namespace Zap
{
	/// <summary>
	/// Channel information
	/// </summary>
	public class Channel
	{
		// Member variables
		private string mStrZyTag;
		private string mStrChannelID;
		private string mStrSipTrunk;
		private string mStrCalltime;
		private DateTime mDateCalltime;
		private string mStrCallerNum;
		private string mStrDisplayname;
		private string mStrToNumber;
		private Destination mObjReceiver;
		private int mIntZapUserID;
		private string mStrZapUsername;
		private string mStrQueuename;
		private string mStrForwardedBy;
		private bool mBolIsOutgoing;
		private string mStrCallbackNumber;
		private int mIntCallbackMsgSecs;
		private string mStrCallbackZyTag;
		private int mIntSizeOfNote;
		private int mIntNumOfEvents;
		private string mStrFirstCustomQueue;
		private string mStrLastCustomQueue;
		private string mStrLastCustomQueuedTime;
		private DateTime mDateLastCustomQueuedTime;
		private int mIntZyPos;
		private string mStrLanguage;
		private string mStrMusic;
		private string mStrCallerNumOrig;
		private string mStrDisplaynameOrig;
		private bool mBolIsOffering;
		private bool mBolIsProcessing;
		private string mStrQueueDigits;
		private QueueType mEnumQueueType;
		private ChannelType mEnumChannelType;
		private string mStrMailTo;
		private string mStrMailCc;
		private string mStrMailSubject;
		private SocialType mEnumSocialType;
		private string mStrSocialText;
		private string mStrToDisplay;
		private QueueHandler mEnumQueueHandler;
		private string mStrSpyTag;
		private int mIntSpyClientID;
		private string mStrPreviousUser;
		private string mStrComment;
		
		internal Channel(string zyTag,
			string channelID, string sipTrunk, string calltime, string callerNum, string displayname, string toNumber,
			string destSiptrunk, string destExtension, int zapid, string zapUsername, string queuename, string forwardedBy,
			bool isOutgoing, string callbackNumber, int callbackMsgSecs, string callbackZyTag,
			int sizeOfNote, int numOfEvents, string firstCustomQueue, string lastCustomQueue,
			string lastCustomQueuedTime, int zypos, string language, string music, string callerNumOrig,
			string displaynameOrig, bool isOffering, bool isProcessing, string queueDigits,
			QueueType queueType, ChannelType channelType, string mailTo, string mailCc, string mailSubject,
			SocialType socialType, string socialText, string toDisplay, QueueHandler queuehandler,
			string spyTag, int spyClientID, string previousUser, string comment)
		{
			// Both constructors funnel through one private initializer so that field assignment
			// and parsing happen in a single place.
			Constructor(zyTag, channelID, sipTrunk, calltime, callerNum, displayname, toNumber,
				destSiptrunk, destExtension, zapid, zapUsername, queuename, forwardedBy,
				isOutgoing, callbackNumber, callbackMsgSecs, callbackZyTag,
				sizeOfNote, numOfEvents, firstCustomQueue, lastCustomQueue, lastCustomQueuedTime, zypos,
				language, music, callerNumOrig, displaynameOrig, isOffering, isProcessing, queueDigits,
				queueType, channelType, mailTo, mailCc, mailSubject, socialType, socialText, toDisplay, queuehandler,
				spyTag, spyClientID, previousUser, comment);
		}
		
		/// <summary>
		/// Counters are settable from inside the assembly so ChannelDetail can keep them in step
		/// with its history and note.
		/// </summary>
		internal void SetSizeOfNote(int size)
		{
			mIntSizeOfNote = size;
		}
		
		internal void SetNumOfEvents(int num)
		{
			mIntNumOfEvents = num;
		}
		
		public Channel()
		{
			// Defaults for an empty channel: IDs and positions are -1, counters are 0, flags are
			// false, enums are Unknown and all strings are empty, so no getter returns null.
			Constructor(
				"", "", "", "", "", "", "", "", "", -1, "", "", "", false, "", 0, "",
				0, 0, "", "", "", -1, "", "", "", "", false, false, "",
				QueueType.Unknown, ChannelType.Unknown, "", "", "",
				SocialType.Unknown, "", "", QueueHandler.Unknown, "", -1, "", "");
		}
			
		/// <summary>
		/// This is a one-line summary for logging, for example "ZyTag: a1, From:100(Bob), To:200,
		/// Queuesupport"; there is no separator after the word Queue.
		/// </summary>
		public string Parms
		{
			get
			{
				return string.Format("ZyTag: {0}, From:{1}({2}), To:{3}, Queue{4}",
					this.ZyTag, this.CallerNumber, this.Displayname, this.ToNumber, this.Queuename);
			}
		}
		
		private void Constructor(string zyTag,
			string channelID, string sipTrunk, string calltime, string callerNum, string displayname, string toNumber,
			string destSiptrunk, string destExtension, int zapid, string username, string queuename, string forwardedBy,
			bool isOutgoing, string callbackNumber, int callbackMsgSecs, string callbackZyTag,
			int sizeOfNote, int numOfEvents, string firstCustomQueue, string lastCustomQueue,
			string lastCustomQueuedTime, int zypos, string language, string music, string callerNumOrig,
			string displaynameOrig, bool isOffering, bool isProcessing, string queueDigits,
			QueueType queueType, ChannelType channelType, string mailTo, string mailCc, string mailSubject,
			SocialType socialType, string socialText, string toDisplay, QueueHandler queuehandler,
			string spyTag, int spyClientID, string previousUser, string comment)
		{
			mStrZyTag = zyTag;
			mStrChannelID = channelID;
			mStrSipTrunk = sipTrunk;
			mStrCalltime = calltime;
			// Both the raw string and the parsed value are kept, so CalltimeString shows exactly
			// what was received even when parsing yields a fallback value.
			mDateCalltime = Parser.ParseDateTime(mStrCalltime);
			mStrCallerNum = callerNum;
			mStrDisplayname = displayname;
			mStrToNumber = toNumber;
			// The receiver is built from the destination trunk and extension, which are kept only
			// inside this Destination and not as separate fields.
			mObjReceiver = new Destination(destSiptrunk, destExtension);
			mIntZapUserID = zapid;
			mStrZapUsername = username;
			mStrQueuename = queuename;
			mStrForwardedBy = forwardedBy;
			mBolIsOutgoing = isOutgoing;
			mStrCallbackNumber = callbackNumber;
			mIntCallbackMsgSecs = callbackMsgSecs;
			mStrCallbackZyTag = callbackZyTag;
			mIntSizeOfNote = sizeOfNote;
			mIntNumOfEvents = numOfEvents;
			mStrFirstCustomQueue = firstCustomQueue;
			mStrLastCustomQueue = lastCustomQueue;
			mStrLastCustomQueuedTime = lastCustomQueuedTime;
			// The same pairing is used here: the parsed time and its source string are both
			// exposed.
			mDateLastCustomQueuedTime = Parser.ParseDateTime(mStrLastCustomQueuedTime);
			mIntZyPos = zypos;
			mStrLanguage = language;
			mStrMusic = music;
			mStrCallerNumOrig = callerNumOrig;
			mStrDisplaynameOrig = displaynameOrig;
			mBolIsOffering = isOffering;
			mBolIsProcessing = isProcessing;
			mStrQueueDigits = queueDigits;
			mEnumQueueType = queueType;
			mEnumChannelType = channelType;
			mStrMailTo = mailTo;
			mStrMailCc = mailCc;
			mStrMailSubject = mailSubject;
			mEnumSocialType = socialType;
			mStrSocialText = socialText;
			mStrToDisplay = toDisplay;
			mEnumQueueHandler = queuehandler;
			mStrSpyTag = spyTag;
			mIntSpyClientID = spyClientID;
			mStrPreviousUser = previousUser;
			mStrComment = comment;
		}
		
		public string ZyTag { get { return mStrZyTag; } }
		
		public string ChannelID { get { return mStrChannelID; } }
		
		public string SipTrunk { get { return mStrSipTrunk; } }
		
		public DateTime Calltime { get { return mDateCalltime; } }
		
		public string CalltimeString { get { return mStrCalltime; } }
		
		public string CallerNumber { get { return mStrCallerNum; } }
		
		public string Displayname { get { return mStrDisplayname; } }
			
		public string ToNumber { get { return mStrToNumber; } }
		
		public Destination Receiver { get { return mObjReceiver; } }
		
		public int ZapUserID { get { return mIntZapUserID; } }
		
		public string ZapUsername { get { return mStrZapUsername; } }
		
		public string Queuename { get { return mStrQueuename; } }
		
		public string ForwardedBy { get { return mStrForwardedBy; } }
		
		public bool IsOutgoing { get { return mBolIsOutgoing; } }
		
		public string CallbackNumber { get { return mStrCallbackNumber; } }
		
		public int CallbackMsgSecs { get { return mIntCallbackMsgSecs; } }
		
		public string CallbackZyTag { get { return mStrCallbackZyTag; } }
		
		public int SizeOfNote { get { return mIntSizeOfNote; } }
		
		/// <summary>
		/// Counter for number of events in the evenlog for this channel
		/// </summary>
		public int NumOfEvents { get { return mIntNumOfEvents; } }
		
		public string FirstCustomQueue { get { return mStrFirstCustomQueue; } }
		
		public string LastCustomQueue { get { return mStrLastCustomQueue; } }
		
		public string LastCustomQueuedTimeString { get { return mStrLastCustomQueuedTime; } }
		
		public DateTime LastCustomQueuedTime { get { return mDateLastCustomQueuedTime; } }
		
		public int ZyPos { get { return mIntZyPos; } }
		
		/// <summary>
		/// A channel counts as owned only when both the user ID is positive and the username is
		/// non-empty; the parameterless constructor sets the ID to -1 and the name to empty, so an
		/// empty channel is never owned.
		/// </summary>
		public bool IsOwned { get { return mIntZapUserID > 0 && mStrZapUsername != ""; } }
		
		public string Language { get { return mStrLanguage; } }
		
		public string Music { get { return mStrMusic; } }
		
		public string CallerNumberOrig { get { return mStrCallerNumOrig; } }
		
		public string DisplaynameOrig { get { return mStrDisplaynameOrig; } }
		
		public bool IsOffering { get { return mBolIsOffering; } }
		
		public bool IsProcessing { get { return mBolIsProcessing; } }
		
		public string QueueDigits { get { return mStrQueueDigits; } }
		
		public QueueType QueueType { get { return mEnumQueueType; } }
		
		public ChannelType ChannelType { get { return mEnumChannelType; } }
		
		public string MailTo { get { return mStrMailTo; } }
		
		public string MailCc { get { return mStrMailCc; } }
		
		public string MailSubject { get { return mStrMailSubject; } }
		
		public SocialType SocialType { get { return mEnumSocialType; } }
		
		public string SocialText { get { return mStrSocialText; } }
		
		public string Todisplay { get { return mStrToDisplay; } }
		
		public QueueHandler QueueHandler { get { return mEnumQueueHandler; } }

		/// <summary>
		/// The assigned visibility-client-ID
		/// </summary>
		public int SpyClientID { get { return mIntSpyClientID; } }
		
		/// <summary>
		/// The unique visivility tag
		/// </summary>
		public string SpyTag { get { return mStrSpyTag; } }
		
		/// <summary>
		/// Username before the channel was overtaken, if any
		/// </summary>
		public string PreviousUser { get { return mStrPreviousUser; } }
		
		/// <summary>
		/// Comment to the call, if any
		/// </summary>
		public string Comment { get { return mStrComment; } }

		/// <summary>
		/// Check whether the objects share the same ZyTag
		/// </summary>
		public override bool Equals(object obj)
		{
			// Exact type comparison keeps derived classes from ever comparing equal to a base
			// instance.
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			Channel op = (Channel)obj;
			// Identity rests only on ZyTag, so two snapshots of the same call with different state
			// compare equal and hash alike.
			return this.mStrZyTag.Equals(op.mStrZyTag);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the ZyTag</returns>
		public override int GetHashCode()
		{
			return this.mStrZyTag.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object by listing its ZyTag
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			return this.mStrZyTag;
		}
	}
	
	/// <summary>
	/// The detailed information of a channel, giving access to things like history and transfer links
	/// </summary>
	public class ChannelDetail
	{
		private Channel mObjChannel;
		private System.Collections.Generic.List<ChannelEvent> mLstHistory;
		private System.Collections.Generic.List<LastLink> mLstLastLinks;
		private System.Collections.Generic.List<MailRef> mLstMailRefs;
		private System.Collections.Generic.List<Spy> mLstSpies;
		private NumberInfo mObjNumberInfo;
		private string mStrNote;
		
		public ChannelDetail(Channel channel)
		{
			// A null channel is replaced by an empty Channel, so Equals, GetHashCode and ToString
			// can dereference the inner channel without a null check.
			mObjChannel = channel != null ? channel : new Channel();
			mLstHistory = new System.Collections.Generic.List<ChannelEvent>();
			mLstLastLinks = new System.Collections.Generic.List<LastLink>();
			mLstMailRefs = new System.Collections.Generic.List<MailRef>();
			mLstSpies = new System.Collections.Generic.List<Spy>();
			mObjNumberInfo = new NumberInfo();
			mStrNote = "";
		}
		
		public ChannelDetail(
			Channel channel,
			System.Collections.Generic.List<ChannelEvent> lstHistory,
			System.Collections.Generic.List<LastLink> lstLastLinks,
			System.Collections.Generic.List<MailRef> lstMailRefs,
			System.Collections.Generic.List<Spy> lstSpies,
			NumberInfo numberInfo,
			string note)
		{
			// Each null argument falls back to an empty object, so the list and number-info
			// getters never return null; the note is the only field that can still be null.
			mObjChannel = channel != null ? channel : new Channel();
			mLstHistory = lstHistory != null ? lstHistory : new System.Collections.Generic.List<ChannelEvent>();
			mLstLastLinks = lstLastLinks != null ? lstLastLinks : new System.Collections.Generic.List<LastLink>();
			mLstMailRefs = lstMailRefs != null ? lstMailRefs : new System.Collections.Generic.List<MailRef>();
			mLstSpies = lstSpies != null ? lstSpies : new System.Collections.Generic.List<Spy>();
			mObjNumberInfo = numberInfo != null ? numberInfo : new NumberInfo();
			// The note is stored as given, so it may be null here, while the single-channel
			// constructor always starts with an empty note.
			mStrNote = note;
			
			// Update counters
			mObjChannel.SetNumOfEvents(mLstHistory.Count);
			// The note size counter is kept in bytes as counted by Parser.getByteCount, not in
			// characters, so it can differ from Note.Length for text outside single-byte ranges.
			mObjChannel.SetSizeOfNote(Parser.getByteCount(mStrNote));
		}
		
		// Add additional event, "internal" to zap.cs object
		internal void AddHistory(ChannelEvent newEvent)
		{
			mLstHistory.Add(newEvent);
			
			// Update counters
			mObjChannel.SetNumOfEvents(mLstHistory.Count);
		}
		
		// Add additional link, "internal" to zap.cs object
		internal void AddLastLink(LastLink newLink)
		{
			mLstLastLinks.Add(newLink);
		}
		
		// Add additional mailReference, "internal" to zap.cs object
		internal void AddMailRef(MailRef newRef)
		{
			mLstMailRefs.Add(newRef);
		}

		// Add additional spy, "internal" to zap.cs object
		internal void AddSpy(Spy newSpy)
		{
			mLstSpies.Add(newSpy);
		}
		
		// Set the number information, "internal" to zap.cs object
		internal void SetNumberInfo(NumberInfo numberInfo)
		{
			// Passing null resets the number information to an empty NumberInfo instead of storing
			// null.
			mObjNumberInfo = numberInfo != null ? numberInfo : new NumberInfo();
		}
		
		// Set the note, "internal" to zap.cs object
		internal void SetNote(string note)
		{
			mStrNote = note;
			
			// Update the note size-counter
			mObjChannel.SetSizeOfNote(Parser.getByteCount(mStrNote));
		}

		public Channel Channel { get { return mObjChannel; } }

		public System.Collections.Generic.List<ChannelEvent> History { get { return mLstHistory; } }

		public System.Collections.Generic.List<LastLink> LastLinks { get { return mLstLastLinks; } }

		public System.Collections.Generic.List<MailRef> MailRefs { get { return mLstMailRefs; } }

		public System.Collections.Generic.List<Spy> Spies { get { return mLstSpies; } }

		public NumberInfo NumberInfo { get { return mObjNumberInfo; } }

		public string Note { get { return mStrNote; } }
		
		/// <summary>
		/// Check whether the inner channel-objects share the same ZyTag
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			ChannelDetail op = (ChannelDetail)obj;
			// A detail is equal to another when the wrapped channels share a ZyTag, regardless of
			// history, links or note.
			return this.mObjChannel.Equals(op.mObjChannel);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the inner channel-object ZyTag</returns>
		public override int GetHashCode()
		{
			return this.mObjChannel.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object by listing its inner channel-objects content
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			return this.mObjChannel.ToString();
		}
	}
	
	/// <summary>
	/// Same as a channel in the context of a queue
	/// </summary>
	public class QueueChannel
	{
		private Channel mObjChannel;
		private int mIntPosition;
		
		/// <summary>
		/// Initializes a new instance of the QueueChannel class
		/// </summary>
		/// <param name="objChannel">The basic channel object</param>
		/// <param name="position">The queue position starting from 1</param>
		public QueueChannel(Channel objChannel, int position)
		{
			mObjChannel = objChannel;
			mIntPosition = position;
		}
		
		/// <summary>
		/// Position is counted from 1 within the queue and is separate from the channel's own
		/// ZyPos.
		/// </summary>
		public int Position { get { return mIntPosition; } }
		
		/// <summary>
		/// When no channel is wrapped the position reads -1, matching the empty-channel default.
		/// </summary>
		public int ZyPos { get { return mObjChannel != null ? mObjChannel.ZyPos : -1; } }

		public Channel Channel { get { return mObjChannel; } }
		
		/// <summary>
		/// Check whether the inner channel-objects share the same ZyTag
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			QueueChannel op = (QueueChannel)obj;
			// Equality and hashing dereference the inner channel, so a QueueChannel built with a
			// null channel throws here although ZyPos handles null.
			return this.mObjChannel.Equals(op.mObjChannel);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the inner channel-object ZyTag</returns>
		public override int GetHashCode()
		{
			return this.mObjChannel.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object by listing its inner channel-objects content
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			return this.mObjChannel.ToString();
		}
	}
	
	/// <summary>
	/// Queue information
	/// </summary>
	public class Queue
	{
		private string mStrQueuename;
		private int mIntChannelCount;
		private int mIntObserverCount;
		private int mIntStandbyObserverCount;
		private DistributionType mEnumDistribution;
		private int mIntWeight;
		private int mIntMaxCalls;
		private int mIntCallbackCallsLimit;
		private int mIntCallbackSecsLimit;
		private bool mBolCallbackRecord;
		private UnmonitoredAction mEnumUnmonitoredAction;
		private bool mBolTreatFollowMeAsAutomatic;
		private bool mBolUpdateConnectedLine;
		private string mStrCallbackQueue;
		private QueueType mEnumQueueType;
		private bool mBolIsOpen;
		private bool mBolStandbyActive;
		private QueueHandler mEnumQueueHandler;
		
		public Queue(
			string name,
			int channelcount,
			int observercount,
			int standbyObservercount,
			DistributionType distribution,
			int weight,
			int maxCalls,
			int callbackCallsLimit,
			int callbackSecsLimit,
			bool callbackRecord,
			UnmonitoredAction unmonitoredAction,
			bool treatFollowMeAsAutomatic,
			bool updateConnectedLine,
			string callbackQueue,
			QueueType queueType,
			bool isOpen,
			bool standbyActive,
			QueueHandler queuehandler)
		{
			mStrQueuename = name;
			mIntChannelCount = channelcount;
			mIntObserverCount = observercount;
			mIntStandbyObserverCount = standbyObservercount;
			mEnumDistribution = distribution;
			mIntWeight = weight;
			mIntMaxCalls = maxCalls;
			mIntCallbackCallsLimit = callbackCallsLimit;
			mIntCallbackSecsLimit = callbackSecsLimit;
			mBolCallbackRecord = callbackRecord;
			mEnumUnmonitoredAction = unmonitoredAction;
			mBolTreatFollowMeAsAutomatic = treatFollowMeAsAutomatic;
			mBolUpdateConnectedLine = updateConnectedLine;
			mStrCallbackQueue = callbackQueue;
			mEnumQueueType = queueType;
			mBolIsOpen = isOpen;
			mBolStandbyActive = standbyActive;
			mEnumQueueHandler = queuehandler;
		}
		
		public string Queuename { get { return mStrQueuename; } }
		
		public int ChannelCount { get { return mIntChannelCount; } }
		
		public int ObserverCount { get { return mIntObserverCount; } }
		
		public int StandbyObserverCount { get { return mIntStandbyObserverCount; } }
		
		public DistributionType Distribution { get { return mEnumDistribution; } }
		
		public int Weight { get { return mIntWeight; } }
		
		public int MaxCalls { get { return mIntMaxCalls; } }
		
		public int CallbackCallsLimit { get { return mIntCallbackCallsLimit; } }
		
		public int CallbackSecsLimit { get { return mIntCallbackSecsLimit; } }
		
		public bool CallbackRecord { get { return mBolCallbackRecord; } }
		
		public UnmonitoredAction UnmonitoredAction { get { return mEnumUnmonitoredAction; } }

		public bool TreatFollowMeAsAutomatic { get { return mBolTreatFollowMeAsAutomatic; } }
		
		public bool UpdateConnectedLine { get { return mBolUpdateConnectedLine; } }
		
		public string CallbackQueue { get { return mStrCallbackQueue; } }
		
		public QueueType QueueType { get { return mEnumQueueType; } }
		
		public bool IsOpen { get { return mBolIsOpen; } }
		
		/// <summary>
		/// This is the only setting that can change after construction; every other queue value is
		/// fixed.
		/// </summary>
		public bool StandbyActive
		{
			get
			{
				return mBolStandbyActive;
			}
			set
			{
				mBolStandbyActive = value;
			}
		}
		
		public QueueHandler QueueHandler { get { return mEnumQueueHandler; } }
		
		/// <summary>
		/// Check whether the objects share the same queuename
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			Queue op = (Queue)obj;
			// Queues are identified by name alone; counts and settings do not affect equality.
			return this.mStrQueuename.Equals(op.mStrQueuename);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the queuename</returns>
		public override int GetHashCode()
		{
			return this.mStrQueuename.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object by listing its queuename
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			return this.mStrQueuename;
		}
	}
	
	/// <summary>
	/// Link information
	/// </summary>
	public class Link
	{
		private Channel mObjChannel;
		private string mStrFromSipTrunk;
		private string mStrFromExtension;
		private string mStrToSipTrunk;
		private string mStrToExtension;
		private string mStrRemoteChannelID;
		private bool mBolIsReceptLink;
		
		// Create actual data item
		public Link (Channel channel,
			Destination transferredFrom, Destination transferredTo, string remoteChannelID, bool isReceptLink)
		{
			mObjChannel = channel;
			// The destinations are read immediately, so neither Destination may be null; only
			// their trunk and extension strings are kept.
			mStrToSipTrunk = transferredTo.SipTrunk;
			mStrToExtension = transferredTo.Extension;
			mStrFromSipTrunk = transferredFrom.SipTrunk;
			mStrFromExtension = transferredFrom.Extension;
			mStrRemoteChannelID = remoteChannelID;
			mBolIsReceptLink = isReceptLink;
		}
		
		// Create empty data-item
		public Link()
		{
			mObjChannel = new Channel();
			mStrFromSipTrunk = "";
			mStrFromExtension = "";
			mStrToSipTrunk = "";
			mStrToExtension = "";
			mStrRemoteChannelID = "";
			mBolIsReceptLink = false;
		}
		
		// Create actual data item, "internal" to zap.cs object
		internal Link(Channel objChannel,
			string fromSiptrunk, string fromExtension, string toSiptrunk, string toExtension, string remChannelID,
			bool isReceptLink)
		{
			mObjChannel = objChannel;
			mStrFromSipTrunk = fromSiptrunk;
			mStrFromExtension = fromExtension;
			mStrToSipTrunk = toSiptrunk;
			mStrToExtension = toExtension;
			mStrRemoteChannelID = remChannelID;
			mBolIsReceptLink = isReceptLink;
		}
		
		public Channel Channel { get { return mObjChannel; } }
		
		/// <summary>
		/// A new Destination is built on every read, so changing the returned object cannot alter
		/// the link.
		/// </summary>
		public Destination From { get { return new Destination(mStrFromSipTrunk, mStrFromExtension); } }
		
		public Destination To { get { return new Destination(mStrToSipTrunk, mStrToExtension); } }
		
		public string RemoteChannelID { get { return mStrRemoteChannelID; } }
		
		public bool IsReceptLink { get { return mBolIsReceptLink; } }
		
		/// <summary>
		/// Check whether the inner channel-objects and remote channel id share the same data
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			Link op = (Link)obj;
			// Two links are equal only when they share both the channel ZyTag and the remote
			// channel ID.
			return this.mObjChannel.Equals(op.mObjChannel)
				&& this.mStrRemoteChannelID.Equals(op.mStrRemoteChannelID);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the inner channel-object ZyTag</returns>
		public override int GetHashCode()
		{
			// Hashing uses the channel alone, which stays consistent with Equals because equal
			// links always share a channel.
			return this.mObjChannel.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object from party and to party as well as the ZyTag of the underlying channel
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			// For example "Link: trunk1/100 <-> trunk2/200 (a1)".
			return string.Format("Link: {0}/{1} <-> {2}/{3} ({4})",
				this.mStrFromSipTrunk, this.mStrFromExtension, this.mStrToSipTrunk, this.mStrToExtension, this.mObjChannel.ZyTag);
		}
	}
	
	/// <summary>
	/// Transfer information
	/// </summary>
	public class Transfer
	{
		private Channel mObjChannel;
		private string mStrSipTrunk;
		private string mStrExtension;
		private TransferType mEnumTransfertype;
		
		// Create actual data item
		public Transfer(Channel channel, Destination transferringTo, TransferType transfertype)
		{
			mObjChannel = channel;
			// The transfer target is copied into strings at once, so transferringTo must not be
			// null.
			mStrSipTrunk = transferringTo.SipTrunk;
			mStrExtension = transferringTo.Extension;
			mEnumTransfertype = transfertype;
		}
		
		// Create actual data item, "internal" to zap.cs object
		internal Transfer(Channel objChannel, string siptrunk, string extension, TransferType transfertype)
		{
			mObjChannel = objChannel;
			mStrSipTrunk = siptrunk;
			mStrExtension = extension;
			mEnumTransfertype = transfertype;
		}
		
		public Channel Channel { get { return mObjChannel; } }
		
		public Destination Destination { get { return new Destination(this.SipTrunk, Extension); } }
		
		public string SipTrunk { get { return mStrSipTrunk; } }
		
		public string Extension { get { return mStrExtension; } }
		
		public TransferType TransferType { get { return mEnumTransfertype; } }
		
		/// <summary>
		/// Check whether the inner channel-objects and transfertype share the same data
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			Transfer op = (Transfer)obj;
			// Transfers are equal when they concern the same channel and have the same transfer
			// type; the target is not compared.
			return this.mObjChannel.Equals(op.mObjChannel)
				&& this.mEnumTransfertype.Equals(op.mEnumTransfertype);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the inner channel-object ZyTag</returns>
		public override int GetHashCode()
		{
			return this.mObjChannel.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object from the inner channel-objects content
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			return "Transfer: " + this.mObjChannel.ToString();
		}
	}
        
	/// <summary>
	/// Destination information
	/// </summary>
	public class Destination
	{
		private string mStrSipTrunk;
		private string mStrExtension;
		
		public Destination(string siptrunk, string extension)
		{
			mStrSipTrunk = siptrunk;
			mStrExtension = extension;
		}
		
		public Destination()
		{
			mStrSipTrunk = "";
			mStrExtension = "";
		}
		
		public string SipTrunk { get { return mStrSipTrunk; } }
		
		public string Extension { get { return mStrExtension; } }
		
		/// <summary>
		/// Check whether the objects share the same destination
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			Destination op = (Destination)obj;
			// Equality compares the extension only.
			return this.mStrExtension.Equals(op.mStrExtension);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the extension</returns>
		public override int GetHashCode()
		{
			return this.mStrExtension.GetHashCode();
		}
		
		/// <summary>
		/// Describes the object
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			// Without a trunk only the extension is shown, for example "200"; with one the result
			// is "trunk1/200".
			return string.IsNullOrEmpty(this.mStrSipTrunk)
				? this.mStrExtension : this.mStrSipTrunk + "/" + this.mStrExtension;
		}
	}
	
	public class DestinationList
	{
		private System.Collections.Generic.List<Destination> mLstDestinations;
		private string mStrName;
		private bool mBolParallel;
		
		public DestinationList()
		{
			mStrName = "empty";
			// An empty list defaults to parallel hunting.
			mBolParallel = true;
			mLstDestinations = new System.Collections.Generic.List<Destination>();
		}
		
		public DestinationList(string name, HuntType huntType)
		{
			// An empty or null name becomes "custom"; the parameterless constructor uses "empty"
			// instead.
			mStrName = string.IsNullOrEmpty(name) ? "custom" : name;
			// Any hunt type other than Parallel is stored as serial, so HuntType reads back as
			// either Parallel or Serial only.
			mBolParallel = huntType == HuntType.Parallel;
			mLstDestinations = new System.Collections.Generic.List<Destination>();
		}
		
		public DestinationList(string name, HuntType huntType, System.Collections.Generic.List<Destination> destinations)
		{
			mStrName = string.IsNullOrEmpty(name) ? "custom" : name;
			mBolParallel = huntType == HuntType.Parallel;
			// A supplied list is kept by reference, so later changes by the caller show up here.
			mLstDestinations = destinations == null ? new System.Collections.Generic.List<Destination>() : destinations;
		}

		public void AddDestination(Destination destination)
		{
			mLstDestinations.Add(destination);
		}
		
		public string Name { get { return mStrName; } }
		
		public bool Parallel { get { return mBolParallel; } }
		
		public HuntType HuntType
		{
			get
			{
				return this.mBolParallel ? HuntType.Parallel : HuntType.Serial;
			}
		}
		
		public System.Collections.Generic.List<Destination> Destinations { get { return mLstDestinations; } }
		
		/// <summary>
		/// Check whether the objects share same settings and number of destinations
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			DestinationList op = (DestinationList)obj;
			
			// Equality checks name, hunt mode and number of entries, not the destinations
			// themselves.
			return this.mStrName.Equals(op.mStrName)
				&& this.mBolParallel.Equals(op.mBolParallel)
				&& this.mLstDestinations.Count.Equals(op.mLstDestinations.Count);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the object string</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}
		
		/// <summary>
		/// Describes the object
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			// For example a list named "sales" is shown as "Group/sales".
			return "Group/" + this.mStrName;
		}
	}
	
	/// <summary>
	/// State of a user
	/// </summary>
	public class WorkState
	{
		private UserWorkState mEnumState;
		private string mStrReason;
		
		// Create actual data item
		public WorkState(UserWorkState state, string reason)
		{
			mEnumState = state;
			mStrReason = reason;
		}
		
		// Create empty data-item
		public WorkState()
		{
			mEnumState = UserWorkState.Unknown;
			mStrReason = "";
		}
		
		public UserWorkState State { get { return mEnumState; } }
		
		public string Reason { get { return mStrReason; } }
		
		/// <summary>
		/// Check whether the objects share the same data
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
				return false;
			
			WorkState op = (WorkState)obj;
			// Both state and reason must match; the reason must not be null when Equals is called.
			return this.mEnumState.Equals(op.mEnumState)
				&& this.mStrReason.Equals(op.mStrReason);
		}
		
		/// <summary>
		/// Returns a unique hash code for the object
		/// </summary>
		/// <returns>The hash code of the object string</returns>
		public override int GetHashCode()
		{
			// The hash comes from the display text, so two equal states always produce the same
			// hash.
			return this.ToString().GetHashCode();
		}
		
		/// <summary>
		/// Describes the object
		/// </summary>
		/// <returns>Simple string description</returns>
		public override string ToString()
		{
			// The reason is appended in brackets only when it is non-empty, for example
			// "Pause(Lunch)"; otherwise only the state text appears.
			return !string.IsNullOrEmpty(this.mStrReason)
				? Dictionaries.UserWorkStateToString(mEnumState) + "(" + mStrReason + ")"
				: Dictionaries.UserWorkStateToString(mEnumState);
		}
	}
}
