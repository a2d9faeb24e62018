/*
 * Holds an immutable pairing of a group id and a user id.
 */
namespace Brivevan.Cs.Mod.User
{
    public class Member
    {
        public readonly int GroupId;
        public readonly int UsrId;

        public Member(int group_id, int usr_id)
        {
            UsrId = usr_id;
            GroupId = group_id;
        }
    }
}
