/*
 * An abstract factory for OCI user and group query messages. Subclasses choose the message type
 * and fill in its contents; the encoding passed in is only stored for them to use.
 */
using System.Text;

namespace Brivevan.Cs.Mod.BroadWorks.Oci
{
  public abstract class BaseUserDataOciMessageFactory<TOCIMessage>
  {
    protected Encoding Encoding;

    protected BaseUserDataOciMessageFactory(Encoding encoding)
    {
      Encoding = encoding;
    }

    public abstract TOCIMessage GetUser(string userId);
    public abstract TOCIMessage GetUserAlternateNumbers(string userId);
    public abstract TOCIMessage GetUserMobility(string userId);
    public abstract TOCIMessage UpdateUser(string userId);
    public abstract TOCIMessage GetUserPrivacy(string userId);
    /// <summary>
    /// The group queries take service provider and group ids on top of the user id.
    /// </summary>
    public abstract TOCIMessage GetGroupDepapartments(string userId, string serviceProviderId, string groupId);
    public abstract TOCIMessage GetGroupUsers(string userId, string serviceProviderId, string groupId);
  }
}
