/*
 * Hunt group as a UserBase with the HuntGroup user type, BroadWorks phone type and NA sync names;
 * an Id of 0 marks the empty or root group.
 */
namespace Brivevan.Cs.Mod.User
{
    using Brivevan.Cs.Lib.Net.Mail;
    using Brivevan.Cs.Mod.User.InnerTypes;

    public class HuntGroup : UserBase
    {
        public bool IsEmptyHuntGroup
        {
            get { return (this.Id == 0); }
        }
        public HuntGroup(int id, string dn, string displayname)
            : base(id, dn, displayname, string.Empty, SyncName.NA, SyncName.NA, UsrTypeName.HuntGroup, PhoneType.BroadWorks) { }
    }
}
