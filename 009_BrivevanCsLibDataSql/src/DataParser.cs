/*
 * Delegate that builds a value of type T from a DbDataReader.
 */
using System.Data.Common;

namespace Brivevan.Cs.Lib.Data.Sql {

    public delegate T DataParser<T>(DbDataReader reader);
}
