/*
 * Tags storage requests with their kind so a receiver can tell reader requests from non-query
 * requests.
 */
using System;

namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage.Requests
{
    [Serializable]
    enum StorageRequestType
    {
        ExecuteReader = 0,
        ExecuteNonReader = 1,
    }

    interface IStorageRequest
    {
        StorageRequestType RequestType { get; }
    }
}
