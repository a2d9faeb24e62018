/*
 * Declares delegates for group-tree and group events, plus enums for group type and for the kind
 * of group change.
 */
namespace Brivevan.Cs.Mod.User
{
    public delegate void GroupTreeEventHandler(object sender, GroupTreeEventArgs e);

    public enum GroupType
    {
        Private,
        Public
    }

    public delegate void GroupEventHandler(object sender, GroupEventArgs e);

    public enum GroupEventType 
    {
        Created,
        Updated,
        Removed
    }
}
