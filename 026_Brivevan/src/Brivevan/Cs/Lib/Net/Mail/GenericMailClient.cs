namespace Brivevan.Cs.Lib.Net.Mail
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Text;

  /// <summary>
  /// Open the email with the systems default mail programs.
  /// </summary>
  class GenericMailClient : IMailClient
  {
    public event EventHandler DocumentOpened;

    #region IMailClient implementation
    public Error OpenDocument(string entryid)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error OpenDocument(IRecipent recipent, string entryid)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateAppointment()
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateAppointment(DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateMeeting()
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateMeeting(IEnumerable<IMailItem> recipients)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateMeeting(IEnumerable<IMailItem> recipients, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateEntryFor(IRecipent recipent)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateAppointmentFor(IRecipent recipent, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error CreateMeetingFor(IRecipent recipient, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    /// <summary>
    /// Open the default email program in the adresses provided.
    /// It is then up to the user if he/she wants to enter any more information.
    /// </summary>
    /// <returns></returns>
    public Error CreateMemo()
    {
      Process.Start("mailto:");
      return Error.None;
    }

    private string ConstructToString(IEnumerable<IMailItem> recipients)
    {
      StringBuilder adresses = new StringBuilder();
      bool first = true;
      foreach (var item in recipients)
      {
        if (!first)
        {
          adresses.Append(",");
        }

        first = false;
        adresses.Append(item.MailAddress);
      }

      return adresses.ToString();
    }

    /// <summary>
    /// Open the default email program in the adresses provided.
    /// It is then up to the user if he/she wants to enter any more information.
    /// </summary>
    /// <param name="recipients">List of adresses to send to</param>
    /// <returns></returns>
    public Error CreateMemo(IEnumerable<IMailItem> recipients)
    {
      var adresses = this.ConstructToString(recipients);
      Process.Start("mailto:" + adresses);
      return Error.None;
    }

    /// <summary>
    /// Open the default email program in the adresses provided.
    /// It is then up to the user if he/she wants to enter any more information.
    /// </summary>
    /// <param name="recipients">List of adresses to send to</param>
    /// <param name="subject">the subject for this email</param>
    /// <param name="msg">the body for this email</param>
    /// <returns></returns>
    public Error CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg)
    {
      var adresses = this.ConstructToString(recipients);
      Process.Start("mailto:" + adresses + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(msg));
      return Error.None;
    }

    /// <summary>
    /// Open the default email program in the adresses provided.
    /// It is then up to the user if he/she wants to enter any more information.
    /// </summary>
    /// <param name="recipients">List of adresses to send to</param>
    /// <param name="ccrecipients">List of adresses to use as CC</param>
    /// <param name="subject">the subject for this email</param>
    /// <param name="msg">the body for this email</param>
    /// <returns></returns>
    public Error CreateMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
    {
      var adresses = this.ConstructToString(recipients);
      var ccadresses = ccrecipients == null ? string.Empty : this.ConstructToString(ccrecipients);
      Process.Start("mailto:" + adresses + "?cc=" + ccadresses + "&subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(msg));
      return Error.None;
    }

    /// <inheritdoc/>
    public Error CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NotSupported);
    }

    /// <inheritdoc/>
    public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NotSupported);
    }

    /// <inheritdoc/>
    public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NotSupported);
    }

    /// <summary>
    /// Not supported in this client.
    /// </summary>
    /// <param name="recipent"></param>
    /// <returns></returns>
    public Error OpenClient(IRecipent recipent)
    {
      return new Error(Error.Code.NotSupported);
    }

    public IPhoneMessage CreatePhoneMessage(IEnumerable<string> send_to)
    {
      throw new NotSupportedException();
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
        return true;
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

    public bool CanSendMemo
    {
      get
      {
        return false;
      }
    }

    public Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg)
    {
      return new Error(Error.Code.NotSupported);
    }

    public Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
    {
      return new Error(Error.Code.NotSupported);
    }
    #endregion
  }
}
