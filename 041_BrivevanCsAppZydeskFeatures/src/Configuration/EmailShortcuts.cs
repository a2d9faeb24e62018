/*
 * Builds the email section of the settings tree and exposes its nine keyboard shortcuts through
 * MailWindowControl.IMailShortcuts. The constructor adds one endpoint node under the given parent.
 * It then creates one ShortcutBox per action, each keyed by the email_shortcut endpoint and its
 * own ConfigIDs entry and using the configurator's string entry handler, and registers each box as
 * a terminal of that node. Each public property returns its box's current Value. Every Apply
 * raised by the configurator is passed on as ShortcutUpdated.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using static Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.SwitchMail;
using EventHandler = System.EventHandler;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  public class EmailShortcuts : MailWindowControl.IMailShortcuts
  {
    /// <summary>
    /// Raised with the configurator's own sender and arguments each time its Apply event fires. No
    /// shortcut values travel with it, so listeners read them from the properties.
    /// </summary>
    public event EventHandler ShortcutUpdated;
    
    /// <summary>
    /// The boxes are internal so code in this assembly can reach the ShortcutBox itself, while the
    /// interface sees only its KeyActionCollection.
    /// </summary>
    internal ShortcutBox<ConfigIDs> replyEmail;
    /// <summary>
    /// Reads replyEmail.Value on every call instead of keeping a value in this class. Every
    /// property below works the same way with its own box.
    /// </summary>
    public KeyActionCollection ReplyEmail
    {
      get { return replyEmail.Value; }
    }

    internal ShortcutBox<ConfigIDs> replyEmailToAll;
    public KeyActionCollection ReplyEmailToAll
    {
      get { return replyEmailToAll.Value; }
    }

    internal ShortcutBox<ConfigIDs> forwardEmail;
    public KeyActionCollection ForwardEmail
    {
      get { return forwardEmail.Value; }
    }

    internal ShortcutBox<ConfigIDs> sendEmail;
    public KeyActionCollection SendEmail
    {
      get { return sendEmail.Value; }
    }

    internal ShortcutBox<ConfigIDs> closeEmail;
    public KeyActionCollection CloseEmail
    {
      get { return closeEmail.Value; }
    }

    internal ShortcutBox<ConfigIDs> markEmailAsSpam;
    public KeyActionCollection MarkEmailAsSpam
    {
      get { return markEmailAsSpam.Value; }
    }

    internal ShortcutBox<ConfigIDs> postponeEmail;
    public KeyActionCollection PostponeEmail
    {
      get { return postponeEmail.Value; }
    }

    internal ShortcutBox<ConfigIDs> transferEmail;
    public KeyActionCollection TransferEmail
    {
      get { return transferEmail.Value; }
    }

    /// <summary>
    /// The last of the nine boxes, each assigned once in the constructor.
    /// </summary>
    internal ShortcutBox<ConfigIDs> printEmail;
    public KeyActionCollection PrintEmail
    {
      get { return printEmail.Value; }
    }
    
    /// <summary>
    /// The configurator is kept only through the Apply subscription at the end. langconf is used
    /// only while building the labels.
    /// </summary>
    public EmailShortcuts(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, System.Windows.Forms.TreeNode parent, LanguageConfig langconf)
    {
      // The node label is looked up in langconf by identifier, with "Email" as the second
      // argument. The returned node becomes the parent of all nine terminals.
      System.Windows.Forms.TreeNode emailShortcutNode = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.settings_shortcut_email, "Email"),
          ConfigEndpoint.email_shortcut);
      // Each box takes the shared endpoint, its own config id, the string entry handler and the
      // configurator. Id repeats the property name, and Desc comes from langconf with an English
      // second argument.
      replyEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_reply,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "ReplyEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_reply_email, "Reply")
      };
      // Each box is registered right after it is created, so the nine terminals reach the node in
      // the order they appear here.
      configuration.RegisterTerminal(emailShortcutNode, replyEmail);

      replyEmailToAll = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_reply_to_all,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "ReplyEmailToAll",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_reply_email_to_all, "Reply to All")
      };
      configuration.RegisterTerminal(emailShortcutNode, replyEmailToAll);

      forwardEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_forward,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "ForwardEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_forward_email, "Forward")
      };
      configuration.RegisterTerminal(emailShortcutNode, forwardEmail);

      sendEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_send,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "SendEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_send_email, "Send")
      };
      configuration.RegisterTerminal(emailShortcutNode, sendEmail);

      closeEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_close,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "CloseEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_close_email, "Close")
      };
      configuration.RegisterTerminal(emailShortcutNode, closeEmail);

      markEmailAsSpam = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_mark_as_spam,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "MarkEmailAsSpam",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_mark_as_spam_email, "Mark as Spam")
      };
      configuration.RegisterTerminal(emailShortcutNode, markEmailAsSpam);

      postponeEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_postpone,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "PostponeEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_postpone_email, "Postpone")
      };
      configuration.RegisterTerminal(emailShortcutNode, postponeEmail);

      transferEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_transfer,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "TransferEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_transfer_email, "Transfer")
      };
      configuration.RegisterTerminal(emailShortcutNode, transferEmail);

      printEmail = new ShortcutBox<ConfigIDs>(
          ConfigEndpoint.email_shortcut, ConfigIDs.email_shortcut_print,
                   configuration.StringConfigEntryHandler,
                   configuration)
      {
        Id = "PrintEmail",
        Desc = langconf.EntryString(LanguageIdentifiers.shortcut_print_email, "Print")
      };
      // After this registration every field is assigned, so all nine properties can be read once
      // the constructor returns.
      configuration.RegisterTerminal(emailShortcutNode, printEmail);
      
      // Subscribed only after every terminal is registered. This object stays attached to the
      // configurator's Apply event while the configurator holds the handler.
      configuration.Apply += Configuration_Apply;
    }

    private void Configuration_Apply(object sender, System.EventArgs e)
    {
      // The null-conditional call skips raising the event when nothing is subscribed.
      ShortcutUpdated?.Invoke(sender, e);
    }
  }
}
