/*
 * Serializable exception type with the usual constructors: none, a message, a message with an
 * inner exception, and the protected one that rebuilds it during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Cs.Lib.Sql.SqlDataStorage
{
    [Serializable]
    public class SqlStorageServerException : Exception
    {
        public SqlStorageServerException() : base() { }

        public SqlStorageServerException(string msg) : base(msg) { }

        public SqlStorageServerException(string msg, Exception innerexception) : base(msg, innerexception) { }

        protected SqlStorageServerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
