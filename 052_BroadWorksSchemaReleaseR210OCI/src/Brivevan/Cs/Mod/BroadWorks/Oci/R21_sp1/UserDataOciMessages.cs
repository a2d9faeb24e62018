using BroadWorksSchema.Release.R21_0.OCI;
using System;
using System.Text;

namespace Brivevan.Cs.Mod.BroadWorks.Oci.R21_sp1
{
  public class UserDataOciMessages : BaseUserDataOciMessageFactory<OCIMessage>
  {
    public UserDataOciMessages(Encoding encoding) : base(encoding) { }

    /// <summary>
    /// Every OCI message wraps exactly one command and carries the user ID as its envelope item.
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
      var userGet = new UserGetRequest21sp1V2();
      return CreateUserOCIMessage(userGet, userId);
    }

    public override OCIMessage GetUserAlternateNumbers(string userId)
    {
      var userGetNumbers = new UserAlternateNumbersGetRequest21();
      return CreateUserOCIMessage(userGetNumbers, userId);
    }

    public override OCIMessage GetUserMobility(string userId)
    {
      var userGetMobility = new UserBroadWorksMobilityGetRequest21sp1();
      return CreateUserOCIMessage(userGetMobility, userId);
    }

    public override OCIMessage GetUserPrivacy(string userId)
    {
      var userGetPrivacy = new UserPrivacyGetRequest13mp17 ();
      return CreateUserOCIMessage(userGetPrivacy, userId);
    }

    public override OCIMessage GetGroupDepapartments(string userId, string serviceProviderId, string groupId)
    {
      var groupDepListGet = new GroupDepartmentGetListRequest18
      {
        serviceProviderId = serviceProviderId,
        groupId = groupId
      };
      return CreateUserOCIMessage(groupDepListGet, userId);
    }

    public override OCIMessage GetGroupUsers(string userId)
    {
      var userListGet = new UserGetListInGroupRequest();
      return CreateUserOCIMessage(userListGet, userId);
    }

    /// <summary>
    /// Updates cannot be built for this release; callers get NotSupportedException.
    /// </summary>
    public override OCIMessage UpdateUser(string userId)
    {
      throw new NotSupportedException();
    }
  }
}
