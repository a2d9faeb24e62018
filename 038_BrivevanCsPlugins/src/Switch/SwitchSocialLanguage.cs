/*
 * Supplies the display strings for the social window. Each property looks up its text in the
 * language configuration by identifier and passes a built-in English text along with it. Nothing
 * is cached here: every read of a property calls the configuration lookup again. Only the discard
 * warning is post-processed after the lookup. Most strings are public, while the button captions
 * are reachable only through the ILanguage interface.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.Mod.SwitchSocial.SocialWindowControl;

namespace Brivevan.Cs.Plugins.Switch
{
    /// <summary>
    /// Implements ILanguage partly with public properties and partly with explicit interface
    /// members, so callers holding the concrete type see only the public ones.
    /// </summary>
    internal class SwitchSocialLanguage : ILanguage
    {
        /// <summary>
        /// Sole source of every string below; it is set once by the constructor and read on each
        /// property access.
        /// </summary>
        private LanguageConfig langconf;

        /// <summary>
        /// No null check is made, so a null configuration only fails later, with a
        /// NullReferenceException on the first property read.
        /// </summary>
        public SwitchSocialLanguage(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        /// <summary>
        /// Each property pairs an enum identifier with an English text of the same meaning. Adding
        /// a string means adding a matching LanguageIdentifiers member and a property in this same
        /// shape.
        /// </summary>
        public string SocialWindowTitle => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.SocialWindowTitle, "Social");
        public string SocialReplyError => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.SocialReplyError, "Failed to reply to message, use reply button to try again.");
        public string SocialErrorTitle => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.SocialErrorTitle, "Social Error");
        public string SocialErrorNotFound => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.SocialErrorNotFound, "The social element is no longer available on the server.");
        public string SocialErrorFailedToGetFeed => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.SocialErrorFailedToGetFeed, "An error happened while trying to get the social element, use the retry button to try again.");
        public string OpenBrowserButtonText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.OpenBrowserButtonText, "Open");
        public string LinkedIn => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.LinkedIn, "LinkedIn");
        public string Facebook => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Facebook, "Facebook");
        public string Twitter => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Twitter, "Twitter");
        public string ActionTransfer => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.ActionTransfer, "transfer the post");
        /// <summary>
        /// Turns two-character backslash-n sequences coming from the configuration into real line
        /// breaks. The built-in text already holds real newlines, so the Replace leaves it
        /// unchanged. No other property does this, so escaped newlines in other entries stay
        /// literal. The [action] placeholder, which appears twice, is returned as-is.
        /// </summary>
        public string DiscardWarning => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.DiscardWarning, "You have started writing a reply to the post. If you [action], your entered text will be discarded. \n\nDo you want to discard your entered text and [action]?\n ").Replace("\\n", "\n");
        public string DiscardWarningTitle => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.DiscardWarningTitle, "Social Warning");
        /// <summary>
        /// These six captions are explicit interface implementations, reachable only through an
        /// ILanguage reference.
        /// </summary>
        string ILanguage.DeleteButtonText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.DeleteButtonText, "Delete Post");
        string ILanguage.CloseButtonText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.CloseButtonText, "Close Post");
        string ILanguage.ReplyLabelText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.ReplyLabelText, "Your Reply");
        string ILanguage.ReplyButtonText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.ReplyButtonText, "Reply");
        string ILanguage.TransferButtonText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.TransferButtonText, "Transfer");
        string ILanguage.InsetButtonText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.InsetButtonText, "Insert");
        public string DefaultTransferText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.DefaultTransferText, "Select destination");
        public string DefaultStandardMessageText => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.DefaultStandardMessageText, "Find standard message...");
        public string NoActiveSocial => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.NoActiveSocial, "No active social");
        public string From => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.From, "From");
        public string ActionDelete => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.ActionDelete, "delete the post");
        public string Spam => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Spam, "Spam");
        public string Advertisement => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Advertisement, "Advertisement");
        public string Unreadable => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Unreadable, "Unreadable");
        public string Inappropriate => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Inappropriate, "Inappropriate");
        public string NoReplyRequired => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.NoReplyRequired, "No reply required");
        public string PositiveFeedback => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.PositiveFeedback, "Positive feedback");
        public string Helpful => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.Helpful, "Helpful");
        public string ContextMenuTextInsert => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.ContextMenuTextInsert, "Insert message");
        public string ContextMenuTextCopy => langconf.EntryString<LanguageIdentifiers>(LanguageIdentifiers.ContextMenuTextCopy, "Copy message");
    }
}
