/*
 * Defines the call-service request bodies: calling-line-ID blocking and its override, remote
 * office, voicemail message deletion, simultaneous ringing, hoteling guest and host, recording
 * configuration and personal assistant. Each class hands its request type to the ZyBWRequest base
 * and returns a fixed path under /CallServices. Its public properties become the serialized body.
 * Setter requests that carry Active start it at false. The read requests send only a UserID.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallServiceRequests
{


    public class BlockCallingLineIDRequest : ZyBWRequest
    {

        public BlockCallingLineIDRequest() : 
            base(ZyBWRequestType.BlockCallingLineID)
        {
            // A bool cannot be left out of the body, so the body carries Active=false unless the
            // caller sets it.
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallServices/BlockCallingLineID"; }
        }

        public string UserID { get; set; }
        public bool  Active  { get; set; }
    }

    /// <summary>
    /// Read counterpart of BlockCallingLineIDRequest; its body holds only UserID.
    /// </summary>
    public class GetBlockCallingLineIDRequest : ZyBWRequest
    {
        public GetBlockCallingLineIDRequest()
            : base(ZyBWRequestType.GetBlockCallingLineID)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallServices/GetBlockCallingLineID"; }
        }

        public string UserID { get; set; }
    }

    
    public class BlockCallingLineIDOverrideRequest : ZyBWRequest
    {

        public BlockCallingLineIDOverrideRequest() : 
            base(ZyBWRequestType.BlockCallingLineIDOverride)
        {
            // Same default as the plain blocking request: Active is written as false until the
            // caller sets it.
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallServices/BlockCallingLineIDOverride"; }
        }

        public string UserID { get; set; }
        public bool Active { get; set; }
    }


    /// <summary>
    /// Read counterpart of BlockCallingLineIDOverrideRequest; its body holds only UserID.
    /// </summary>
    public class GetBlockCallingLineIDOverrideRequest : ZyBWRequest
    {
        public GetBlockCallingLineIDOverrideRequest()
            : base(ZyBWRequestType.GetBlockCallingLineIDOverride)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallServices/GetBlockCallingLineIDOverride"; }
        }

        public string UserID { get; set; }
    }


    public class RemoteOfficeRequest : ZyBWRequest
    {

        public RemoteOfficeRequest() : 
            base(ZyBWRequestType.RemoteOffice)
        {
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallServices/RemoteOffice"; }
        }


        public string UserID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// A null string is omitted from the body by XmlSerializer, so the number can be left out,
        /// for example when only Active is changed.
        /// </summary>
        public string RemoteOfficeNumber { get; set; }
    }


    public class DeleteVoiceMailMessagesRequest : ZyBWRequest
    {
        public DeleteVoiceMailMessagesRequest() :

            base(ZyBWRequestType.DeleteVoiceMailMessages) { }

        public override string BaseUrl
        {
            get { return "/CallServices/DeleteVoiceMailMessages"; }
        }

        /// <summary>
        /// Only the user is sent; the body names no message, unlike the per-message requests under
        /// /VoiceMail.
        /// </summary>
        public string UserID { get; set; }
    }


    public class SimultaneousRingingRequest : ZyBWRequest
    {

        public SimultaneousRingingRequest() :

            base(ZyBWRequestType.SimultaneousRinging)
        {
            Active = false;
            // Addresses is set to null, so a request whose addresses are never filled in leaves
            // the address list out of the body instead of sending an empty one.
            Addresses = null;
        }

        public override string BaseUrl
        {
            get { return "/CallServices/SimultaneousRinging"; }
        }

        /// <summary>
        /// Uses the presence model's address type directly, so each entry takes that type's XML
        /// shape in the body.
        /// </summary>
        public Presence.BroadWorksPresence.SimultaneousRinging.SimultaneousRingingAddress[] Addresses { get; set; }
        
        public string UserID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Not set in the constructor, so it is sent as false unless the caller sets it.
        /// </summary>
        public bool RingIfBusy { get; set; }
    }


    public class HotelingGuestRequest : ZyBWRequest
    {

        public HotelingGuestRequest()
            : base(ZyBWRequestType.HotelingGuest)
        {
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallServices/HotelingGuest"; }
        }

        /// <summary>
        /// Both limit fields are nullable and stay null unless the caller sets them, unlike Active,
        /// which always has a value in the body.
        /// </summary>
        public bool? AssociationLimitEnabled { get; set; }
        public int? AssociationLimitInHours { get; set; }
        public string UserID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// A null host ID is omitted from the body.
        /// </summary>
        public string HotelingHostUserId { get; set; }
    }


    public class HotelingHostRequest : ZyBWRequest
    {
        public HotelingHostRequest()
            : base(ZyBWRequestType.HotelingHost)
        {
            Active = false;
        }

        public override string BaseUrl
        {
            // The path ends in SetHotelingHost, while the class and its request type are named
            // HotelingHost.
            get { return "/CallServices/SetHotelingHost"; }
        }

        /// <summary>
        /// Same nullable limit pair as HotelingGuestRequest, here applied to the host side.
        /// </summary>
        public bool?      AssociationLimitEnabled   { get; set; }
        public int?       AssociationLimitInHours   { get; set; }
        public string     UserID                    { get; set; }
        public bool       Active                    { get; set; }
    }


    public class GetHotelingHostRequest : ZyBWRequest
    {

        public GetHotelingHostRequest() : 
            base(ZyBWRequestType.GetHotelingHost)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallServices/GetHotelingHost"; }
        }

        /// <summary>
        /// The body holds only the user; the host's details come back in the reply.
        /// </summary>
        public string UserID { get; set; }
    }

    public class RemoveAssociationFromHotelingHostRequest : ZyBWRequest
    {

        public RemoveAssociationFromHotelingHostRequest() : base(ZyBWRequestType.HotelingHostRemoveAssociation)
		{
        }

        public override string BaseUrl
        {
			get { return "/CallServices/HotelingHostRemoveAssociation"; }
        }

	    /// <summary>
	    /// The only field sent; the association to remove is found through this user.
	    /// </summary>
	    public string UserID { get; set; }
    }

    public class GetRecordingConfigRequest : ZyBWRequest
    {
        public GetRecordingConfigRequest()
            : base(ZyBWRequestType.GetRecordingConfig)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallServices/GetRecordingConfig"; }
        }

        /// <summary>
        /// Only the user is sent; the configuration comes back in the reply.
        /// </summary>
        public string UserID { get; set; }
    }

    public class SetRecordingConfigRequest : ZyBWRequest
    {
        public SetRecordingConfigRequest()
            : base(ZyBWRequestType.SetRecordingConfig)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallServices/SetRecordingConfig"; }
        }

        public string UserID { get; set; }
        /// <summary>
        /// A null configuration is left out of the body, leaving only UserID.
        /// </summary>
        public Presence.BroadWorksPresence.RecordingConfig RecordingConfig { get; set; }
    }

    public class SetPersonalAssistantRequest : ZyBWRequest
    {
        public SetPersonalAssistantRequest() :
            base(ZyBWRequestType.SetPersonalAssistant)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallServices/SetPersonalAssistant"; }
        }

        public string UserID { get; set; }
        /// <summary>
        /// The whole personal-assistant object is serialized as one element alongside UserID.
        /// </summary>
        public Presence.BroadWorksPresence.PersonalAssistant PersonalAssistant { get; set; }
    }
}
