namespace Brivevan.Common.Domain.Model.Infrastructure.Chat
{
    /// <summary>
    /// Presence value of a chat user. Unknown is the default when nothing is set.
    /// </summary>
    public enum Availability
    {
        Unknown,
        Online,
        Away,
        Busy,
        Dnd,
        Offline,
        None
    }
    /// <summary>
    /// If the chat command could not be executed this enum provide details about the detected error. 
    /// </summary>
    public enum ChatError
    {
        Unknown,
        None,
        InvalidData,
        InternalServerError,
        InvalidUser,
        UserNotAuthorized,
        ChatNotFound,
        UserNotLoggedIn,
        UserDidNotAcceptChat,
        UserNotFound,
        MethodNotSupported,
        TenantNotFound,
        Authorization,
        UnknownTenant,
        UnknownException,
        InvalidBody,
        NotSupported,
        InvalidLogin,
        InvalidRequest
    }

    /// <summary>
    /// Tells whether a waiting call ended with a response or because the connection closed.
    /// </summary>
    public enum ChatMessageWaitHandleStatus
    {
        Unknown,
        ReceivedResponse,
        ConnectionClosed
    }

    /// <summary>
    /// Unknown is the default when the type attribute is absent.
    /// </summary>
    public enum ChatType
    {
        Unknown,
        /// <summary>
        /// A normal chat between two participants.
        /// </summary>
        Normal,
        /// <summary>
        /// A group chat with possible more than two participants.
        /// </summary>
        Group,
        None,
        ChatMessage,
        Channel
    }

    /// <summary>
    /// Unknown is the default when the action attribute is absent.
    /// </summary>
    public enum ParticipantChangedAction
    {
        Unknown,
        Joined,
        Left,
        Add,
        Remove
    }

    public enum ParticipantRole
    {
        Unknown,
        Moderator,
        Participant,
        /// <summary>
        /// Yet not supported.
        /// </summary>
        Visitor
    }

    /// <summary>
    /// Uses the same value set as ParticipantChangedAction, but the two are separate types.
    /// </summary>
    public enum UserChatState
    {
        Unknown,
        Joined,
        Left
    }
}
