namespace Brivevan.Common.Domain.Model.Infrastructure.Chat
{
    public static class EnumParser
    {
        /// <summary>
        /// Parses the error attribute of a chat response, ignoring case. A null, empty or
        /// unrecognised value gives ChatError.Unknown and never throws.
        /// </summary>
        public static ChatError ConvertToChatError(string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                return ChatError.Unknown;
            }

            
            // Every label is lower case. A new error name must be added in lower case to be
            // matched.
            switch (error.ToLower())
            {
                case "none": return ChatError.None;
                case "invaliddata": return ChatError.InvalidData;
                case "internalservererror": return ChatError.InternalServerError;
                case "invaliduser": return ChatError.InvalidUser;
                case "usernotauthorized": return ChatError.UserNotAuthorized;
                case "chatnotfound": return ChatError.ChatNotFound;
                case "usernotloggedin": return ChatError.UserNotLoggedIn;
                case "userdidnotacceptchat": return ChatError.UserDidNotAcceptChat;
                case "usernotfound": return ChatError.UserNotFound;
                case "methodnotsupported": return ChatError.MethodNotSupported;
                case "tenantnotfound": return ChatError.TenantNotFound;
                default: return ChatError.Unknown;
            }
        }
    }
}
