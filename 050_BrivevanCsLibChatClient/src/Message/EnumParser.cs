/*
 * Converts an error name received as a string into the ChatError enum, matching the name without
 * regard to case. Any unrecognised or missing name becomes ChatError.Unknown.
 */
namespace Brivevan.Cs.Lib.ChatClient.Message
{
    public static class EnumParser
    {
        public static ChatError ConvertToChatError(string error)
        {
            // Null and empty input return Unknown here instead of reaching ToLower, which would
            // throw on null.
            if (string.IsNullOrEmpty(error))
            {
                return ChatError.Unknown;
            }

            // Lowering first lets "UserNotFound", "usernotfound" and "USERNOTFOUND" all match the
            // "usernotfound" case.
            switch (error.ToLower())
            {
                case "none":
                    return ChatError.None;
                case "invaliddata":
                    return ChatError.InvalidData;
                case "internalservererror":
                    return ChatError.InternalServerError;
                case "invaliduser":
                    return ChatError.InvalidUser;
                case "usernotauthorized":
                    return ChatError.UserNotAuthorized;
                case "chatnotfound":
                    return ChatError.ChatNotFound;
                case "usernotloggedin":
                    return ChatError.UserNotLoggedIn;
                case "userdidnotacceptchat":
                    return ChatError.UserDidNotAcceptChat;
                case "usernotfound":
                    return ChatError.UserNotFound;
                case "methodnotsupported":
                    return ChatError.MethodNotSupported;
                case "tenantnotfound":
                    return ChatError.TenantNotFound;
                // Any name without a case of its own, including misspelled ones, falls back to
                // Unknown, so the method never throws.
                default:
                    return ChatError.Unknown;
            }
        }
    }
}
