using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message
{
    /// <summary>
    /// Service errors.
    /// </summary>
    public enum ChatError
    {
        /// <summary>
        /// This member is listed first, so default(ChatError), and any field left unset, is Unknown
        /// rather than None. A success check must therefore compare against None explicitly. Each
        /// member's wire string is its XmlEnum text, which does not always match the member name.
        /// </summary>
        [XmlEnum("unknown")]
        Unknown,

        /// <summary>
        /// The operation succeeded.
        /// </summary>
        [XmlEnum("no_error")]
        None,

        /// <summary>
        /// Invalid XML or JSON mapping error.
        /// </summary>
        [XmlEnum("invalid_data")]
        InvalidData,

        /// <summary>
        /// Unknown internal server error.
        /// </summary>
        [XmlEnum("internal_server_error")]
        InternalServerError,

        /// <summary>
        /// Method invalid, e.g trying to create an already existing user.
        /// </summary>
        [XmlEnum("invalid_method")]
        InvalidUser,

        /// <summary>
        /// Not authorized.
        /// </summary>
        [XmlEnum("not_authorized")]
        UserNotAuthorized,

        /// <summary>
        /// The chat was not found on the server.
        /// </summary>
        [XmlEnum("chat_not_found")]
        ChatNotFound,

        /// <summary>
        /// The user is not yet logged in or has been logged out.
        /// </summary>
        [XmlEnum("user_not_logged_in")]
        UserNotLoggedIn,

        /// <summary>
        /// The user did not accept the chat.
        /// </summary>
        [XmlEnum("user_did_not_accept_chat")]
        UserDidNotAcceptChat,

        /// <summary>
        /// The user could not be found.
        /// </summary>
        [XmlEnum("user_not_found")]
        UserNotFound,
        
        /// <summary>
        /// A particular operation is not supported. 
        /// </summary>
        [XmlEnum("method_not_supported")]
        MethodNotSupported,

        /// <summary>
        /// Returned if the call was made using an invalid tenantId.
        /// </summary>
        [XmlEnum("tenant_not_found")]
        TenantNotFound
    }
}
