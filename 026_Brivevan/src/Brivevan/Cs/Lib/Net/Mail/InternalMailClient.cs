namespace Brivevan.Cs.Lib.Net.Mail
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using System.Net;
  using System.Web;
  using System.Security.Cryptography;
  using Brivevan.Cs.Lib.Data;

  public class InternalMailClient : IMailClient
  {
    /**
     * The currently logged in users email address, this is used as the "From: "-field
     */
    private string ownAddress;
    /**
     * The current users name.
     */
    private string ownName;
    /**
     * The current users distinguished name, used to map the users server settings.
     */
    private string ownDn;
    /**
     * Base url for the mail server.
     */
    private string MessagingUrl { get; set; }

    private string logid = "InternalMailClient";
    public string OwnAddress { get { return ownAddress; } set { ownAddress = value == null ? null : value.Trim().ToLower(); } }
    public string OwnName { get { return ownName; } set { ownName = value; } }
    public string OwnDn { get { return ownDn; } set { ownDn = value; } }

    public InternalMailClient(string messagingUrl, string ownDn, string ownAddress, string ownName)
    {
      OwnAddress = ownAddress;
      OwnName = ownName;
      this.ownDn = ownDn;
      MessagingUrl = messagingUrl;
      Log.LogOkTopLevel("config", "Messaging server: " + MessagingUrl);
    }

    #region Implement IMailClient interface stubs
    event System.EventHandler IMailClient.DocumentOpened
    {
      add { }
      remove { }
    }

    bool IMailClient.CanOpenDocument
    {
      get { return false; }
    }

    Error IMailClient.OpenDocument(string entryid)
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.OpenDocument(IRecipent recipent, string entryid)
    {
      return new Error(Error.Code.NotSupported);
    }

    bool IMailClient.CanCreateAppointment
    {
      get { return false; }
    }

    Error IMailClient.CreateAppointment()
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.CreateAppointment(DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    bool IMailClient.CanCreateMeeting
    {
      get { return false; }
    }

    Error IMailClient.CreateMeeting()
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.CreateMeeting(IEnumerable<IMailItem> recipients)
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.CreateMeeting(IEnumerable<IMailItem> recipients, DateTime begin, DateTime end)
    {
      return new Error(Error.Code.NotSupported);
    }

    bool IMailClient.CanCreateEntryFor
    {
      get { return false; }
    }

    Error IMailClient.CreateEntryFor(IRecipent recipent)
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

    bool IMailClient.CanCreateMemo
    {
      get { return false; }
    }

    bool IMailClient.CanSendMemo
    {
      get { return true; }
    }

    Error IMailClient.CreateMemo()
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.CreateMemo(IEnumerable<IMailItem> recipients)
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg)
    {
      return ((IMailClient)this).SendMemo(recipients, new IMailItem[0], subject, msg);
    }

    Error IMailClient.SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg)
    {
      return this.SendMemo(recipients, ccrecipients, subject, msg, null);
    }

    /**
     * Sends an email via the mail server.
     *
     * The client can provide an array of recipients who should receive the message.
     * As for the message body, this will be provided as an unescaped UTF-8 formatted string.
     *
     * @param recipients List of recipients receiving the message.
     * @oaram Subject of the email.
     * @param msg Message body to be sent, must be a UTF-8 formatted and unclaped string (excluding HTML tags).
     */
    private Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment = null)
    {
      Log.LogOkTopLevel(logid, "Sending E-mail");

      /**
       * This is the interesting part, this section is the actual networking protocol that is some
       * weird mix of http and stuff.
       *
       * As for the interesting parts you need to known that the arguments are written in a predefined
       * order which is only used for an identification hash that is used to authorize clients. Some of
       * the arguments go without a HTML escaping and are instead put through JavaScripts
       * encodeURIComponent() function.
       *
       * The JavaScript functions [escape()|encodeURIComponent()] are for some mysterious reason not the
       * same as in .Net. Instead it is much easier to only encode the URI Component. This saves
       * a lot of time by not having to encode it multiple times.
       */

      // Compile the request.
      var baseUrl = new StringBuilder();
      baseUrl.Append(this.MessagingUrl);
      if (!this.MessagingUrl.EndsWith("/"))
      {
        baseUrl.Append("/");
      }

      baseUrl.Append("email");

      // Escape HTML codes.
      // Better to do this before URI encoding.
      msg = HttpUtility.HtmlEncode(msg);

      // Fix arguments.
      var hashArguments = new StringBuilder();
      var httpPostArgs = new StringBuilder();

      if ((ownAddress != null))
      {
        hashArguments.Append("from=" + ownAddress + "&");
        httpPostArgs.Append("from=" + HttpUtility.UrlEncode(ownAddress, Encoding.UTF8) + "&");
      }

      hashArguments.Append("subject=" + subject);
      httpPostArgs.Append("subject=" + HttpUtility.UrlEncode(subject, Encoding.UTF8));

      hashArguments.Append("&body=" + msg);
      httpPostArgs.Append("&body=" + HttpUtility.UrlEncode(msg, Encoding.UTF8));

      var recepientString = this.BuildRecipients(recipients);
      hashArguments.Append("&to=" + recepientString);
      httpPostArgs.Append("&to=" + HttpUtility.UrlEncode(recepientString, Encoding.UTF8));

      var ccrecepientString = this.BuildRecipients(ccrecipients);
      if (ccrecepientString.Length > 0)
      {
        hashArguments.Append("&cc=" + ccrecepientString);
        httpPostArgs.Append("&cc=" + HttpUtility.UrlEncode(ccrecepientString, Encoding.UTF8));
      }

      // The timestamp is the number of whole milliseconds since 1st January 1970 (UTC).
      string timestamp = ((long)DateTime.UtcNow
        .Subtract(new DateTime(1970, 1, 1))
        .TotalMilliseconds).ToString();

      // Construct paramters and hash
      hashArguments.Append("&timestamp=" + timestamp);
      httpPostArgs.Append("&timestamp=" + timestamp);

      hashArguments.Append("&user=" + this.ownDn);
      httpPostArgs.Append("&user=" + HttpUtility.UrlEncode(this.ownDn, Encoding.UTF8));

      if (fileattachment != null)
      {
        if (File.Exists(fileattachment))
        {
          var info = new FileInfo(fileattachment);
          var filesize = info.Length;

          // We should enforce a strict file size limit.
          // Meaning no file larger then 20971520 bytes (20MB) to be able to be sent.
          if (filesize > 20971520)
          {
            return new Error(Error.Code.FileTooLarge, "File size (" + filesize + ") is too large for emails.");
          }

          // Populate parameter 'attachmentName' and 'attachmentData'
          var attachmentName = info.Name;
          hashArguments.Append("&attachmentName=" + attachmentName);
          httpPostArgs.Append("&attachmentName=" + HttpUtility.UrlEncode(attachmentName, Encoding.UTF8));

          var attachmentData = Convert.ToBase64String(File.ReadAllBytes(fileattachment));
          hashArguments.Append("&attachmentData=" + attachmentData);
          httpPostArgs.Append("&attachmentData=" + HttpUtility.UrlEncode(attachmentData, Encoding.UTF8));
        }
      }


      // The hash and "return" argument must of course not be included when creating the hash.
      // Generate hash.
      var masterHash = Encoding.UTF8.GetBytes(hashArguments.ToString());
      var md5 = new MD5CryptoServiceProvider();
      masterHash = md5.ComputeHash(masterHash);

      // HEXify the hash.
      var masterHashString = "";
      foreach (var item in masterHash)
      {
        masterHashString += item.ToString("x2").ToLower();
      }


      // Append HEXified md5 hash in the http post arguments.
      httpPostArgs.Append("&hash=" + masterHashString);

      // Post data.
      var httpArgumentsString = httpPostArgs.ToString();
      // Our servers never expects an UTF-7 encoded response by default
      // so it is impossible to get an incorrect result. Therefore also
      // use UTF-8 encoding when converting string to bytes
      var httpPostBytes = Encoding.UTF8.GetBytes(httpArgumentsString);

      WebRequest req = null;
      try
      {
        // Issue request.
        req = WebRequest.Create(baseUrl.ToString());
        req.Method = "POST";
        req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
        req.ContentLength = httpPostBytes.Length;
        var dataStream = req.GetRequestStream();
        dataStream.Write(httpPostBytes, 0, httpPostBytes.Length);
        dataStream.Close();

        var response = new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd();
        Log.LogOkTopLevel(logid, "Email successfully sent to " + recepientString + ", from " + (string.IsNullOrEmpty(this.OwnAddress) ? "company" : this.OwnAddress));
      }
      catch (WebException wex)
      {
        string httpResponse = "";
        if (wex.Response != null)
        {
          using (var errorResponse = (HttpWebResponse)wex.Response)
          {
            using (var reader = new StreamReader(errorResponse.GetResponseStream()))
            {
              httpResponse = reader.ReadToEnd();
            }
          }
        }

        Log.LogExceptionTopLevel(logid, string.Format("Could not send email. HttpWebResponse = {0}. ", httpResponse), wex);
        return new Error(Error.Code.SendMailFailed, wex);
      }
      catch (Exception ex)
      {
        Log.LogExceptionLowLevel(logid, "Sending email failed, error = ", ex);
        return new Error(Error.Code.SendMailFailed, ex);
      }
      finally
      {
        if (req != null)
        {
          req.Abort();
          req = null;
        }
      }

      return Error.None;
    }

    /**
     * Creates a recipient string.
     * Simply put all the strings into one giant string, separated by a comma.
     */
    private string BuildRecipients(IEnumerable<IMailItem> recipients)
    {
      var to = "";
      foreach (var recipient in recipients)
      {
        to += recipient.MailAddress + ",";
      }

      if (to.Length == 0)
      {
        return to;
      }

      return to.Substring(0, to.Length - 1);
    }

    Error IMailClient.CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
    {
      return new Error(Error.Code.NotSupported);
    }

    Error IMailClient.SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment)
    {
      return this.SendMemo(recipients, new IMailItem[0], subject, msg, fileattachment);
    }

    Error IMailClient.SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment)
    {
      return this.SendMemo(recipients, ccrecipients, subject, msg, fileattachment);
    }

    bool IMailClient.CanOpenClient
    {
      get { return false; }
    }

    Error IMailClient.OpenClient(IRecipent recipent)
    {
      return new Error(Error.Code.NotSupported);
    }

    bool IMailClient.CanCreatePhoneMessage
    {
      get { return false; }
    }

    IPhoneMessage IMailClient.CreatePhoneMessage(IEnumerable<string> send_to)
    {
      throw new NotSupportedException();
    }
    #endregion
  }


  public struct MailItem : IMailItem
  {
    public string recipient;
    public UsrTypeName type;
    public string mailAddress;

    public string MailItemString { get { return this.recipient; } }
    public UsrTypeName MailItemType { get { return this.type; } }
    public string MailAddress { get { return this.mailAddress; } }

    public MailItem(string recipent, UsrTypeName type, string mailAddress)
    {
      this.recipient = recipent;
      this.type = type;
      this.mailAddress = mailAddress;
    }
  }

  public struct XeIdLong
  {
    private string value;

    public string Value { get { return this.value; } }

    public XeIdLong(string xeIdLong)
    {
      this.value = xeIdLong;
    }

    public bool Equals(XeIdLong u)
    {
      return this.value.Equals(u.value);
    }

    public override int GetHashCode()
    {
      return this.value.GetHashCode();
    }

    public override bool Equals(Object obj)
    {
      return (obj is XeIdLong) && (this.value == (XeIdLong)obj);
    }

    public override string ToString()
    {
      return this.value;
    }

    public static bool operator ==(XeIdLong u1, XeIdLong u2)
    {
      return u1.value == u2.value;
    }

    public static bool operator !=(XeIdLong u1, XeIdLong u2)
    {
      return u1.value != u2.value;
    }

    public static bool operator ==(string u1, XeIdLong u2)
    {
      return u1 == u2.value;
    }

    public static bool operator !=(string u1, XeIdLong u2)
    {
      return u1 != u2.value;
    }

    public static bool operator ==(XeIdLong u1, string u2)
    {
      return u1.value == u2;
    }

    public static bool operator !=(XeIdLong u1, string u2)
    {
      return u1.value != u2;
    }
  }
}
