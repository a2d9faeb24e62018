namespace Brivevan.Cs.Mod.BroadWorks.Data
{
    /// <summary>
    /// The parts of a user's Profile.
    /// </summary>
    public class UserDetails
    {
    }

    public class UserAdditionalDetails
    {
    }
}
