using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Net.Mail.Notes;
using Brivevan.Cs.Lib.Net.Mail.Outlook;
using DateTime = System.DateTime;

namespace Brivevan.Cs.Lib.Net.Mail
{
  // An older MailsClients; the one built is MailsClients.cs, whose values its callers compare.
#if OLDER_MAILSCLIENTS
  /// <summary>
  /// All values that can be used to identify a mail library.
  /// </summary>
  public enum MailsClients
  {
    /// <summary>
    /// No client active.
    /// </summary>
    None,
    /// <summary>
    /// using notes as mail client.
    /// </summary>
    Notes,
    /// <summary>
    /// using outlook as mail client.
    /// </summary>
    Outlook,
    /// <summary>
    /// Using a generic client, shell command opening "mailto:".
    /// </summary>
    Generic
  }
#endif

  /// <summary>
  /// An generic object that implements the IMailClient interface
  /// but also gives static functions to create and retrive UserID xeidlongs.
  /// </summary>
  public class MailClient : IMailClient
  {
    #region Object private and public functions.
    public delegate IMailClient GetIMailClient();

    /// <summary>
    /// Hold the active Mail client.
    /// If changing between mail clients, change this value and the object's
    /// will be regenerated.
    /// </summary>
    MailsClients active;

    /// <summary>
    /// Holds the Notes client.
    /// </summary>
    IMailClient notes;

    /// <summary>
    /// Holds the Outlook client.
    /// </summary>
    IMailClient outlook;

    /// <summary>
    /// Holds a generic client.
    /// </summary>
    IMailClient generic;

    System.Collections.Generic.Dictionary<MailsClients, GetIMailClient> extraClients;

    /// <summary>
    /// Get the user id of the current user for the given mail client.
    /// </summary>
    /// <param name="source">The mail client to ask.</param>
    /// <returns>The user id, or an empty string if the client has none.</returns>
    public static string GetUserID(MailsClients source)
    {
      switch (source)
      {
        case MailsClients.Notes:
          return Session.UserName;
        case MailsClients.Outlook:
          return OutlookMailClient.UserName;
        default:
          return "";
      }
    }

    public void RegisterClient(MailsClients key, GetIMailClient mailClientSmartConstructor)
    {
      extraClients[key] = mailClientSmartConstructor;
    }

    /// <summary>
    /// Get the active Mail Client.
    /// </summary>
    public IMailClient Active
    {
      get
      {
        if (active == MailsClients.Notes)
        {
          if (this.notes == null)
          {
            this.notes = new NotesMailClient(this.notesErrorMessage);
            this.notes.DocumentOpened += new EventHandler(this.notes_DocumentOpened);
          }
          return this.notes;
        }
        else if (active == MailsClients.Outlook)
        {
          if (this.outlook == null)
          {
            this.outlook = new OutlookMailClient(email);
          }

          return this.outlook;
        }
        else if (active == MailsClients.Generic)
        {
          if (this.generic == null)
          {
            this.generic = new GenericMailClient();
          }

          return this.generic;
        }
        else if (active == MailsClients.None)
        {
          return this;
        }
        else
        {
          return this.extraClients[active]();
        }
      }
    }

    /// <summary>
    /// create a new MailClient with default mail client Notes.
    /// </summary>
    /// <param name="notesErrorMessage">The error that Notes throw when starting to early.</param>
    public MailClient(string email, string notesErrorMessage)
      : this(email, notesErrorMessage, MailsClients.Notes)
    {
    }

    /// <summary>
    /// Create  new MailClient with a given MailClient.
    /// </summary>
    /// <param name="notesErrorMessage">The error message Notes throw when starting to early.</param>
    /// <param name="active">Which mail client to use.</param>
    public MailClient(string email, string notesErrorMessage, MailsClients active)
    {
      extraClients = new Dictionary<MailsClients, GetIMailClient>();
      this.email = email;
      this.notesErrorMessage = notesErrorMessage;
      this.SetActive(active);
    }

    /// <summary>
    /// Open an client that maches the person.
    /// </summary>
    /// <param name="recipent">A person in for the message board you want to open.</param>
    /// <returns></returns>
    public Error OpenClient(IRecipent recipent)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// change the used email client.
    /// </summary>
    /// <param name="active">The new client to be used.</param>
    public void SetActive(MailsClients active)
    {
      this.active = active;
    }
    #endregion

    #region IMail implementation
    private string notesErrorMessage;
    private string email;

    private void notes_DocumentOpened(object sender, EventArgs e)
    {
      this.OnDocumentOpened(e);
    }

    private void OnDocumentOpened(EventArgs e)
    {
      if (this.DocumentOpended != null)
      {
        this.DocumentOpended.Invoke(this, e);
      }

      if (this.DocumentOpened != null)
      {
        this.DocumentOpened.Invoke(this, e);
      }
    }

    /// <summary>
    /// Method to subscribe to when a document has been opened.
    /// </summary>
    public event EventHandler DocumentOpended;

    /// <summary>
    /// Document opened.
    /// Subscribe to this event to know when a document has been opened.
    /// </summary>
    public event EventHandler DocumentOpened;

