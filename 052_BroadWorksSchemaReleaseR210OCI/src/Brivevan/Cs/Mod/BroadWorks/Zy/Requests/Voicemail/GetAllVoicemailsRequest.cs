/*
 * Defines the voicemail request bodies, each with a fixed path under /VoiceMail. The user property
 * is spelled UserId, not the UserID used by the other request groups, so its element name in the
 * body differs too. Requests that act on one message add MessageId, the mark-all requests carry
 * only the user, and the settings requests send or fetch a VoicemailSettings.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.Voicemail
{
    public class GetAllVoicemailsRequest : ZyBWRequest {
        public GetAllVoicemailsRequest()
            : base(ZyBWRequestType.GetAllVoicemails) {

        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/GetAllVoicemails"; }
        }

        public string UserId { get; set; }
    }

    public class GetVoicemailRequest : ZyBWRequest {
        public GetVoicemailRequest()
            : base(ZyBWRequestType.GetVoicemail) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/GetVoicemail"; }
        }

        public string UserId { get; set; }
        /// <summary>
        /// Picks the single message to fetch; a null MessageId is omitted from the body.
        /// </summary>
        public string MessageId { get; set; }
    }

    public class DeleteVoicemailRequest : ZyBWRequest {
        public DeleteVoicemailRequest()
            : base(ZyBWRequestType.DeleteVoicemail) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/DeleteVoicemail"; }
        }

        public string UserId { get; set; }
        /// <summary>
        /// Same shape as GetVoicemailRequest; only the path and request type differ.
        /// </summary>
        public string MessageId { get; set; }
    }

    /// <summary>
    /// Unlike the other classes here, the name has no Request suffix, but it is still a ZyBWRequest
    /// posted to its own path.
    /// </summary>
    public class MarkAllVoicemailsAsUnread : ZyBWRequest {
        public MarkAllVoicemailsAsUnread()
            : base(ZyBWRequestType.MarkAllVoicemailsAsUnread) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/MarkAllVoicemailsAsUnread"; }
        }

        public string UserId { get; set; }
    }

    public class MarkAllVoicemailsAsRead : ZyBWRequest {
        public MarkAllVoicemailsAsRead()
            : base(ZyBWRequestType.MarkAllVoicemailsAsRead) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/MarkAllVoicemailsAsRead"; }
        }

        public string UserId { get; set; }
    }

    public class MarkVoicemailAsUnread : ZyBWRequest {
        public MarkVoicemailAsUnread()
            : base(ZyBWRequestType.MarkVoicemailAsUnread) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/MarkVoicemailAsUnread"; }
        }

        public string UserId { get; set; }
        /// <summary>
        /// Picks the one message whose state changes; the mark-all requests have no such field.
        /// </summary>
        public string MessageId { get; set; }
    }

    public class MarkVoicemailAsRead : ZyBWRequest {
        public MarkVoicemailAsRead()
            : base(ZyBWRequestType.MarkVoicemailAsRead) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/MarkVoicemailAsRead"; }
        }

        public string UserId { get; set; }
        /// <summary>
        /// Same body as MarkVoicemailAsUnread; the path alone selects read or unread.
        /// </summary>
        public string MessageId { get; set; }
    }
    
    public class SetVoicemailSettings : ZyBWRequest {
        public SetVoicemailSettings()
            : base(ZyBWRequestType.SetVoicemailSettings) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/SetVoicemailSettings"; }
        }

        public string UserId { get; set; }
        /// <summary>
        /// The full settings object sent as the payload; a null value leaves only UserId in the
        /// body.
        /// </summary>
        public Data.VoicemailSettings VoicemailSettings { get; set; }
    }

    public class GetVoicemailSettings : ZyBWRequest {
        public GetVoicemailSettings()
            : base(ZyBWRequestType.GetVoicemailSettings) {
        }

        public override string BaseUrl
        {
            get { return "/VoiceMail/GetVoicemailSettings"; }
        }

        /// <summary>
        /// The only field sent; the settings come back in the reply.
        /// </summary>
        public string UserId { get; set; }
    }
}
