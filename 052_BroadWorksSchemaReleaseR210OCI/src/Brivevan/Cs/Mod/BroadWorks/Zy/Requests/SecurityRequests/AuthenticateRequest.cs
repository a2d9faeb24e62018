/*
 * An authentication request at the fixed path /Security/Authenticate, carrying a user id and a
 * secret. Unlike the call center requests, its path is returned without any check of these fields.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.SecurityRequests
{
  public class AuthenticateRequest : ZyBWRequest
  {
    public AuthenticateRequest() : base(ZyBWRequestType.Authenticate) { }

    public override string BaseUrl
    {
      get { return "/Security/Authenticate"; }
    }

    public string UserID { get; set; }
    public string Secret { get; set; }
  }
}
