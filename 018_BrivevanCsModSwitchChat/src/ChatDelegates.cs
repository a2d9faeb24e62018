namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>The chat view's events: a message came or went, a conversation is ready.</summary>
    public delegate void MessageReceivedDelegate(string conversationId, bool self);

    public delegate void NewConversationDelegate(string conversationId);
}
