/*
 * Collects the details of a phone call through write-only properties and, on Send, formats them
 * into a plain-text body that goes with the subject and recipients to the Outlook client's
 * CreateSendMemo, with no CC recipients and an empty attachment string. Recipients arrive as
 * address strings and are wrapped at construction as person mail items, each using the same string
 * as display text and address. The properties should be set before Send. Unset strings only add
 * their label and a line break to the body.
 */
namespace Brivevan.Cs.Lib.Net.Mail.Outlook
{
  using System.Text;
  using System.Collections.Generic;
  using Data;

  public class PhoneMessage : IPhoneMessage
  {
    private List<PhoneReason> phonereasons = new List<PhoneReason>();
    private string companyname;
    private string phonecaller;
    private string phonenumber;
    private string subject;
    private string body;
    private List<IMailItem> sendto;

    private OutlookMailClient mailclient;

    /// <inheritDoc/>
    public IEnumerable<PhoneReason> PhoneReasons
    {
      // Copies the sequence into a new list, so later changes to the caller's collection don't
      // reach the body. A null value throws.
      set { this.phonereasons = new List<PhoneReason>(value); }
    }

    /// <inheritDoc/>
    public string CompanyName
    {
      set { this.companyname = value; }
    }

    /// <inheritDoc/>
    public string PhoneCaller
    {
      set { this.phonecaller = value; }
    }

    /// <inheritDoc/>
    public string PhoneNumber
    {
      set { this.phonenumber = value; }
    }

    /// <inheritDoc/>
    public string Subject
    {
      set { this.subject = value; }
    }

    /// <inheritDoc/>
    public string Body
    {
      set { this.body = value; }
    }

    /// <summary>
    /// Create a new phone message object.
    /// </summary>
    /// <param name="mailclient">Mail client object</param>
    /// <param name="sendto"></param>
    public PhoneMessage(OutlookMailClient mailclient, IEnumerable<string> sendto)
    {
      this.mailclient = mailclient;
      this.sendto = new List<IMailItem>();

      foreach (var par in sendto)
      {
        this.sendto.Add((IMailItem)new MailItem(par, UsrTypeName.Person, par));
      }
    }

    /// <inheritDoc/>
    public void Send()
    {
      this.mailclient.CreateSendMemo(this.sendto, new IMailItem[0], this.subject, this.CreateBody(), string.Empty);
    }

    /// <summary>
    /// Construct the body of an email given the information provided by this class.
    /// </summary>
    /// <returns>Constructed email</returns>
    string CreateBody()
    {
      var body = new StringBuilder();

      body.Append("Contact: ");
      body.AppendLine(this.phonecaller);

      body.Append("Of: ");
      body.AppendLine(this.companyname);

      body.Append("Number: ");
      body.AppendLine(this.phonenumber);
      body.AppendLine();

      // Reasons are joined on one line with comma and space, so three reasons give "A, B, C". With
      // none, the line stays empty.
      for (int i = 0; i < this.phonereasons.Count; i++)
      {
        if (i > 0)
        {
          body.Append(", ");
        }

        body.Append(this.phonereasons[i].ToString());
      }

      // The first call ends the reasons line and the second leaves a blank line before the message
      // section.
      body.AppendLine();
      body.AppendLine();

      body.AppendLine("Message:");
      body.AppendLine(this.body);

      return body.ToString();
    }
  }
}
