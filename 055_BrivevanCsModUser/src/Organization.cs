/*
 * Organization as a UserBase with the Organization user type, no phone type and NA sync names; an
 * Id of 0 marks the empty organization group.
 */
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Mod.User
{
    public class Organization : UserBase
    {
        public bool IsEmptyOrganizationGroup
        {
            get { return (this.Id == 0); }
        }
        public Organization(int id, string dn, string displayname)
            : base(id, dn, displayname, string.Empty, InnerTypes.SyncName.NA, InnerTypes.SyncName.NA, Brivevan.Cs.Lib.Net.Mail.UsrTypeName.Organization, InnerTypes.PhoneType.None) { }
    }
}
