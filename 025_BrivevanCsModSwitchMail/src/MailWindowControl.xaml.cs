/*
 * Drives the mail handling view: when the state machine reports a mail channel in handling state,
 * the control adopts it, fetches the message through the mail transporter, and shows headers, body
 * and attachments so the agent can reply, reply all, forward, send, transfer, close, postpone or
 * mark it as spam. Channel events come in through ChannelChanged, which sets Channel, switches to
 * the reading layout and calls SetInformation to start a fetch. MailFetched then fills the editor
 * and records the body length that later actions compare against to detect edits. The reply
 * actions switch to the answer layout, which clears the header fields before they are refilled.
 * Send builds a MIME message and waits for MailSent or MailSentError to restore the send button,
 * and the keyboard shortcuts other than print only raise the matching button's Click. Most UI work
 * is wrapped in Dispatcher.Invoke so it runs on the control's thread whichever thread raised the
 * event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using MimeKit;
using SpiceLogic.HtmlEditorControl.Domain.BOs;
using SpiceLogic.HtmlEditorControl.Domain.BOs.UserOptions;
using SpiceLogic.HtmlEditorControl.Domain.Services;
using SpiceLogic.WpfHtmlEditor.EditorEventArgs;
using SpiceLogic.WpfHtmlEditor.ToolbarModule.DialogFactoryDelegates;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.SwitchChat;
using static System.Windows.Forms.DialogResult;
using StandardMessageControl = Brivevan.Cs.Lib.WpfControls.StandardMessageControl;
using UserControl = System.Windows.Controls.UserControl;
using ErrorEventArgs = SpiceLogic.WpfHtmlEditor.EditorEventArgs.ErrorEventArgs;

namespace Brivevan.Cs.Mod.SwitchMail
{
	public partial class MailWindowControl :
		UserControl,
		INotifyPropertyChanged
	{
		/// <summary>
		/// One key-action collection per window action. UpdateShortcuts registers each of them with
		/// the key action provider, and ShortcutUpdated makes the control register them all again.
		/// </summary>
		public interface IMailShortcuts
		{
			/// <summary>
			/// Raised when the shortcut settings change. The constructor handles it by calling
			/// UpdateShortcuts.
			/// </summary>
			event EventHandler ShortcutUpdated;
			
			KeyActionCollection ReplyEmail { get; }
			KeyActionCollection ReplyEmailToAll { get; }
			KeyActionCollection ForwardEmail { get; }
			KeyActionCollection SendEmail { get; }
			KeyActionCollection CloseEmail { get; }
			KeyActionCollection MarkEmailAsSpam { get; }
			KeyActionCollection PostponeEmail { get; }
			KeyActionCollection TransferEmail { get; }
			KeyActionCollection PrintEmail { get; }
        }

		/// <summary>
		/// Localized texts for labels, buttons, dialogs and the spell checker. DiscardWarning
		/// carries an "[action]" placeholder, which the action handlers replace with one of the
		/// Action* strings before showing the warning.
		/// </summary>
		public interface ILanguage
		{
			string To { get; }

			string From { get; }

			string Cc { get; }

			string Bcc { get; }

			string Subject { get; }

			string Transfer { get; }

			string Reply { get; }

			string ReplyAll { get; }

			string Forward { get; }

			string Send { get; }

			string MarkAsSpam { get; }

			string Postpone { get; }

			string CloseEmail { get; }

			string Attachments { get; }
			string Attachment { get; }
			/// <summary>
			/// Shown together with the transporter's error description when a send fails.
			/// </summary>
			string MailSentError { get; }
			/// <summary>
			/// Shown in the retry/cancel dialog when fetching the mail fails.
			/// </summary>
			string MailNotFound { get; }
			string MailErrorTitle { get; }
			string IncludeAttachments { get; }
			string Insert { get; }
			string NoActiveMail { get; }
			string FindStandardMessage { get; }
			string SelectDestination { get; }
			string MailWindowTitle { get; }
			string ShowMailText { get; }
			/// <summary>
			/// Must contain "[action]". Close, spam, postpone and transfer each substitute their
			/// own Action* text into it.
			/// </summary>
			string DiscardWarning { get; }
			string DiscardWarningTitle { get; }
			string ActionTransfer { get; }
			string ActionCloseEmail { get; }
			string ActionMarkAsSpam { get; }
			string ActionPostpone { get; }
			string Unreadable { get; }
			string Advertisement { get; }
			string Spam { get; }
			string FailedNavigatingToLink { get; }
			string Error { get; }
			string NoReplyRequired { get; }
			string EmailHasBeenHandled { get; }
			string DuplicateMailAlreadyAnswered { get; }
			
			
			/// <summary>
			/// Save, Open, Cancel and the two OpenSave strings are handed to the transporter's
			/// Localize call in the constructor.
			/// </summary>
			string Save { get; }
			string Open { get; }
			string Cancel { get; }

			string OpenSaveTitle { get; }
			string OpenSaveMessage { get; }
			string WarningMessageForMailAcceptedByOtherAgent { get; }
			string WarningMessageForMailAnsweredByOtherAgent { get; }
			string Sending { get; }
			
			string TimeTooltip { get; }
			string ContextMenuTextInsert { get; }
			string ContextMenuTextCopy { get; }
			string LookupTooltip { get; }
			string Print { get; }
			
			// Spell checker controlled from html editor
			string SpellCheckCompleteAlertMessage { get; }
			string SpellCheckMisspelledWord { get; }
			string SpellCheckNoReplacementWordSpecified { get; }
			string SpellCheckAddToDictionary { get; }
			string SpellCheckChars { get; }
			string SpellCheckCurrentWord { get; }
			string SpellCheckDelete { get; }
			string SpellCheckDeleteDuplicates { get; }
			string SpellCheckDuplicateWord { get; }
			string SpellCheckFrom { get; }
			string SpellCheckIgnoreAll { get; }
			string SpellCheckIgnoreOnce { get; }
			string SpellCheckMisspelled { get; }
			string SpellCheckReplace { get; }
			string SpellCheckReplaceAll { get; }
			string SpellCheckReplaceWith { get; }
			string SpellCheckReplacementWordLengthShouldNotExceed { get; }
			string SpellCheckSpellCheck { get; }
			string SpellCheckWaitAlertMessage { get; }
			string SpellCheckWord { get; }
		}

		/// <summary>
		/// Source of the channel events handled in ChannelChanged, and the target of every resolve,
		/// transfer and reason-code request made here.
		/// </summary>
		StateMachine.StateMachine StateMachine { get; set; }
		/// <summary>
		/// Supplies the key combinations. It is read each time UpdateShortcuts runs.
		/// </summary>
		private IMailShortcuts mailShortcuts;
		private KeyActionProvider keyactionprovider;

		private ILanguage lang;
		private ICallerLookup callerLookup;
		/// <summary>
		/// Subject prefix put in front of the original subject by both reply actions.
		/// </summary>
		const string Re = "Re: ";
		/// <summary>
		/// Subject prefix used by the forward action.
		/// </summary>
		const string Fwd = "Fwd: ";
		const string Elipsis = "...";

		private const string mailfilename = "Mail.mht";

		private string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Temp\Mail";
		/// <summary>
		/// True until the first mail has been fetched. MailFetched runs a one-time extra
		/// load-and-reset cycle of the editor while this is set, then clears it.
		/// </summary>
		private bool firstMailAfterStartup = true;
		/// <summary>
		/// Keeps the signature to one insertion per opened mail. It is set by InsertSignature and
		/// cleared by ChangeToOpenedLayout.
		/// </summary>
		private bool signatureAlreadyInserted = false;
		private string signature = "";
		/// <summary>
		/// Length of the editor's DocumentHtml right after a mail was loaded. Close, spam, postpone
		/// and transfer compare the current length against it to decide whether to warn about
		/// discarding edits.
		/// </summary>
		private int originalmailsize;

		/// <summary>
		/// Set by the KeyUp handlers when the agent types in To, Cc or Bcc. Only the fields flagged
		/// here are added to the saved address list on send.
		/// </summary>
		private bool toChanged;
		private bool ccChanged;
		private bool bccChanged;

		private MailWindow host;
		private MailWindowEmailList mailWindowEmailList;
		private StandardEmailMessageManager standardemailmessagemanager;
		private MailTransporter mailtransporter;
		/// <summary>
		/// Backing value of ReceivingMail: 1 while a fetch is under way, 0 once MailFetched or
		/// MailError has run.
		/// </summary>
		private int receivingmail;
		/// <summary>
		/// Backing value of SendingMail: 1 from SendButton_Click until MailSent or MailSentError
		/// resets it to 0.
		/// </summary>
		private int sendingmail;
		/// <summary>
		/// Updated by the SendingButtonEnabled setter each time the button is enabled.
		/// </summary>
		private DateTime lastTimeEnabled = DateTime.MinValue;
		private NHunspellDictionary nHunspellDictionary;

		/// <summary>
		/// Editor document captured in the constructor. ResetMail and the first-mail cycle restore
		/// it to return the editor to its empty state; if reading it threw, it stays "".
		/// </summary>
		private string initialDocumentHTML = "";

		public StandardEmailMessageManager MesssageManager
		{
			get { return standardemailmessagemanager; }
		}

		private DateTime lastTransferTime = DateTime.MinValue;
		/// <summary>
		/// Keeps the quoted original text to one insertion per mail across reply, reply all and
		/// forward. ResetMail clears it.
		/// </summary>
		private bool ForwardTextAlreadyInserted = false;
		/// <summary>
		/// Helper that builds reply MIME bodies and quote text, rewrites image links, and keeps the
		/// list of the agent's own attachments.
		/// </summary>
		private MimeParseHelper parser = new MimeParseHelper();

		private ObservableCollection<TransferTarget> transfertargets = new ObservableCollection<TransferTarget>();

		/// <summary>
		/// Last own-attachment list returned by the parser. It is used to rebuild the attachment
		/// buttons.
		/// </summary>
		private List<MimePart> ownAttachments = new List<MimePart>();

		const string logId = "MailWindowControl";

		public event EventHandler ShowMailWindow;

		private string dictionaryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Dictionary";
		/// <summary>
		/// Kept index-aligned with LanguageCombobox.Items, so a combobox index selects the matching
		/// .aff/.dic/custom .dic triple.
		/// </summary>
		private readonly List<DictionaryFileInfo> dictionaries = new List<DictionaryFileInfo>();

		/// <summary>
		/// Wires up the transporter, state machine, message manager, shortcut and text-change
		/// events, then localizes the visible texts. After that it creates the address list and key
		/// action provider, registers shortcuts and loads the dictionary choices.
		/// InitializeComponent must run first because every named control used below is assigned
		/// there.
		/// </summary>
		public MailWindowControl(
			MailWindow host,
			StateMachine.StateMachine statemachine,
			StandardEmailMessageManager standardemailmessagemanager,
			MailTransporter mailtransporter,
			ILanguage langconf,
			IMailShortcuts mailShortcuts,
			string signature,
			ICallerLookup callerLookup
		)
		{
			InitializeComponent();

			StateMachine = statemachine;
			// From here on, any channel change can adopt a mail, fetch it and show the host
			// window.
			StateMachine.ChannelsChanged += ChannelChanged;
			this.signature = signature;

			this.standardemailmessagemanager = standardemailmessagemanager;
			this.mailtransporter = mailtransporter;

			this.host = host;

			standardemailmessagemanager.MessagesChanged += standardemailmessagemanager_MessagesChanged;

			lang = langconf;

			//Shortcuts
			this.mailShortcuts = mailShortcuts;
			// The event can fire before keyactionprovider exists further down; UpdateShortcuts
			// guards against that and only logs in that case.
			this.mailShortcuts.ShortcutUpdated += MailShortcuts_ShortcutUpdated;

			this.callerLookup = callerLookup;

			mailtransporter.MailFetched += mailtransporter_MailFetched;
			mailtransporter.MailError += mailtransporter_MailError;
			mailtransporter.MailSent += mailtransporter_MailSent;
			mailtransporter.MailSentError += mailtransporter_MailSentError;

			// The lookup button acts on the current Channel, which may be null when no mail is
			// open.
			MailInfo.LookupButton.Click += ChatTabLookUpButton_Click;

			// Reason lists offered by the state machine's reason-code prompt when marking as spam
			// and when closing. Postpone gets an empty reason list.
			SpamReasons = new ReasonCodeData
			{
				ReasonCodes = new List<string> {lang.Spam, lang.Advertisement, lang.Unreadable}
			};

			CloseReasons = new ReasonCodeData
			{
				ReasonCodes = new List<string> {lang.NoReplyRequired, lang.EmailHasBeenHandled, lang.DuplicateMailAlreadyAnswered}
			};
			MailPostpone = new ReasonCodeData();

			ToTokenEdit.TextChanged += ToTokenEdit_TextChanged;
			CcTokenEdit.TextChanged += CcTokenEdit_TextChanged;
			BccTokenEdit.TextChanged += BccTokenEdit_TextChanged;

			Loaded += (e, f) => FromToken.Focus();

			// Produces a token only once the typed text ends in a space. For example, "abc " gives
			// "ABC" and "ab c  " gives "AB C". Text without a trailing space returns null, meaning
			// no token yet.
			FromToken.TokenMatcher = text =>
			{
				if (text.EndsWith(" "))
				{
					return (text.Substring(0, text.Length - 1).Trim()).ToUpper();
				}
				return (null);
			};

			Loaded += (e, f) => ToToken.Focus();

			// Reads the editor's initial document so ResetMail can restore it. A failure is logged
			// and leaves the empty string in place.
			try
			{
				initialDocumentHTML = WpfHtmlEditor.DocumentHtml;
			}
			catch (Exception e)
			{
				Log.LogExceptionLowLevel(logId, "MailWindowControl, DocumentHtml error", e);
			}

			Loaded += (e, f) => CcToken.Focus();

			// The XAML reads these resource keys. Close, spam and postpone get a trailing "..."
			// and lead on to a reason-code prompt in their click handlers.
			Resources["ReplyButtonText"] = lang.Reply;
			Resources["ReplyAllButtonText"] = lang.ReplyAll;
			Resources["ForwardButtonText"] = lang.Forward;

			Resources["SendButtonText"] = lang.Send;
			Resources["CloseButtonText"] = lang.CloseEmail + "...";
			Resources["SpamButtonText"] = lang.MarkAsSpam + "...";
			Resources["PostponeButtonText"] = lang.Postpone + "...";
			Resources["TransferButtonText"] = lang.Transfer;
			Resources["SendingLabelText"] = lang.Sending + "...";

			Resources["FromText"] = lang.From + ":";
			Resources["ToText"] = lang.To + ":";
			Resources["CcText"] = lang.Cc + ":";
			Resources["BccText"] = lang.Bcc + ":";
			Resources["SubjectText"] = lang.Subject + ":";

			Resources["IncludeAttachments"] = lang.IncludeAttachments;
			Resources["SelectDestination"] = lang.SelectDestination;

			// The transporter, the standard-message panel and the info panel each keep their own
			// copies of these texts, so they are passed once here.
			mailtransporter.Localize(lang.Open, lang.Save, lang.Cancel, lang.OpenSaveTitle, lang.OpenSaveMessage);
			StandardEmailMessage.Localize(lang.Insert, lang.FindStandardMessage, lang.ContextMenuTextInsert, lang.ContextMenuTextCopy);
			MailInfo.Localize(lang.NoActiveMail, lang.From, lang.TimeTooltip, lang.LookupTooltip);

			// Takes a snapshot of the current standard messages. Later changes arrive through
			// standardemailmessagemanager_MessagesChanged.
			StandardEmailMessage.Messages = standardemailmessagemanager.Messages.ToArray();
			StandardEmailMessage.MessageSeparator = standardemailmessagemanager.MessageSeparator;

			StandardEmailMessage.InsertMessage += StandardEmailMessage_InsertMessage; 

			mailWindowEmailList = new MailWindowEmailList();

			keyactionprovider = new KeyActionProvider();

			// keyactionprovider was created on the line above, so the first registration is not
			// refused by the null guard.
			UpdateShortcuts();

			nHunspellDictionary = new NHunspellDictionary(dictionaryPath);
			
			// Runs after nHunspellDictionary exists, because it reads the dictionary list and the
			// saved current language from it.
			InitDictionarySelector();
		}

		/// <summary>
		/// Fills the language combobox and the dictionaries list in the same order, then selects
		/// the saved language, or the first entry when the saved one is not offered. Selecting an
		/// item raises SelectionChanged, whose handler also applies the dictionary and stores the
		/// choice. The explicit SetDictionarySelection call applies the dictionary even when no
		/// change event is raised.
		/// </summary>
		private void InitDictionarySelector()
		{
			foreach (var language in nHunspellDictionary.GetDictionaryList())
			{
				LanguageCombobox.Items.Add(language);
				// For a language named X this points at X.aff, X.dic and Custom_X.dic inside the
				// dictionary folder.
				dictionaries.Add(new DictionaryFileInfo(
					Path.Combine(dictionaryPath, $"{language}.aff"),
					Path.Combine(dictionaryPath, $"{language}.dic"),
					Path.Combine(dictionaryPath, $"Custom_{language}.dic")
				));
			}

			var currentLanguage = nHunspellDictionary.GetCurrentDictionary();

			if (LanguageCombobox.Items.Contains(currentLanguage))
			{
				LanguageCombobox.SelectedItem = currentLanguage;
			}
			else
			{
				LanguageCombobox.SelectedIndex = 0;
			}
			
			SetDictionarySelection();
		}
		
		/// <summary>
		/// Hands the editor's spell checker the dictionary at the selected index. The range check
		/// leaves the current dictionary untouched when the list is empty or nothing is selected.
		/// </summary>
		private void SetDictionarySelection()
		{
			if (LanguageCombobox.Items.Count > 0 && 
			    LanguageCombobox.SelectedIndex >= 0 && 
			    LanguageCombobox.SelectedIndex < LanguageCombobox.Items.Count)
			{
				WpfHtmlEditor.SpellCheckOptions.DictionaryFile = 
					dictionaries[LanguageCombobox.SelectedIndex];
			}
		}

		/// <summary>
		/// Delegates the lookup for the current channel to the injected lookup service.
		/// </summary>
		void ChatTabLookUpButton_Click(object sender, RoutedEventArgs e)
		{
			callerLookup.ClickLookup(Channel);
		}

		void MailShortcuts_ShortcutUpdated(object sender, EventArgs e)
		{
			UpdateShortcuts();
		}

		/// <summary>
		/// Removes old shortcuts and adds the new ones
		/// </summary>
		void UpdateShortcuts()
		{
			if (keyactionprovider != null && mailShortcuts != null && lang != null)
			{
				keyactionprovider.RegisterShortCut(mailShortcuts.SendEmail, SendEmail, lang.MailWindowTitle, lang.Send);
				keyactionprovider.RegisterShortCut(mailShortcuts.CloseEmail, CloseEmail, lang.MailWindowTitle, lang.CloseEmail);
				keyactionprovider.RegisterShortCut(mailShortcuts.ForwardEmail, ForwardEmail, lang.MailWindowTitle, lang.Forward);
				keyactionprovider.RegisterShortCut(mailShortcuts.MarkEmailAsSpam, MarkEmailAsSpam, lang.MailWindowTitle, lang.MarkAsSpam);
				keyactionprovider.RegisterShortCut(mailShortcuts.PostponeEmail, PostponeEmail, lang.MailWindowTitle, lang.Postpone);
				keyactionprovider.RegisterShortCut(mailShortcuts.PrintEmail, PrintEmail, lang.MailWindowTitle, lang.Print);
				keyactionprovider.RegisterShortCut(mailShortcuts.ReplyEmail, ReplyEmail, lang.MailWindowTitle, lang.Reply);
				keyactionprovider.RegisterShortCut(mailShortcuts.ReplyEmailToAll, ReplyEmailToAll, lang.MailWindowTitle, lang.ReplyAll);
				keyactionprovider.RegisterShortCut(mailShortcuts.TransferEmail, TransferEmail, lang.MailWindowTitle, lang.Transfer);
			}
			else
			{
				Log.LogErrorLowLevel(logId, $"UpdateShortcuts failed. " +
			                                    $"keyactionprovider = {keyactionprovider}, " +
			                                    $"mailShortcuts = {mailShortcuts}, " +
			                                    $"lang = {lang}");
			}
		}

		/// <summary>
		/// Sends the email.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool SendEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"SendEmail. Host Visible = {host.Visible}, SendButton Enabled = {SendButton.IsEnabled}");
			if (host.Visible && SendButton.IsEnabled)
			{
				SendButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		}

		/// <summary>
		/// Closes the email.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool CloseEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"CloseEmail. Host Visible = {host.Visible}, CloseButton Enabled = {CloseButton.IsEnabled}");
			if (host.Visible && CloseButton.IsEnabled)
			{
				CloseButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //CloseEmail

		/// <summary>
		/// Prepare the forward email.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool ForwardEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"ForwardEmail. Host Visible = {host.Visible}, ForwardButton Enabled = {ForwardButton.IsEnabled}");
			if (host.Visible && ForwardButton.IsEnabled)
			{
				ForwardButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //ForwardEmail

		/// <summary>
		/// Marks the email as spam.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool MarkEmailAsSpam(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"MarkEmailAsSpam. Host Visible = {host.Visible}, SpamButton Enabled = {SpamButton.IsEnabled}");
			if (host.Visible && SpamButton.IsEnabled)
			{
				SpamButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //MarkEmailAsSpam

		/// <summary>
		/// Opens the postpone email dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool PostponeEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"PostponeEmail. Host Visible = {host.Visible}, PostponeButton Enabled = {PostponeButton.IsEnabled}");
			if (host.Visible && PostponeButton.IsEnabled)
			{
				PostponeButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //PostponeEmail

		/// <summary>
		/// Opens the print dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool PrintEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"PrintEmail. Host Visible = {host.Visible}, WpfHtmlEditor Enabled = {WpfHtmlEditor.IsEnabled}");
			if (host.Visible && WpfHtmlEditor.IsVisible && WpfHtmlEditor.IsEnabled)
			{
				WpfHtmlEditor.Editor.Print(true);
			}
			return (true);
		} //PrintEmail

		/// <summary>
		/// Open the reply mail overview.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool ReplyEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"ReplyEmail. Host Visible = {host.Visible}, ReplyButton Enabled = {ReplyButton.IsEnabled}");
			if (host.Visible && ReplyButton.IsEnabled)
			{
				ReplyButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //ReplyEmail

		/// <summary>
		/// Open the reply to all mail overview.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool ReplyEmailToAll(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"ReplyEmailToAll. Host Visible = {host.Visible}, ReplyAllButton Enabled = {ReplyAllButton.IsEnabled}");
			if (host.Visible && ReplyAllButton.IsEnabled)
			{
				ReplyAllButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //ReplyEmailToAll

		/// <summary>
		/// Opens the transfer overview.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool TransferEmail(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, $"TransferEmail. Host Visible = {host.Visible}, TransferButton Enabled = {TransferButton.IsEnabled}");
			if (host.Visible && TransferButton.IsEnabled)
			{
				TransferButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
			}
			return (true);
		} //TransferEmail

		/// <summary>
		/// Adds own attachments and shows them as buttons in the send attachment view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MailEditor_AddAttachment(object sender, EventArgs e)
		{
			Dispatcher.Invoke(() =>
			{
				ownAttachments = parser.CreateAttachemnt();
				OwnAttachmentGrid.Children.Clear();
				var margin = new Thickness(2);
				var padding = new Thickness(3,0,0,0);
				foreach (var attachment in ownAttachments)
				{
					var button = new Button();
					button.Content = attachment.FileName;
					button.Template = (ControlTemplate)FindResource("AttachmentButton");
					// The tag holds the MimePart's hash code. attachmentButton_Click passes it
					// back to the parser to say which attachment to remove.
					button.Tag = attachment.GetHashCode();
					button.Margin = margin;
					button.Padding = padding;
					button.Click += attachmentButton_Click;
					OwnAttachmentGrid.Children.Add(button);
				}
			});
		}
		
		/// <summary>
		/// Applies the newly chosen dictionary to the spell checker and stores the language name so
		/// the next start selects it again.
		/// </summary>
		private void LanguageCombobox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			SetDictionarySelection();
			nHunspellDictionary.SaveCurrentDictionary(
				LanguageCombobox.SelectedItem.ToString());
		}

		/// <summary>
		/// Removes attachments in the send attachment view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void attachmentButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "attachmentButton_Click");
			if (sender is Button button)
			{
				Dispatcher.Invoke(() =>
				{
					var btn = sender as Button;
					var removalhashCode = (int)btn.Tag;
					ownAttachments = parser.RemoveAttachment(removalhashCode);
					OwnAttachmentGrid.Children.Clear();
					var margin = new Thickness(2);
					var padding = new Thickness(3, 0, 0, 0);
					foreach (var attachment in ownAttachments)
					{
						var attachmentbutton = new Button();
						attachmentbutton.Content = attachment.FileName;
						attachmentbutton.Template = (ControlTemplate)FindResource("AttachmentButton");
						attachmentbutton.Tag = attachment.GetHashCode();
						attachmentbutton.Margin = margin;
						attachmentbutton.Padding = padding;
						attachmentbutton.Click += attachmentButton_Click;
						OwnAttachmentGrid.Children.Add(attachmentbutton);
					}
				});
			}
		}

		/// <summary>
		/// Removes the send attachment view.
		/// </summary>
		private void ClearAttachments()
		{
			parser.ClearAllAttachments();
			OwnAttachmentGrid.Children.Clear();
		}

		#region Mail

		/// <summary>
		/// When an email fails to get sent, shows error dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mailtransporter_MailSentError(object sender, MailErrorEventArgs e)
		{
			Log.LogWarningLowLevel(logId, "mailtransporter_MailSentError, error = " + e.ErrorDesc);
			var dialog = new MdiMessageBoxDialog(
				lang.MailSentError + "\n Reason: "+e.ErrorDesc,
				lang.MailErrorTitle,
				System.Windows.Forms.MessageBoxButtons.OK
				);
			dialog.ShowDialog();
			SendingMail = 0;
			SendingButtonEnabled = true;
		}
		
		/// <summary>
		/// Inserts the chosen standard message's HTML into the editor.
		/// </summary>
		private void StandardEmailMessage_InsertMessage(object sender, StandardMessageEventArgs e)
		{
			WpfHtmlEditor.Content.InsertHtml(e.Messsage);
		}

		/// <summary>
		/// Posts the refresh to the control's dispatcher with BeginInvoke, so the manager can raise
		/// this event from any thread without blocking.
		/// </summary>
		private void standardemailmessagemanager_MessagesChanged(object sender, EventArgs e)
		{
			Dispatcher.BeginInvoke(new Action(() =>
			{
				StandardEmailMessage.Messages = standardemailmessagemanager.Messages.ToArray();
			}));
		}

		/// <summary>
		/// When an email has been sent resolve the channel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mailtransporter_MailSent(object sender, EventArgs e)
		{
			SendingMail = 0;
			SendingButtonEnabled = true;
			StateMachine.ChannelResolved(Channel.ZyTag, "", GateKeeperConstants.ChannelResults.RESOLVED);
			Log.LogOkLowLevel(logId, "mailtransporter_MailSent, Mail Resolved");
		}

		/// <summary>
		/// If an email has failed to fetch, show error dialog with a retry button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mailtransporter_MailError(object sender, MailErrorEventArgs e)
		{
			Log.LogWarningLowLevel(logId, "mailtransporter_MailError, error = " + e.ErrorDesc);
			ReceivingMail = 0;
			var dialog = new MdiMessageBoxDialog(
				lang.MailNotFound,
				lang.MailErrorTitle,
				System.Windows.Forms.MessageBoxButtons.RetryCancel
				);
			var result = dialog.ShowDialog();
			dialog.AlwaysOnTop();
			Log.LogOkLowLevel(logId, $"mailtransporter_MailError, Dialog result = {result}");
			if (result == Retry)
			{
				TryFetchMail();
			}
			else if (result == Cancel)
			{
				StateMachine.ChannelResolved(Channel.ZyTag, "", GateKeeperConstants.ChannelResults.SUCCESS);
				Hide();
			}
				
		}
		
		private bool IsValidEmail(string email)
		{
			try
			{
				var addresses = email.Split(new[] { ';', ',', ' ' }).Where(a => !string.IsNullOrWhiteSpace(a)).ToList();
				if (addresses.Count == 0)
				{
					return false;
				}
				foreach (var address in addresses)
				{
					var addr = new MailAddress(address.Trim());
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		private void SetSendButtonEnabled()
		{
			// To must be filled and parse as a MailAddress. Cc and Bcc may be empty, but when
			// filled they must parse too. Each address in a field, separated by ';', ',' or ' ', must parse.
			SendingButtonEnabled = 
				(!string.IsNullOrEmpty(ToTokenEdit.Text) && IsValidEmail(ToTokenEdit.Text)) &&
				(string.IsNullOrEmpty(CcTokenEdit.Text) || (IsValidEmail(CcTokenEdit.Text))) &&
				(string.IsNullOrEmpty(BccTokenEdit.Text) || (IsValidEmail(BccTokenEdit.Text)))
				;
		}

		/// <summary>
		/// The To, Cc and Bcc TextChanged handlers all re-evaluate the send button, so the button
		/// follows every edit of any of the three fields.
		/// </summary>
		private void ToTokenEdit_TextChanged(object sender, TextChangedEventArgs e)
		{
			SetSendButtonEnabled();
		}

		private void BccTokenEdit_TextChanged(object sender, TextChangedEventArgs e)
		{
			SetSendButtonEnabled();
		}

		private void CcTokenEdit_TextChanged(object sender, TextChangedEventArgs e)
		{
			SetSendButtonEnabled();
		}
		
		/// <summary>
		/// Bound-state flag for the send button. Setting it to true also records lastTimeEnabled.
		/// PropertyChanged is raised on every set, even when the value does not change.
		/// </summary>
		public bool SendingButtonEnabled
		{
			get { return sendingbuttonenabled; }
			set
			{
				if (value)
				{
					lastTimeEnabled = DateTime.Now;
				}
				sendingbuttonenabled = value;
				OnPropertyChanged("SendingButtonEnabled");
			}
		}

		/// <summary>
		/// When an email has been fetched, update all labels and textboxes in the mail handling window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mailtransporter_MailFetched(object sender, EventArgs e)
		{
			Dispatcher.Invoke(() =>
			{
				ReceivingMail = 0;
				var attachmentnames = GetAttachmentNames();

				// Each address list is joined with ", " so several senders or recipients fit on
				// one line.
				FromToken.Text = string.Join(", ", mailtransporter.LastMimeMessage.From);
				CcToken.Text = string.Join(", ", mailtransporter.LastMimeMessage.Cc);
				ToToken.Text = string.Join(", ", mailtransporter.LastMimeMessage.To);
				SubjectLabel.Text = mailtransporter.LastMimeMessage.Subject;

				AttachmentComboBox.ItemsSource = attachmentnames;
				AttachmentComboBox.SelectedIndex = 0;

				if (!string.IsNullOrEmpty(mailtransporter.LastMimeMessage.HtmlBody))
				{
					var bodyHtml = parser.FindAndReplaceImgLinks(mailtransporter.LastMimeMessage.HtmlBody, mailtransporter.LastMimeMessage);
					// Only for the first mail after start: loads the body, switches through
					// WYSIWYG back to Design, and then restores the initial empty document. The
					// real load below then runs as it does for every later mail.
					if (firstMailAfterStartup)
					{
						firstMailAfterStartup = false;
						WpfHtmlEditor.EditorMode = EditorModes.Design;
						WpfHtmlEditor.Content.SetBodyHtml(bodyHtml);
						WpfHtmlEditor.EditorMode = EditorModes.WYSIWYG;
						WpfHtmlEditor.EditorMode = EditorModes.Design;
						WpfHtmlEditor.Content.SetBodyHtml("");
						WpfHtmlEditor.DocumentHtml = initialDocumentHTML;
						WpfHtmlEditor.Content.ClearContent();
						
					}
					// The body is set in Design mode, and the editor is switched to WYSIWYG only
					// at the end, after the baseline length has been taken.
					WpfHtmlEditor.EditorMode = EditorModes.Design;
					WpfHtmlEditor.Content.SetBodyHtml(bodyHtml);
				}
				else
				{
					if (firstMailAfterStartup)
					{
						firstMailAfterStartup = false;
						WpfHtmlEditor.EditorMode = EditorModes.Design;
						WpfHtmlEditor.Content.InsertText(parser.FindAndReplaceImgLinks(mailtransporter.LastMimeMessage.TextBody, mailtransporter.LastMimeMessage));
						WpfHtmlEditor.EditorMode = EditorModes.WYSIWYG;
						WpfHtmlEditor.EditorMode = EditorModes.Design;
						WpfHtmlEditor.Content.SetBodyHtml("");
						WpfHtmlEditor.DocumentHtml = initialDocumentHTML;
						WpfHtmlEditor.Content.ClearContent();
					}
					// For plain text the old content is cleared first, because InsertText adds to
					// the document rather than replacing it.
					WpfHtmlEditor.EditorMode = EditorModes.Design;
					WpfHtmlEditor.Content.ClearContent();
					WpfHtmlEditor.Content.InsertText(parser.FindAndReplaceImgLinks(mailtransporter.LastMimeMessage.TextBody, mailtransporter.LastMimeMessage));
				}
				// Baseline for edit detection. If a reply later adds 300 characters to a
				// 5000-character document, the length becomes 5300 and close, spam, postpone and
				// transfer ask before discarding. An edit that keeps the length unchanged goes
				// unnoticed.
				originalmailsize = WpfHtmlEditor.DocumentHtml.Length;
				// WYSIWYG marks the reading state. The action handlers skip the discard check
				// while the editor is in this mode.
				WpfHtmlEditor.EditorMode = EditorModes.WYSIWYG;
			});
		}

		#endregion

		/// <summary>
		/// Handles StateMachine channelchanged events,
		/// when the mail data is updated show the window
		/// and when the mail has been resolved hide the window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChannelChanged(object sender, StateMachine.StateMachineEvents.ChannelsChangedEventArgs e)
		{
			Log.LogOkLowLevel(logId, $"ChannelChanged. EventType = {e.EventType}");
			if (Channel == null)
			{
				if (StateMachine.GetHandlingMail(out var mailchannel))
				{
					Log.LogOkLowLevel(logId, $"ChannelChanged. HandlingMail (Show), mailchannel state = {mailchannel.State}, Type = {mailchannel.Type}");
					// Channel is assigned before ChangeToOpenedLayout because that method asks the
					// lookup service whether this channel supports a lookup.
					Channel = mailchannel;
					ChangeToOpenedLayout();
					ResetFields();
					LogMail(Channel);
					// Starts the fetch. The window is shown right after, while the message is
					// still being received.
					SetInformation();
					Show();
				}
			}
			else
			{
				// Matches by Equals, so the event must carry an object equal to the open channel.
				// Channels that do not match are ignored.
				var mailChannel = e.Channels.FirstOrDefault(x => x.Equals(Channel));
				if (mailChannel != null)
				{
					if(e.EventType == global::StateMachine.StateMachineEvents.ChannelEventType.Removed || mailChannel.State != GateKeeperConstants.ChannelStates.CHANNELSTATE_HANDLING)
					{
						Log.LogOkLowLevel(logId, $"ChannelChanged. HandlingMail (Hide), eventChannel state = {mailChannel.State}, Type = {mailChannel.Type}");
						// Cleared before ResetMail so that the SetInformation call inside
						// ResetMail sees no channel and does not start a new fetch.
						Channel = null;
						ResetMail();
						ClearTransferDropDown();
						Hide();
					}
					else
					{
						SetInformation();
					}
				}
			}		
		} //ChannelChanged

		/// <summary>
		/// Writes the channel's tag, state, sender, recipients and subject to the log. The sender
		/// is the extension alone when the name is empty, otherwise "Name(Extension)".
		/// </summary>
		private void LogMail(ChannelData channel)
		{
			Log.LogOkLowLevel(logId, "New mail (state:" + channel.State + "): " + channel.ZyTag + ":"
				+ "\nfrom: " + (String.IsNullOrEmpty(channel.Name) ? channel.Extension : channel.Name + "(" + channel.Extension + ")")
				+ "\nto: " + channel.MailTo
				+ "\ncc: " + channel.MailCc
				+ "\nSubject: " + channel.MailSubject);
		} //LogMail
		
		/// <summary>
		/// Hide the mail handling window and set all labels to empty strings.
		/// </summary>
		private void ResetMail()
		{
			Dispatcher.Invoke(() =>
			{
				ChangeToOpenedLayout();
				ResetFields();
				WpfHtmlEditor.EditorMode = EditorModes.Design;
				WpfHtmlEditor.Content.SetBodyHtml("");
				WpfHtmlEditor.DocumentHtml = initialDocumentHTML;
				WpfHtmlEditor.Content.ClearContent();
				ForwardTextAlreadyInserted = false;
				var attachmentNames = new List<string>();
				AttachmentComboBox.ItemsSource = attachmentNames;
				Channel = null;
				SetInformation();
			});
		}

		/// <summary>
		/// Shows the channel's sender, recipients and subject right away, or blanks them when
		/// Channel is null, and clears own attachments. For a mail channel it then marks receiving,
		/// starts the fetch and fills the info panel. MailFetched later overwrites the headers with
		/// the values from the fetched message.
		/// </summary>
		private void SetInformation()
		{
			Dispatcher.Invoke(() =>
			{
				if (Channel == null)
				{
					FromToken.Text = "";
				}
				else
				{
					FromToken.Text = (String.IsNullOrEmpty(Channel.Name) ? Channel.Extension : Channel.Name + "(" + Channel.Extension + ")");
				}
				ToToken.Text = Channel?.MailTo ?? "";
				CcToken.Text = Channel?.MailCc ?? "";
				SubjectLabel.Text = Channel?.MailSubject ?? "";
				ClearAttachments();
			});
			if (Channel != null && Channel.IsMail)
			{
				// Reset to 0 by MailFetched or MailError, whichever the fetch ends with.
				ReceivingMail = 1;
				TryFetchMail();
				ChannelInfoChanged(true, Channel?.GetFullChannelInfo());
			}
		}

		/// <summary>
		/// The mail channel currently shown, or null when none is open. ChannelChanged sets it,
		/// ResetMail clears it, and the send, transfer and lookup paths read it.
		/// </summary>
		private ChannelData Channel { get; set; }
		private ReasonCodeData SpamReasons { get; set; }
		private ReasonCodeData CloseReasons { get; set; }
		private ReasonCodeData MailPostpone { get; set; }

		/// <summary>
		/// Fill MailInfoControl with the current channel and its information.
		/// </summary>
		/// <param name="cached"></param>
		/// <param name="channelInfo"></param>
		private void ChannelInfoChanged(bool cached, ChannelInformation channelInfo)
		{
			if (Channel != null)
			{
				MailInfo.Channel = Channel;
				MailInfo.ChannelInformation = channelInfo;
			} //if
		} //ChannelInfoChanged

		/// <summary>
		/// Get the mime message from the mail server. (depends on MailTransporter)
		/// </summary>
		private void TryFetchMail()
		{
			uint uid = uint.MaxValue;

			try
			{
				uint.TryParse(Channel.ChannelId, out uid);
				mailtransporter.FetchMail(Channel.QueueId, Channel.ZyTag, uid);
			}
			catch (Exception e)
			{
				Log.LogExceptionLowLevel(logId, "Failed to parse id before fetching mail where ID was:" + Channel.ChannelId, e);
				mailtransporter.FetchMail(Channel.QueueId, Channel.ZyTag, uid);
			}

		} //TryFetchMail

		/// <summary>
		/// Return a list describing the attachments in the mail.
		/// </summary>
		/// <returns></returns>
		private List<AttachmentBlob> GetAttachmentNames()
		{
			var attachmentNames = new List<AttachmentBlob>();

			if (mailtransporter.LastMimeMessage == null)
			{
				Log.LogOkLowLevel(logId, $"LastMimeMessage was null whilte getting attachmentnames");
				return (attachmentNames);
			}

			var id = "";
			var desc = "";
			if (mailtransporter.LastMailMessage != null)
			{
				id = Channel.ZyTag;
				desc = mailtransporter.LastMailMessage.Uid.ToString();
			}

			Log.LogOkLowLevel(logId, $"{mailtransporter.LastMimeMessage.Attachments.Count()}" +
				$" attachment filenames found in the email with ID:{id} and UID:{desc}");

			// Counts how often each file name has been seen. The first "a.pdf" is kept as is, the
			// second becomes "a(1).pdf" and the third "a(2).pdf", while the original name is kept
			// alongside for retrieval.
			Dictionary<string, int> filenames = new Dictionary<string, int>();

			foreach (var mimePart in mailtransporter.LastMimeMessage.Attachments.OfType<MimePart>())
			{
				var filename = mimePart.FileName ?? string.Empty;
				AttachmentBlob newname;

				if (!filenames.ContainsKey(filename))
				{
					filenames.Add(filename, 0);
					newname = new AttachmentBlob(filename, filename, 0);
				}
				else
				{
					int count = 0;
					filenames.TryGetValue(filename, out count);

					filenames[filename] = ++count;
					newname = new AttachmentBlob(AppendFilename(filename, count.ToString()), filename, count);
				}

				attachmentNames.Add(newname);
			}

			int filecount = 0;
			// Counts every MessagePart, attachment or not, and is passed as the entry's index.
			// Unnamed attached messages get AttachmentMessage1.eml, AttachmentMessage2.eml and so
			// on from filecount.
			int attachmentid = 0;
			foreach (var messagePart in mailtransporter.LastMimeMessage.Attachments.OfType<MessagePart>())
			{
				if (messagePart.IsAttachment)
				{
					var name = messagePart.ContentDisposition.FileName;
					AttachmentBlob attachment;

					if (string.IsNullOrEmpty(name))
					{
						name = $"AttachmentMessage{++filecount}.eml";
						attachment = new AttachmentBlob(name, messagePart.Message.MessageId, attachmentid);
					}
					else
					{
						attachment = new AttachmentBlob(name, messagePart.Message.MessageId, attachmentid);
					}
					attachmentNames.Add(attachment);
				}

				attachmentid++;
			}

			foreach (var multipart in mailtransporter.LastMimeMessage.Attachments.OfType<Multipart>())
			{
				Log.LogOkLowLevel(logId, "Multipart attachment found but not handled with name: " + multipart.ContentDisposition.FileName);
			}

			// Counted before the summary is inserted, so exactly one real entry reads "1
			// Attachment". Zero or several use the plural text, for example "0 Attachments".
			if (attachmentNames.Count == 1)
			{
				attachmentNames.Insert(0, new AttachmentBlob(attachmentNames.Count + " " + lang.Attachment, "", -1));
			}
			else
			{
				attachmentNames.Insert(0, new AttachmentBlob(attachmentNames.Count + " " + lang.Attachments, "", -1));
			}

			return attachmentNames;
		}

		/// <summary>
		/// Puts the suffix in parentheses before the extension. ("report.pdf", "2") gives
		/// "report(2).pdf", and ("notes", "2") gives "notes(2)".
		/// </summary>
		private string AppendFilename(string filename, string appendstring)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(Path.GetFileNameWithoutExtension(filename));
			builder.Append("(");
			builder.Append(appendstring);
			builder.Append(")");
			builder.Append(Path.GetExtension(filename));
			return builder.ToString();
		}

		/// <summary>
		/// Mark mail as spam, if the mail has been edited bring up a dialog that warns about discarding all changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SpamButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "SpamButton_Click");

			if (WpfHtmlEditor.EditorMode != EditorModes.WYSIWYG)
			{
				if (WpfHtmlEditor.DocumentHtml.Length == originalmailsize)
				{
					StateMachine.PromptReasonCodes(
						global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionOther,
						SpamReasons, Channel);
				}
				else
				{
					var mdiMessageBoxDialog = new MdiMessageBoxDialog(
						lang.DiscardWarning.Replace("[action]", lang.ActionMarkAsSpam),
						lang.DiscardWarningTitle,
						System.Windows.Forms.MessageBoxButtons.OKCancel
						);
					if (mdiMessageBoxDialog.ShowDialog() == OK)
					{
						StateMachine.PromptReasonCodes(
							global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionOther,
							SpamReasons, Channel); 
					}
				}
			}
			else
			{
				StateMachine.PromptReasonCodes(
					global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionOther,
					SpamReasons, Channel); 
			}
		}

		/// <summary>
		/// Sends the written mail with the entered subject and recipients, and saves new recipients for autocompletion.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SendButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "SendButton_Click");

			if (Channel != null && Channel.IsMail)
			{
				SendingMail = 1;
				SendingButtonEnabled = false;
				var newmail = parser.BuildMimeBodyWithoutOldHTML(
						mailtransporter.LastMimeMessage,
						WpfHtmlEditor.Content.GetFormattedPlainText(),
						WpfHtmlEditor.DocumentHtml,
						IncludOriginalAttachmentsCheckbox.IsChecked);

				// The subject box text is passed as the first argument of SendMail.
				var from = SubjectTokenEdit.Text;
				var to = ToTokenEdit.Text;
				var cc = CcTokenEdit.Text;
				var bcc = BccTokenEdit.Text;
				
				mailtransporter.SendMail(from, newmail, to, cc, bcc);
				
				if (toChanged) mailWindowEmailList.UpdateEmailList(to);
				if (ccChanged) mailWindowEmailList.UpdateEmailList(cc);
				if (bccChanged) mailWindowEmailList.UpdateEmailList(bcc);
				// The list is saved once, however many fields changed. The flags are then reset so
				// the next send only adds newly typed addresses.
				if (toChanged || ccChanged || bccChanged)
				{
					mailWindowEmailList.SaveEmailList();
				}
				toChanged = ccChanged = bccChanged = false;
			}
		} //SendButton_Click

		/// <summary>
		/// Close mail, if the mail has been edited bring up a dialog that warns about discarding all changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, $"CloseButton_Click. EditorMode = {WpfHtmlEditor.EditorMode}");

			if (WpfHtmlEditor.EditorMode != EditorModes.WYSIWYG)
			{
				if (WpfHtmlEditor.DocumentHtml.Length == originalmailsize)
				{
					StateMachine.PromptReasonCodes(
						global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionClose,
						CloseReasons, Channel);
				}
				else
				{
					var mdiMessageBoxDialog = new MdiMessageBoxDialog(
						lang.DiscardWarning.Replace("[action]", lang.ActionCloseEmail),
						lang.DiscardWarningTitle,
						System.Windows.Forms.MessageBoxButtons.OKCancel
						);
					if (mdiMessageBoxDialog.ShowDialog() == OK)
					{
						StateMachine.PromptReasonCodes(
							global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionClose,
							CloseReasons, Channel); 
					}
				}
			}
			else
			{
				StateMachine.PromptReasonCodes(
					global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionClose,
					CloseReasons, Channel);
			}
		} //CloseButton_Click

		/// <summary>
		/// Postpone mail, if the mail has been edited bring up a dialog that warns about discarding all changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PostponeButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, $"PostponeButton_Click. EditorMode = {WpfHtmlEditor.EditorMode}");

			if (WpfHtmlEditor.EditorMode != EditorModes.WYSIWYG)
			{
				if (WpfHtmlEditor.DocumentHtml.Length == originalmailsize)
				{
					StateMachine.PromptReasonCodes(
						global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionPostpone,
						MailPostpone, Channel);
				}
				else
				{
					var mdiMessageBoxDialog = new MdiMessageBoxDialog(
						lang.DiscardWarning.Replace("[action]", lang.ActionPostpone),
						lang.DiscardWarningTitle,
						System.Windows.Forms.MessageBoxButtons.OKCancel
						);
					if (mdiMessageBoxDialog.ShowDialog() == OK)
					{
						StateMachine.PromptReasonCodes(
							global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionPostpone,
							MailPostpone, Channel); 
					}
				}
			}
			else
			{
				StateMachine.PromptReasonCodes(
					global::StateMachine.ReasonCodes.ReasonCodeControl.ReasonCodeFor.ActionPostpone,
					MailPostpone, Channel);
			}
		} //PostponeButton_Click

		/// <summary>
		/// Inserts a signature to the email.
		/// </summary>
		private void InsertSignature()
		{
			if (!signatureAlreadyInserted && !string.IsNullOrEmpty(signature))
			{
				WpfHtmlEditor.Content.InsertHtml("<br>");
				WpfHtmlEditor.Content.InsertHtml(signature);
				WpfHtmlEditor.Content.InsertHtml("<br>");
				WpfHtmlEditor.Caret.SetCaretAtHome();
				signatureAlreadyInserted = true;
			}
		}

		/// <summary>
		/// Enables media answer functionality.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReplyButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "ReplyButton_Click");

			ToTokenSuggestions.Visibility = Visibility.Hidden;
			CcTokenSuggestions.Visibility = Visibility.Hidden;
			BccTokenSuggestions.Visibility = Visibility.Hidden;
			
			if (mailtransporter.LastMailMessage != null && mailtransporter.LastMimeMessage != null)
			{
				// Must come before the fields are filled, because it ends with ResetFields, which
				// clears To, Cc, Bcc and the subject.
				ChangeToAnswerLayout();
				SubjectTokenEdit.Text = Re + mailtransporter.LastMimeMessage.Subject;
				string replyto = "";
				if (mailtransporter.LastMimeMessage.ReplyTo.Count > 0)
				{
					foreach (var adress in mailtransporter.LastMimeMessage.ReplyTo.Mailboxes)
					{
						replyto = replyto + (adress.Address + ";");
					}
				}
				else
				{
					foreach (var adress in mailtransporter.LastMimeMessage.From.Mailboxes)
					{
						replyto = replyto + (adress.Address + ";");
					}
				}

				ToTokenEdit.Text = replyto.TrimEnd(';');
				CcTokenEdit.Text = "";
				BccTokenEdit.Text = "";
				IncludOriginalAttachmentsCheckbox.IsChecked = false;
				// Set after the To text. The TextChanged check run by that assignment is
				// overridden here.
				SendingButtonEnabled = true;
				
				if (!ForwardTextAlreadyInserted)
				{
					// The quote is framed by horizontal rules with a blank line on each side. The
					// caret then goes to the start, where the signature is inserted.
					WpfHtmlEditor.Content.InsertHtml("<br>");
					WpfHtmlEditor.Content.InsertHorizontalRule();
					WpfHtmlEditor.Content.InsertText(parser.CreateForwardText(mailtransporter.LastMimeMessage));
					WpfHtmlEditor.Content.InsertHorizontalRule();
					WpfHtmlEditor.Content.InsertHtml("<br>");
					ForwardTextAlreadyInserted = true;
					WpfHtmlEditor.Caret.SetCaretAtHome();
				}
				InsertSignature();
			}
		}

		/// <summary>
		/// Enables the reply all functionality.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReplyAllButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "ReplyAllButton_Click");

			ToTokenSuggestions.Visibility = Visibility.Hidden;
			CcTokenSuggestions.Visibility = Visibility.Hidden;
			BccTokenSuggestions.Visibility = Visibility.Hidden;
			
			if (mailtransporter.LastMailMessage != null && mailtransporter.LastMimeMessage != null)
			{
				ChangeToAnswerLayout();
				SubjectTokenEdit.Text = Re + mailtransporter.LastMimeMessage.Subject;
				string replyto = "";
				if (mailtransporter.LastMimeMessage.ReplyTo.Count > 0)
				{
					foreach (var adress in mailtransporter.LastMimeMessage.ReplyTo.Mailboxes)
					{
						replyto = replyto + (adress.Address + ";");
					}
				}
				else
				{
					foreach (var adress in mailtransporter.LastMimeMessage.From.Mailboxes)
					{
						replyto = replyto + (adress.Address + ";");
					}
				}

				ToTokenEdit.Text = replyto.TrimEnd(';');
				
				var cc = "";
				// Compared case-insensitively against each Cc address, so the queue's own address
				// is left out of the reply's Cc.
				var agentqueue = StateMachine.GetQueueNumber(Channel.Queue);
				foreach (var adress in mailtransporter.LastMimeMessage.Cc.Mailboxes)
				{
					if(!String.Equals(adress.Address, agentqueue , StringComparison.CurrentCultureIgnoreCase))
					{
						cc = cc + (adress.Address + ";");
					}
				}
				CcTokenEdit.Text = cc.TrimEnd(';');
				
				IncludOriginalAttachmentsCheckbox.IsChecked = false;
				SendingButtonEnabled = true;
				
				if (!ForwardTextAlreadyInserted)
				{
					WpfHtmlEditor.Content.InsertHtmlBetweenHead("<br>");
					WpfHtmlEditor.Content.InsertText(parser.CreateForwardText(mailtransporter.LastMimeMessage));
					ForwardTextAlreadyInserted = true;
					WpfHtmlEditor.Caret.SetCaretAtHome();
				}
				InsertSignature();
			}
		}

		/// <summary>
		/// Enables the forward functionality.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ForwardButton_Click(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "ForwardButton_Click");

			ToTokenSuggestions.Visibility = Visibility.Hidden;
			CcTokenSuggestions.Visibility = Visibility.Hidden;
			BccTokenSuggestions.Visibility = Visibility.Hidden;
			
			if (mailtransporter.LastMailMessage != null && mailtransporter.LastMimeMessage != null)
			{
				ChangeToAnswerLayout();
				SubjectTokenEdit.Text = Fwd + mailtransporter.LastMimeMessage.Subject;
				IncludOriginalAttachmentsCheckbox.IsChecked = true;
				SendingButtonEnabled = false;
				
				if (!ForwardTextAlreadyInserted)
				{
					WpfHtmlEditor.Content.InsertHtmlBetweenHead("<br>");
					WpfHtmlEditor.Content.InsertText(parser.CreateForwardText(mailtransporter.LastMimeMessage));
					ForwardTextAlreadyInserted = true;
					WpfHtmlEditor.Caret.SetCaretAtHome();
				}
				InsertSignature();
			}
		}

		/// <summary>
		/// Changes layout so that it can asnwer a mail.
		/// </summary>
		private void ChangeToAnswerLayout()
		{
			Dispatcher.Invoke(() =>
			{
				SubjectLabelBorder.Visibility = Visibility.Collapsed;
				AttachmentBorder.Visibility = Visibility.Visible;
				Headers.Visibility = Visibility.Collapsed;
				HeadersEdit.Visibility = Visibility.Visible;
				AnswersButtonPanel.Visibility = Visibility.Collapsed;
				WpfHtmlEditorBorder.Visibility = Visibility.Visible;
				TopLeftGridRow.MinHeight = 150;
				ActiveEmailRow.Height = new GridLength(130, GridUnitType.Pixel);
				ReplyButton.Template = (ControlTemplate)FindResource("LightBlueButton");
				ReplyAllButton.Template = (ControlTemplate)FindResource("LightBlueButton");
				ForwardButton.Template = (ControlTemplate)FindResource("LightBlueButton");
				StandardEmailMessage.Active = true;
				
				// Toolbars and mode are only changed once the editor has loaded. Before that,
				// WpfHtmlEditor_OnLoaded sets up the toolbars.
				if (WpfHtmlEditor.IsLoaded)
				{
					WpfHtmlEditor.Toolbar1.Visibility = Visibility.Visible;
					WpfHtmlEditor.Toolbar2.Visibility = Visibility.Visible;
					WpfHtmlEditor.EditorMode = EditorModes.Design;
				}
				ResetFields();
			});
		}

		/// <summary>
		/// Changes layout so that the received mail can be read.
		/// </summary>
		private void ChangeToOpenedLayout()
		{
			Dispatcher.Invoke(() =>
			{
				SubjectLabelBorder.Visibility = Visibility.Visible;
				AnswersButtonPanel.Visibility = Visibility.Visible;
				AttachmentBorder.Visibility = Visibility.Visible;
				HeadersEdit.Visibility = Visibility.Collapsed;
				Headers.Visibility = Visibility.Visible;
				MailInfo.LookupButton.IsEnabled = callerLookup.HasLookup(Channel);

				StandardEmailMessage.Active = false;
				TopLeftGridRow.MinHeight = 106;
				ActiveEmailRow.Height = new GridLength(109, GridUnitType.Pixel);
				ReplyButton.Template = (ControlTemplate)FindResource("AttentionBlueButton");
				ReplyAllButton.Template = (ControlTemplate)FindResource("AttentionBlueButton");
				ForwardButton.Template = (ControlTemplate)FindResource("AttentionBlueButton");
				
				if (WpfHtmlEditor.IsLoaded)
				{
					WpfHtmlEditor.Toolbar1.Visibility = Visibility.Collapsed;
					WpfHtmlEditor.Toolbar2.Visibility = Visibility.Collapsed;
					WpfHtmlEditorBorder.Visibility = Visibility.Visible;
					WpfHtmlEditor.EditorMode = EditorModes.WYSIWYG;
				}
				signatureAlreadyInserted = false;
			});
		}

		/// <summary>
		/// Sets the all the token textboxes and the subject textbox to empty strings.
		/// </summary>
		private void ResetFields()
		{
			Dispatcher.Invoke(() =>
			{
				ToTokenEdit.Text = "";
				CcTokenEdit.Text = "";
				BccTokenEdit.Text = "";
				SubjectTokenEdit.Text = "";
				FromToken.Text = "";
				ToToken.Text = "";
				CcToken.Text = "";
				SubjectLabel.Text = "";
				StandardEmailMessage.ClearFilter();
			});
		}

		/// <summary>
		/// Drops the transfer selection and shows the localized prompt text in its place.
		/// </summary>
		private void ClearTransferDropDown()
		{
			Dispatcher.Invoke(() =>
			{
				AgentTransferBox1.SelectedIndex = -1;
				AgentTransferBox1.Text = lang.SelectDestination;
			});
		}

		private bool sendingbuttonenabled;

		/// <summary>
		/// 1 while a send is in progress, otherwise 0. The change is announced through
		/// PropertyChanged.
		/// </summary>
		public int SendingMail
		{
			get { return (sendingmail); }
			set
			{
				sendingmail = value;
				OnPropertyChanged("SendingMail");
			}
		}

		/// <summary>
		/// 1 while a fetch is in progress, otherwise 0. The change is announced through
		/// PropertyChanged.
		/// </summary>
		public int ReceivingMail
		{
			get { return (receivingmail); }
			set
			{
				receivingmail = value;
				OnPropertyChanged("ReceivingMail");
			}
		}

		#region Transfer dropdown

		/// <summary>
		/// Replaced as a whole by SetTransferTargets rather than edited in place. The setter
		/// announces the new collection.
		/// </summary>
		public ObservableCollection<TransferTarget> TransferTargets
		{
			get { return (transfertargets); }
			set
			{
				transfertargets = value;
				OnPropertyChanged("TransferTargets");
			}
		}

		/// <summary>
		/// Each time the list opens it requests the agents, then requests the queues inside that
		/// callback. Targets are built only after both replies have arrived.
		/// </summary>
		private void OnTransferDropDownOpened(object sender, EventArgs e)
		{
			StateMachine.GetAllAgents(delegate (GateKeeperResult agentsResult, List<AgentData> agents)
			{
				StateMachine.GetAllQueues(delegate (GateKeeperResult queuesResult, QueuesAdded queues)
				{
					SetTransferTargets(agents, queues.Queues);
				});
			});
		}

		/// <summary>
		/// Offers agents that are ready, mail-enabled and not the current agent, and mail queues
		/// that are public and not the channel's own queue.
		/// </summary>
		private void SetTransferTargets(List<AgentData> agents, List<QueueData> queues)
		{
			var targets = new ObservableCollection<TransferTarget>();

			foreach (var agent in agents)
			{
				if (agent.Workstate == GateKeeperConstants.WorkStates.READY &&
					agent.MailEnabled)
				{
					if (agent.AgentId != StateMachine.OwnAgentId)
					{
						targets.Add(new TransferTarget(agent));
					}
				}
			}

			foreach (var queue in queues)
			{
				if (queue.Type == GateKeeperConstants.QueueTypes.MAIL)
				{
					if (queue.Name != Channel?.Queue)
					{
						if (queue.IsPublic)
						{
							targets.Add(new TransferTarget(queue));
						}
					}
				}
			}

			// Ordering by a bool puts false first, so queues come before agents, each group sorted
			// by display name. For example, queue "Support" and agents "Bo" and "Anna" appear as
			// Support, Anna, Bo.
			TransferTargets = new ObservableCollection<TransferTarget>(
				targets
				.OrderBy(i => i.TransferType == TransferTarget.TransferTargetType.Agent)
				.ThenBy(i => i.DisplayName)
			);
		}
		#endregion

		#region Implementation of INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged for the given name when there are subscribers.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Entry 0 is the summary line, so only later entries download an attachment. Resetting to
		/// 0 raises this handler again, and the guard ignores that call.
		/// </summary>
		private void AttachmentComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (AttachmentComboBox.SelectedIndex > 0)
			{
				mailtransporter.GetAttachment(AttachmentComboBox.SelectedValue as AttachmentBlob);
				AttachmentComboBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Open transfer email.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TransferButton_OnClick(object sender, RoutedEventArgs e)
		{
			Log.LogOkLowLevel(logId, $"TransferButton_OnClick. EditorMode = {WpfHtmlEditor.EditorMode}");

			lastTransferTime = DateTime.Now;

			if (WpfHtmlEditor.EditorMode != EditorModes.WYSIWYG)
			{
				if (WpfHtmlEditor.DocumentHtml.Length == originalmailsize)
				{
					if (AgentTransferBox1.SelectedItem != null && Channel != null)
					{
						var target = (TransferTarget)AgentTransferBox1.SelectedItem;
						Log.LogOkLowLevel(logId, $"TransferButton_OnClick. length equals originalmailsize (Hide). TransferType = {target.TransferType}");

						if (target.TransferType == TransferTarget.TransferTargetType.Agent)
						{
							var agent = target.Agent;
							StateMachine.MailAgentTransfer(agent.AgentId, Channel.ZyTag);
						}
						else if (target.TransferType == TransferTarget.TransferTargetType.Queue)
						{
							var queue = target.Queue;
							// The queue transfer takes the channel tag first and the queue id
							// second, the reverse order of the agent transfer.
							StateMachine.MailQueueTransfer(Channel.ZyTag, queue.Id);
						}
					}
				}
				else
				{
					var mdiMessageBoxDialog = new MdiMessageBoxDialog(
						lang.DiscardWarning.Replace("[action]", lang.ActionTransfer),
						lang.DiscardWarningTitle,
						System.Windows.Forms.MessageBoxButtons.OKCancel
						);
					if (mdiMessageBoxDialog.ShowDialog() == OK)
					{
						if (AgentTransferBox1.SelectedItem != null && Channel != null)
						{
							var target = (TransferTarget)AgentTransferBox1.SelectedItem;
							Log.LogOkLowLevel(logId, $"TransferButton_OnClick. length different from originalmailsize (Hide). TransferType = {target.TransferType}");

							if (target.TransferType == TransferTarget.TransferTargetType.Agent)
							{
								var agent = target.Agent;
								StateMachine.MailAgentTransfer(agent.AgentId, Channel.ZyTag);
							}
							else if (target.TransferType == TransferTarget.TransferTargetType.Queue)
							{
								var queue = target.Queue;
								StateMachine.MailQueueTransfer(Channel.ZyTag, queue.Id);
							}
						}
					}
				}
			}
			else
			{
				if (AgentTransferBox1.SelectedItem != null && Channel != null)
				{
					var target = (TransferTarget)AgentTransferBox1.SelectedItem;
					Log.LogOkLowLevel(logId, $"TransferButton_OnClick. (Hide). TransferType = {target.TransferType}");

					if (target.TransferType == TransferTarget.TransferTargetType.Agent)
					{
						var agent = target.Agent;
						StateMachine.MailAgentTransfer(agent.AgentId, Channel.ZyTag);
					}
					else if (target.TransferType == TransferTarget.TransferTargetType.Queue)
					{
						var queue = target.Queue;
						StateMachine.MailQueueTransfer(Channel.ZyTag, queue.Id);
					}
				}
			}
		}

		/// <summary>
		/// Show the mail handling window.
		/// </summary>
		private void Show()
		{
			Log.LogOkLowLevel(logId, "Show MailWindow");
			Dispatcher.Invoke(() =>
			{
				host.Show();
			});
		}

		/// <summary>
		/// Hide the mail handling window.
		/// </summary>
		private void Hide()
		{
			Dispatcher.Invoke(() =>
			{
				Log.LogOkLowLevel(logId, "Hide. Begin closing MailWindow");
				ClearAttachments();
				mailtransporter.DeleteTempAttachments();
				host.Hide();
			});
		} 

		#region WpfHtmlEditor functions

		/// <summary>
		/// Writes the editor's error to the console and logs the exception.
		/// </summary>
		private void WpfHtmlEditor_ErrorOccurred(object sender, ErrorEventArgs e)
		{
			Console.WriteLine("Bad things happened: " + e.Message + "\n" + e.Exception);
			Log.LogExceptionLowLevel(logId, "WpfHtmlEditor_ErrorOccurred", e.Exception);
		} //WpfHtmlEditor_ErrorOccurred

		/// <summary>
		/// Overwrites toolbarbuttons, and many other things that cant be done from xaml
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WpfHtmlEditor_OnLoaded(object sender, RoutedEventArgs e)
		{
			WpfHtmlEditor.ErrorOccurred += WpfHtmlEditor_ErrorOccurred;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Save.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.New.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.YouTubeVideo.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Image.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Open.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.BodyStyle.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.TitleInsert.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.FormatReset.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Symbol.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Table.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Search.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.PasteFromMSWord.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Undo.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Redo.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Subscript.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.SuperScript.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Copy.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Cut.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.Paste.Visibility = Visibility.Collapsed;
			
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.HTMLSourceEdit.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.ToolbarItemOverrider.ToolbarItems.HtmlPreview.Visibility = Visibility.Collapsed;
			
			WpfHtmlEditor.ToolbarFooter.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.Toolbar1.Visibility = Visibility.Collapsed;
			WpfHtmlEditor.Toolbar2.Visibility = Visibility.Collapsed;

			// An empty list means no dictionary files were found, so the choice is hidden.
			if (LanguageCombobox.Items.Count <= 0)
			{
				LanguageCombobox.Visibility = Visibility.Collapsed;
			}
			
			WpfHtmlEditor.SpellCheckOptions.IgnoreHtml = true;
			WpfHtmlEditor.SpellCheckOptions.IgnoreUrls = true;
			WpfHtmlEditor.SpellCheckOptions.IgnoreEmails = true;
			// The underline image is loaded from the application's base folder.
			WpfHtmlEditor.SpellCheckOptions.CurlyUnderlineImageFilePath = AppDomain.CurrentDomain.BaseDirectory + "curly_underline_for_spell_checker.gif";
			WpfHtmlEditor.SpellCheckOptions.CompleteAlertMessage = lang.SpellCheckCompleteAlertMessage;
			WpfHtmlEditor.Dialog.CreateSpellcheckerDialogMethod = () => new Dialog_Customization.Dialogs.SpellCheckerDialog
			{
				Options = WpfHtmlEditor.SpellCheckOptions,
				LanMisspelledWord = lang.SpellCheckMisspelledWord,
				LanNoReplacementWordSpecified = lang.SpellCheckNoReplacementWordSpecified,
				LanAddToDictionary = lang.SpellCheckAddToDictionary,
				LanChars = lang.SpellCheckChars,
				LanCurrentWord = lang.SpellCheckCurrentWord,
				LanDelete = lang.SpellCheckDelete,
				LanDeleteDuplicates = lang.SpellCheckDeleteDuplicates,
				LanDuplicateWord = lang.SpellCheckDuplicateWord,
				LanFrom = lang.SpellCheckFrom,
				LanIgnoreAll = lang.SpellCheckIgnoreAll,
				LanIgnoreOnce = lang.SpellCheckIgnoreOnce,
				LanMisspelled = lang.SpellCheckMisspelled,
				LanReplace = lang.SpellCheckReplace,
				LanReplaceAll = lang.SpellCheckReplaceAll,
				LanReplaceWith = lang.SpellCheckReplaceWith,
				LanReplacementWordLengthShouldNotExceed = lang.SpellCheckReplacementWordLengthShouldNotExceed,
				LanSpellCheck = lang.SpellCheckSpellCheck,
				LanWaitAlertMessage = lang.SpellCheckWaitAlertMessage,
				LanWord = lang.SpellCheckWord
			};
		}

		#endregion
		
		#region Autotext of To token
		/// <summary>
		/// Any key, even an arrow, marks To as typed in and refreshes the suggestions for the
		/// current text. The list is hidden when nothing matches or on Escape. Up and Down move the
		/// selection within bounds, starting at 0 when nothing valid is selected. With 3 items and
		/// index 2, Down keeps 2. Return appends the selected address.
		/// </summary>
		private void ToTokenEdit_OnKeyUp(object sender, KeyEventArgs e)
		{
			toChanged = true;
			ToTokenSuggestions.ItemsSource = mailWindowEmailList.GetAutoCompleteList(ToTokenEdit.Text);

			if (ToTokenSuggestions.Items.Count <= 0 || e.Key == Key.Escape)
			{
				ToTokenSuggestions.Visibility = Visibility.Hidden;
				return;
			}
			
			ToTokenSuggestions.Visibility = Visibility.Visible;
			
			if (e.Key == Key.Down || e.Key == Key.Up)
			{
				if (ToTokenSuggestions.SelectedIndex < 0 || ToTokenSuggestions.SelectedIndex >= ToTokenSuggestions.Items.Count)
				{
					ToTokenSuggestions.SelectedIndex = 0;
				}
				else if (e.Key == Key.Down && ToTokenSuggestions.SelectedIndex < ToTokenSuggestions.Items.Count - 1)
				{
					ToTokenSuggestions.SelectedIndex++;
				}
				else if (e.Key == Key.Up && ToTokenSuggestions.SelectedIndex > 0)
				{
					ToTokenSuggestions.SelectedIndex--;
				}
				ToTokenSuggestions.ScrollIntoView(ToTokenSuggestions.Items[ToTokenSuggestions.SelectedIndex]);
				return;
			}

			if (e.Key == Key.Return)
			{
				UpdateToToken();
			}
		}

		/// <summary>
		/// Wired to the mouse button press. It replaces the whole To text with the clicked item,
		/// whereas the Return key path appends through AppendAutoCompleteEmail.
		/// </summary>
		private void ToTokenSuggestions_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (((FrameworkElement)e.OriginalSource).DataContext != null)
			{
				ToTokenEdit.Text = ((FrameworkElement)e.OriginalSource).DataContext.ToString();
				ToTokenSuggestions.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Appends the selected suggestion to the existing To text and moves the caret to the end
		/// so typing can continue. It does nothing when no suggestion is selected.
		/// </summary>
		private void UpdateToToken()
		{
			if (ToTokenSuggestions.SelectedIndex >= 0 &&
				ToTokenSuggestions.SelectedIndex < ToTokenSuggestions.Items.Count)
			{
				ToTokenEdit.Text = mailWindowEmailList.AppendAutoCompleteEmail(ToTokenEdit.Text, ToTokenSuggestions.SelectedItems[0].ToString());
				ToTokenEdit.CaretIndex = ToTokenEdit.Text.Length;
				ToTokenSuggestions.Visibility = Visibility.Hidden;
			}
		}
		#endregion

		#region Autotext of Cc token
		/// <summary>
		/// Same keyboard handling as the To field, applied to Cc and its suggestion list.
		/// </summary>
		private void CcTokenEdit_OnKeyUp(object sender, KeyEventArgs e)
		{
			ccChanged = true;
			CcTokenSuggestions.ItemsSource = mailWindowEmailList.GetAutoCompleteList(CcTokenEdit.Text);

			if (CcTokenSuggestions.Items.Count <= 0 || e.Key == Key.Escape)
			{
				CcTokenSuggestions.Visibility = Visibility.Hidden;
				return;
			}
			
			CcTokenSuggestions.Visibility = Visibility.Visible;
			
			if (e.Key == Key.Down || e.Key == Key.Up)
			{
				if (CcTokenSuggestions.SelectedIndex < 0 || CcTokenSuggestions.SelectedIndex >= CcTokenSuggestions.Items.Count)
				{
					CcTokenSuggestions.SelectedIndex = 0;
				}
				else if (e.Key == Key.Down && CcTokenSuggestions.SelectedIndex < CcTokenSuggestions.Items.Count - 1)
				{
					CcTokenSuggestions.SelectedIndex++;
				}
				else if (e.Key == Key.Up && CcTokenSuggestions.SelectedIndex > 0)
				{
					CcTokenSuggestions.SelectedIndex--;
				}
				CcTokenSuggestions.ScrollIntoView(CcTokenSuggestions.Items[CcTokenSuggestions.SelectedIndex]);
				return;
			}

			if (e.Key == Key.Return)
			{
				UpdateCcToken();
			}
		}

		/// <summary>
		/// Replaces the whole Cc text with the clicked suggestion.
		/// </summary>
		private void CcTokenSuggestions_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (((FrameworkElement)e.OriginalSource).DataContext != null)
			{
				CcTokenEdit.Text = ((FrameworkElement)e.OriginalSource).DataContext.ToString();
				CcTokenSuggestions.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Appends the selected suggestion to Cc and moves the caret to the end.
		/// </summary>
		private void UpdateCcToken()
		{
			if (CcTokenSuggestions.SelectedIndex >= 0 &&
				CcTokenSuggestions.SelectedIndex < CcTokenSuggestions.Items.Count)
			{
				CcTokenEdit.Text = mailWindowEmailList.AppendAutoCompleteEmail(CcTokenEdit.Text, CcTokenSuggestions.SelectedItems[0].ToString());
				CcTokenEdit.CaretIndex = CcTokenEdit.Text.Length;
				CcTokenSuggestions.Visibility = Visibility.Hidden;
			}
		}
		#endregion

		#region Autotext of Bcc token
		/// <summary>
		/// Same keyboard handling as the To field, applied to Bcc and its suggestion list.
		/// </summary>
		private void BccTokenEdit_OnKeyUp(object sender, KeyEventArgs e)
		{
			bccChanged = true;
			BccTokenSuggestions.ItemsSource = mailWindowEmailList.GetAutoCompleteList(BccTokenEdit.Text);

			if (BccTokenSuggestions.Items.Count <= 0 || e.Key == Key.Escape)
			{
				BccTokenSuggestions.Visibility = Visibility.Hidden;
				return;
			}
			
			BccTokenSuggestions.Visibility = Visibility.Visible;
			
			if (e.Key == Key.Down || e.Key == Key.Up)
			{
				if (BccTokenSuggestions.SelectedIndex < 0 || BccTokenSuggestions.SelectedIndex >= BccTokenSuggestions.Items.Count)
				{
					BccTokenSuggestions.SelectedIndex = 0;
				}
				else if (e.Key == Key.Down && BccTokenSuggestions.SelectedIndex < BccTokenSuggestions.Items.Count - 1)
				{
					BccTokenSuggestions.SelectedIndex++;
				}
				else if (e.Key == Key.Up && BccTokenSuggestions.SelectedIndex > 0)
				{
					BccTokenSuggestions.SelectedIndex--;
				}
				BccTokenSuggestions.ScrollIntoView(BccTokenSuggestions.Items[BccTokenSuggestions.SelectedIndex]);
				return;
			}

			if (e.Key == Key.Return)
			{
				UpdateBccToken();
			}
		}

		/// <summary>
		/// Replaces the whole Bcc text with the clicked suggestion.
		/// </summary>
		private void BccTokenSuggestions_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (((FrameworkElement)e.OriginalSource).DataContext != null)
			{
				BccTokenEdit.Text = ((FrameworkElement)e.OriginalSource).DataContext.ToString();
				BccTokenSuggestions.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Appends the selected suggestion to Bcc and moves the caret to the end.
		/// </summary>
		private void UpdateBccToken()
		{
			if (BccTokenSuggestions.SelectedIndex >= 0 &&
				BccTokenSuggestions.SelectedIndex < BccTokenSuggestions.Items.Count)
			{
				BccTokenEdit.Text = mailWindowEmailList.AppendAutoCompleteEmail(BccTokenEdit.Text, BccTokenSuggestions.SelectedItems[0].ToString());
				BccTokenEdit.CaretIndex = BccTokenEdit.Text.Length;
				BccTokenSuggestions.Visibility = Visibility.Hidden;
			}
		}
		#endregion
		
		#region InsertStandardMessage
		/// <summary>
		/// Only in Design mode. Left Alt plus digit 1 to 9 inserts the matching filtered standard
		/// message. With Alt held, WPF reports the digit in SystemKey, so Alt+3 gives index 2. When
		/// fewer messages are listed, the keystroke passes on to the editor unchanged.
		/// </summary>
		private void WpfHtmlEditor_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (WpfHtmlEditor.EditorMode != EditorModes.Design)
				return;

			if (e.KeyboardDevice.IsKeyDown(Key.LeftAlt) && e.SystemKey >= Key.D1 && e.SystemKey <= Key.D9)
			{
				int index = e.SystemKey - Key.D1;
				var filteredItems = StandardEmailMessage.FilteredItems;
				if (index < filteredItems.Count)
				{
					var message = StandardEmailMessage.GetMessage(filteredItems[index]);
					WpfHtmlEditor.Content.InsertHtml(message);
					// Marked handled so the editor does not process the keystroke as well.
					e.Handled = true;
				}
			}
		}
		#endregion

		#region Minor things
		/// <summary>
		/// Opens the button's context menu anchored at the button. Its menu items run the reply,
		/// reply all and forward handlers.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			(sender as Button).ContextMenu.IsEnabled = true;
			(sender as Button).ContextMenu.PlacementTarget = (sender as Button);
			(sender as Button).ContextMenu.IsOpen = true;
		}

		/// <summary>
		/// Wired to both LostFocus and LostKeyboardFocus of the To field.
		/// </summary>
		private void ToTokenEdit_LostFocus(object sender, RoutedEventArgs e)
		{
			ToTokenSuggestions.Visibility = Visibility.Hidden;
		}

		private void ToTokenSuggestions_LostFocus(object sender, RoutedEventArgs e)
		{
			ToTokenSuggestions.Visibility = Visibility.Hidden;
		}

		private void CcTokenEdit_LostFocus(object sender, RoutedEventArgs e)
		{
			CcTokenSuggestions.Visibility = Visibility.Hidden;
		}

		private void CcTokenSuggestions_LostFocus(object sender, RoutedEventArgs e)
		{
			CcTokenSuggestions.Visibility = Visibility.Hidden;
		}

		private void BccTokenEdit_LostFocus(object sender, RoutedEventArgs e)
		{
			BccTokenSuggestions.Visibility = Visibility.Hidden;
		}

		private void BccTokenSuggestions_LostFocus(object sender, RoutedEventArgs e)
		{
			BccTokenSuggestions.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Entering the editor closes every open suggestion list.
		/// </summary>
		private void WpfHtmlEditor_GotFocus(object sender, RoutedEventArgs e)
		{
			ToTokenSuggestions.Visibility = Visibility.Hidden;
			CcTokenSuggestions.Visibility = Visibility.Hidden;
			BccTokenSuggestions.Visibility = Visibility.Hidden;
		}
		#endregion
	}
}
