/*
 * Internal contract for a query object that runs its request over a supplied SqlConnection.
 */
using System.Data.SqlClient;

namespace Brivevan.Cs.Lib.Data.Sql {

    internal interface ISqlQuery {
        void DoRequest(SqlConnection sqlConnection);
    }

}
