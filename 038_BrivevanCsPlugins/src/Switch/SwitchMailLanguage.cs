/*
 * Supplies every caption and message that the mail window asks for through
 * MailWindowControl.ILanguage. Each property looks up its entry in the language configuration on
 * every read and passes an English default text as the second argument. Most keys are
 * mail-specific, but some labels such as Forward, Error, Save, Open, Print and Lookup read shared
 * identifiers. Two texts contain the bracketed tokens [action] and [agentname], and the discard
 * warning also has escaped newlines converted.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.SwitchMail;

namespace Brivevan.Cs.Plugins.Switch
{
    using System;

    /// <summary>
    /// Unlike the queues adapter, this class implements the interface with public properties, so
    /// the captions can also be read through the class type itself.
    /// </summary>
    internal class SwitchMailLanguage : MailWindowControl.ILanguage
    {
        /// <summary>
        /// The configuration is kept for the object's lifetime and queried on every property
        /// access, so the values are not cached.
        /// </summary>
        private LanguageConfig langconf;
        public SwitchMailLanguage(LanguageConfig langconf)
        {
            this.langconf = langconf;

        }
        /// <summary>
        /// These are the address and subject header labels. Each one has its own identifier and a
        /// default equal to the label text.
        /// </summary>
        public string To => this.langconf.EntryString(LanguageIdentifiers.To, "To");
        public string From => this.langconf.EntryString(LanguageIdentifiers.From, "From");
        public string Cc => this.langconf.EntryString(LanguageIdentifiers.Cc, "Cc");
        public string Bcc => this.langconf.EntryString(LanguageIdentifiers.Bcc, "Bcc");
        public string Subject => this.langconf.EntryString(LanguageIdentifiers.Subject, "Subject");
        /// <summary>
        /// The mail action buttons use Mail-prefixed identifiers, except Forward, which reads the
        /// shared Forward identifier.
        /// </summary>
        public string Transfer => this.langconf.EntryString(LanguageIdentifiers.MailTransfer, "Transfer");
        public string Reply => this.langconf.EntryString(LanguageIdentifiers.MailReply, "Reply");
        public string ReplyAll => this.langconf.EntryString(LanguageIdentifiers.MailReplyToAll, "Reply to All");
        public string Forward => this.langconf.EntryString(LanguageIdentifiers.Forward, "Forward");
        public string Send => this.langconf.EntryString(LanguageIdentifiers.MailSend, "Send");
        public string MarkAsSpam => this.langconf.EntryString(LanguageIdentifiers.MailMarkAsSpam, "Mark as Spam");
        public string Postpone => this.langconf.EntryString(LanguageIdentifiers.MailPostpone, "Postpone");
        public string CloseEmail => this.langconf.EntryString(LanguageIdentifiers.MailCloseEmail, "Close Email");
        /// <summary>
        /// The attachment defaults are lowercase, unlike most other labels here, and there are
        /// separate plural and singular entries.
        /// </summary>
        public string Attachments => this.langconf.EntryString(LanguageIdentifiers.Attachments, "attachments");
        public string Attachment => this.langconf.EntryString(LanguageIdentifiers.Attachment, "attachment");
        /// <summary>
        /// The default message tells the user to press send again, so a failed send leaves the mail
        /// open for a retry.
        /// </summary>
        public string MailSentError => this.langconf.EntryString(LanguageIdentifiers.MailSentError, "Failed to send email, use send button to try again.");
        /// <summary>
        /// The default text refers to retry and cancel choices when the mail cannot be fetched from
        /// the mailbox.
        /// </summary>
        public string MailNotFound => this.langconf.EntryString(LanguageIdentifiers.MailNotFound, "Failed to get email from mail-box. Use retry to try again or cancel to close.");
        public string MailErrorTitle => this.langconf.EntryString(LanguageIdentifiers.MailErrorTitle, "Email Error");
        public string IncludeAttachments => this.langconf.EntryString(LanguageIdentifiers.MailIncludeAttachmentCheckBox, "Include the original attachments");
        public string Insert => this.langconf.EntryString(LanguageIdentifiers.MailInsert, "Insert");
        public string NoActiveMail => this.langconf.EntryString(LanguageIdentifiers.MailNoActiveMail, "No active mail");
        public string FindStandardMessage => this.langconf.EntryString(LanguageIdentifiers.MailFindStandardMessage, "Find standard message...");
        public string SelectDestination => this.langconf.EntryString(LanguageIdentifiers.MailSelectDestination, "Select destination");
        public string MailWindowTitle => this.langconf.EntryString(LanguageIdentifiers.MailWindowTitle, "Email");
        public string ShowMailText => this.langconf.EntryString(LanguageIdentifiers.MailShowMail, "Show Mail");
        /// <summary>
        /// The two-character sequence backslash-n is replaced by a real newline, so a configured
        /// entry written with escaped line breaks shows real ones. For example, "a\\nb" becomes two
        /// lines. The default already contains real newlines and is unchanged. The token [action]
        /// appears twice in it.
        /// </summary>
        public string DiscardWarning => this.langconf.EntryString(LanguageIdentifiers.MailDiscardWarning, "You have started writing a reply to the email. If you [action], your entered text will be discarded. \n\nDo you want to discard your entered text and [action]?\n ").Replace("\\n", "\n");
        public string DiscardWarningTitle => this.langconf.EntryString(LanguageIdentifiers.MailDiscardWarningTitle, "Email Warning");
        /// <summary>
        /// The Action entries are lowercase verb phrases, such as "transfer the email", that read
        /// naturally where the [action] token sits in the discard warning.
        /// </summary>
        public string ActionTransfer => this.langconf.EntryString(LanguageIdentifiers.MailActionTransfer, "transfer the email");
        public string ActionCloseEmail => this.langconf.EntryString(LanguageIdentifiers.MailActionCloseEmail, "close the email");
        public string ActionMarkAsSpam => this.langconf.EntryString(LanguageIdentifiers.MailActionMarkAsSpam, "mark the email as spam");
        public string ActionPostpone => this.langconf.EntryString(LanguageIdentifiers.MailActionPostpone, "postpone the email");
        /// <summary>
        /// These three labels name categories of mail: unreadable, advertisement and spam.
        /// </summary>
        public string Unreadable => this.langconf.EntryString(LanguageIdentifiers.MailUnreadable, "Unreadable");
        public string Advertisement => this.langconf.EntryString(LanguageIdentifiers.MailAdvertisement, "Advertisement");
        public string Spam => this.langconf.EntryString(LanguageIdentifiers.MailSpam, "Spam");
        public string FailedNavigatingToLink => this.langconf.EntryString(LanguageIdentifiers.MailFailedNavigatingToLink, "Failed navigating to link");
        /// <summary>
        /// Error reads the shared Error identifier, not a Mail-prefixed one.
        /// </summary>
        public string Error => this.langconf.EntryString(LanguageIdentifiers.Error, "Error");
        public string NoReplyRequired => this.langconf.EntryString(LanguageIdentifiers.MailNoReplyRequired, "No reply required");
        public string EmailHasBeenHandled => this.langconf.EntryString(LanguageIdentifiers.MailEmailHasBeenHandled, "Email has been handled");
        public string DuplicateMailAlreadyAnswered => this.langconf.EntryString(LanguageIdentifiers.MailDuplicateMailAlreadyAnswered, "Duplicate mail, already answered");
        /// <summary>
        /// Save and Open read shared identifiers, while Cancel two lines below uses the
        /// mail-specific MailCancel key. All three belong with the attachment open/save prompt that
        /// follows.
        /// </summary>
        public string Save => this.langconf.EntryString(LanguageIdentifiers.Save, "Save");
        public string Open => this.langconf.EntryString(LanguageIdentifiers.Open, "Open");
        public string Cancel => this.langconf.EntryString(LanguageIdentifiers.MailCancel, "Cancel");
        public string OpenSaveTitle => this.langconf.EntryString(LanguageIdentifiers.MailOpenSaveTitle, "Attachment options");
        public string OpenSaveMessage => this.langconf.EntryString(LanguageIdentifiers.MailOpenSaveMessage, "Do you want to open or save the attachment?");
        /// <summary>
        /// The text contains the token [agentname], and the next entry uses the same token for a
        /// mail that was answered instead of accepted.
        /// </summary>
        public string WarningMessageForMailAcceptedByOtherAgent => this.langconf.EntryString(LanguageIdentifiers.MailWarningMessageForMailAcceptedByOtherAgent, "This email has been accepted by another agent ([agentname]). If you continue handling this email it might result in multiple replies. Do you want to continue handling the email?");
        public string WarningMessageForMailAnsweredByOtherAgent => this.langconf.EntryString(LanguageIdentifiers.MailWarningMessageForMailAnsweredByOtherAgent, "This email has already been handled by another agent ([agentname]). If you continue handling this email it might result in multiple replies. Do you want to continue handling the email?");
        public string Sending => this.langconf.EntryString(LanguageIdentifiers.MailSending, "Sending");
        public string TimeTooltip => this.langconf.EntryString(LanguageIdentifiers.MailTimeTooltip, "Mail was received at this time");
        /// <summary>
        /// These are the two context-menu labels for a standard message: insert it or copy it.
        /// </summary>
        public string ContextMenuTextInsert => this.langconf.EntryString(LanguageIdentifiers.MailContextInsert, "Insert message");
        public string ContextMenuTextCopy => this.langconf.EntryString(LanguageIdentifiers.MailContextCopy, "Copy message");
        public string Print => this.langconf.EntryString(LanguageIdentifiers.Print, "Print");
        /// <summary>
        /// The tooltip reads the shared Lookup identifier.
        /// </summary>
        public string LookupTooltip => this.langconf.EntryString(LanguageIdentifiers.Lookup, "Lookup");
        /// <summary>
        /// The spell-check entries start here and run to the end of the class. Each has its own
        /// Mail-prefixed key.
        /// </summary>
        public string SpellCheckCompleteAlertMessage => this.langconf.EntryString(LanguageIdentifiers.MailSpellcheckComplete, "Spell check complete");
        public string SpellCheckMisspelledWord => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckMisspelledWord, "Misspelled word");
        public string SpellCheckNoReplacementWordSpecified => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckNoReplacementWordSpecified, "No replacement word specified");
        public string SpellCheckAddToDictionary => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckAddToDictionary, "Add to dictionary");
        public string SpellCheckChars => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckChars, "Chars");
        public string SpellCheckCurrentWord => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckCurrentWord, "Current word");
        public string SpellCheckDelete => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckDelete, "Delete");
        public string SpellCheckDeleteDuplicates => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckDeleteDuplicates, "Delete duplicates");
        public string SpellCheckDuplicateWord => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckDuplicateWord, "Duplicate word");
        /// <summary>
        /// This has a separate key from the From header label, although the default is the same, so
        /// the two can be translated differently.
        /// </summary>
        public string SpellCheckFrom => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckFrom, "From");
        public string SpellCheckIgnoreAll => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckIgnoreAll, "Ignore all");
        /// <summary>
        /// The property is named IgnoreOnce, but its default text is just "Ignore", to sit beside
        /// "Ignore all" above.
        /// </summary>
        public string SpellCheckIgnoreOnce => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckIgnoreOnce, "Ignore");
        public string SpellCheckMisspelled => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckMisspelled, "Misspelled");
        public string SpellCheckReplace => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckReplace, "Replace");
        public string SpellCheckReplaceAll => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckReplaceAll, "Replace all");
        public string SpellCheckReplaceWith => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckReplaceWith, "Replace with");
        public string SpellCheckReplacementWordLengthShouldNotExceed => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckReplacementWordLengthShouldNotExceed, "Replacement word should not exeed");
        /// <summary>
        /// This is the caption for the spell check as a whole, while the entries around it label
        /// its individual fields and buttons.
        /// </summary>
        public string SpellCheckSpellCheck => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckSpellCheck, "Spell check");
        public string SpellCheckWaitAlertMessage => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckWaitAlertMessage, "Looking for next");
        public string SpellCheckWord => this.langconf.EntryString(LanguageIdentifiers.MailSpellCheckWord, "Word");
    }
}
