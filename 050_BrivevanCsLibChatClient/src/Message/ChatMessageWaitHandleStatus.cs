namespace Brivevan.Cs.Lib.ChatClient.Message
{
    /// <summary>
    /// The outcome of waiting for either a response to your send message request or a connection closure.
    /// </summary>
    public enum ChatMessageWaitHandleStatus
    {
        /// <summary>
        /// The default value, distinct from both real outcomes.
        /// </summary>
        Unknown,
        ReceivedResponse,
        ConnectionClosed
    }
}
