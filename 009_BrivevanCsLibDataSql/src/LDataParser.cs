/*
 * Delegate that builds a value of type T from a SQLiteDataReader.
 */
using System.Data.SQLite;

namespace Brivevan.Cs.Lib.Data.Sql {

    public delegate T LDataParser<T>(SQLiteDataReader reader);
}
