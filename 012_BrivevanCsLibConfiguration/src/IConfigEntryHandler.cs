/*
 * Contracts for loading and saving one configuration value per owner id and auth level; the
 * two-type form also takes a config id of type U and can invalidate an owner's config.
 */
using System.Data.SqlClient;

namespace Brivevan.Cs.Lib.Configuration
{
    public interface IConfigEntryHandler<T>
    {
        bool Load(string ownerId, int authlevel, out T value);
        void Save(string ownerId, int authlevel, T value, bool authLevelChanged);
    }

    public interface IConfigEntryHandler<T, U>
    {
        bool Load(string ownerId, int authlevel, U configId, out T value);
        void Save(string ownerId, int authlevel, U configId, T value, bool authLevelChanged);
        void InvalidateConfig(string ownerId, int authlevel);
    }
}