    /// <summary>
    /// IMail implementation.
    /// Open a new window with the document requested.
    /// Requires a client that supports reading of mail log.
    /// </summary>
    /// <param name="entryid">The id for the document.</param>
    /// <returns>The error that the user should know.</returns>
    public Error OpenDocument(string entryid)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window with the board conversation.
    /// Requires a client that supports reading of mail log.
    /// </summary>
    /// <param name="entryid">The id for the board conversation.</param>
    /// <param name="recipent">A person in for the message board you want to open.</param>
    /// <returns></returns>
    public Error OpenDocument(IRecipent recipent, string entryid)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window ready to create an appointment.
    /// </summary>
    /// <returns>The error that the user should know.</returns>
    public Error CreateAppointment()
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window ready to create an appointment.
    /// </summary>
    /// <param name="begin">The begin datetime for the appointment</param>
    /// <param name="end">The end datetime for the appointment</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateAppointment(DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window ready to create a meeting.
    /// </summary>
    /// <returns>The error that the user should know.</returns>
    public Error CreateMeeting()
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window with all recipients filled in.
    /// </summary>
    /// <param name="recipients">the recipients who should be added to the invitation.</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateMeeting(IEnumerable<IMailItem> recipients)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window with all recipients filled in and the start and stop datetime.
    /// </summary>
    /// <param name="recipients">the recipients who should be added to the invitation.</param>
    /// <param name="begin">The begin datetime for the appointment</param>
    /// <param name="end">The end datetime for the appointment</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateMeeting(IEnumerable<IMailItem> recipients, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window with the document requested.
    /// </summary>
    /// <param name="recipent">The person to send the mail to.</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateEntryFor(IRecipent recipent)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// IMail implementation.
    /// Open a new window ready to create an appointment.
    /// Requires a client that supports email to persons.
    /// </summary>
    /// <param name="recipent">The person to sent the appointment to.</param>
    /// <param name="begin">The begin datetime for the appointment</param>
    /// <param name="end">The end datetime for the appointment</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateAppointmentFor(IRecipent recipent, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    /// <summary>
    /// IMail implementation
    /// Open a new window ready to create a meeting.
    /// Requires a client that supports email to persons.
    /// </summary>
    /// <param name="recipient">The intended recipient of the meeting.</param>
    /// <returns></returns>
    public Error CreateMeetingFor(IRecipent recipient, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    /// <summary>
    /// IMail implementation
    /// Open a new window ready to send an email.
    /// </summary>
    /// <returns>The error that the user should know.</returns>
    public Error CreateMemo()
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// Open a new window with provided recipients.
    /// </summary>
    /// <param name="recipients">The recipents that the email should contain initilally.</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateMemo(IEnumerable<IMailItem> recipients)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// Open a new window with all the information ready to send an email.
    /// </summary>
    /// <param name="recipients">The intended recipients of the email</param>
    /// <param name="subject">The subject of the email</param>
    /// <param name="msg">The body message for the email</param>
    /// <returns>The error that the user should know.</returns>
    public Error CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <summary>
    /// All More Advanced Options to create a Memo comes through here
    /// </summary>
    /// <param name="recipients">The intended recipients of the email</param>
    /// <param name="cc">The intended cc-recipients of the email</param>
    /// <param name="subject">The subject of the email</param>
    /// <param name="msg">The body message for the email</param>
    /// <param name="fileattachment">Attachments for the email</param>
    /// <returns></returns>
    public Error CreateMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <inheritdoc/>
    public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <inheritdoc/>
    public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <inheritdoc/>
    public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <inheritdoc/>
    public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NoClientDefined);
    }

    /// <inheritDoc/>
    public IPhoneMessage CreatePhoneMessage(IEnumerable<string> send_to)
    {
      return null;
    }

    public bool CanOpenDocument
    {
      get
      {
        return false;
      }
    }

    public bool CanCreateAppointment
    {
      get
      {
        return false;
      }
    }

    public bool CanCreateMeeting
    {
      get
      {
        return false;
      }
    }

    public bool CanCreateEntryFor
    {
      get
      {
        return false;
      }
    }

    public bool CanCreateMemo
    {
      get
      {
        return false;
      }
    }

    public bool CanSendMemo
    {
      get
      {
        return false;
      }
    }

    public bool CanOpenClient
    {
      get
      {
        return false;
      }
    }

    public bool CanCreatePhoneMessage
    {
      get
      {
        return false;
      }
    }
    #endregion
  }

  /// <summary>
  /// Global object with hard limitation on what is available as an mail id.
  /// </summary>
  public class UnID
  {
    private string value;

    public string Value { get { return this.value; } }

    public UnID(string unID)
    {
      this.value = unID;
    }

    public bool Equals(UnID u)
    {
      return this.value.Equals(u.value);
    }

    public override int GetHashCode()
    {
      return this.value.GetHashCode();
    }

    public override bool Equals(Object obj)
    {
      return (obj is UnID) && (this.value == (UnID)obj);
    }

    public override string ToString()
    {
      return this.value;
    }

    public static bool operator ==(UnID u1, UnID u2)
    {
      return u1.value == u2.value;
    }

    public static bool operator !=(UnID u1, UnID u2)
    {
      return u1.value != u2.value;
    }

    public static bool operator ==(string u1, UnID u2)
    {
      return u1 == u2.value;
    }

    public static bool operator !=(string u1, UnID u2)
    {
      return u1 != u2.value;
    }

    public static bool operator ==(UnID u1, string u2)
    {
      return u1.value == u2;
    }

    public static bool operator !=(UnID u1, string u2)
    {
      return u1.value != u2;
    }
  }
}
