/*
 * Owner scope values: Database is -1 and Profile is 0.
 */
namespace Brivevan.Cs.Lib.Configuration
{
    public enum OwnerLevel
    {
        Database = -1,
        Profile = 0
    }
}
