/*
 * Lets non-generic code count and clear one typed store without knowing its type.
 */
namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage
{
    public interface IDataContainer
    {
        int Count { get; }
        void ClearAll();
    }
}
