/*
 * Names three database kinds, each with an explicit integer value.
 */
namespace Brivevan.Common.Multitenancy.Db
{
    public enum DatabaseType
    {
        MasterDb = 0,
        ZyDb = 1,
        StatDb = 2
    }
}
