/*
 * Lists directory entry kinds; values 2 to 4 equal UsrTypeName's Group, Resource and Room.
 */
namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    public enum ItemType
    {
        User = 1,
        Group = 2,
        Resource = 3,
        Room = 4,
    }
}
