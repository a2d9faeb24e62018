/*
 * Builds R21 OCIMessage objects for user and group queries. Each method creates one schema request
 * command and wraps it with CreateUserOCIMessage, which sets the protocol to OCI and puts the user
 * id in the envelope's Item. UpdateUser is not supported.
 */
using BroadWorksSchema.Release.R21_0.OCI;
using System;
using System.Text;

namespace Brivevan.Cs.Mod.BroadWorks.Oci.R21_sp1
{
  public class UserDataOciMessages : BaseUserDataOciMessageFactory<OCIMessage>
  {
    public UserDataOciMessages(Encoding encoding) : base(encoding) { }

    /// <summary>
    /// Each message carries exactly one command. ItemElementName tells the XmlSerializer that Item
    /// is written as the userId element.
    /// </summary>
    private OCIMessage CreateUserOCIMessage(OCICommand command, string userId)
    {
      return new OCIMessage
      {
        command = new[] { command },
        protocol = OCIMessageProtocol.OCI,

        Item = userId,
        ItemElementName = ItemChoiceType.userId
      };
    }

    public override OCIMessage GetUser(string userId)
    {
      return CreateUserOCIMessage(new UserGetRequest21sp1V2(), userId);
    }

    public override OCIMessage GetUserAlternateNumbers(string userId)
    {
      return CreateUserOCIMessage(new UserAlternateNumbersGetRequest21(), userId);
    }

    public override OCIMessage GetUserMobility(string userId)
    {
      return CreateUserOCIMessage(new UserBroadWorksMobilityGetRequest21sp1(), userId);
    }

    public override OCIMessage GetUserPrivacy(string userId)
    {
      return CreateUserOCIMessage(new UserPrivacyGetRequest13mp17 (), userId);
    }

    /// <summary>
    /// The group ids go on the command itself, while userId still fills the envelope Item and not
    /// the command.
    /// </summary>
    public override OCIMessage GetGroupDepapartments(string userId, string serviceProviderId, string groupId)
    {
      var groupDepListGet = new GroupDepartmentGetListRequest18
      {
        serviceProviderId = serviceProviderId,
        groupId = groupId
      };
      return CreateUserOCIMessage(groupDepListGet, userId);
    }

    public override OCIMessage GetGroupUsers(string userId, string serviceProviderId, string groupId)
    {
      var groupUserListGet = new UserGetListInGroupRequest
      {
        serviceProviderId = serviceProviderId,
        groupId = groupId
      };
      return CreateUserOCIMessage(groupUserListGet, userId);
    }

    /// <summary>
    /// Throws NotSupportedException on every call.
    /// </summary>
    public override OCIMessage UpdateUser(string userId)
    {
      throw new NotSupportedException();
    }
  }
}
