/*
 * Two serializable request messages, one per StorageRequestType, each carrying the issuing
 * sender's Guid, the SQL command text and a ChangeRange. They differ only in the RequestType each
 * reports. That property is implemented explicitly, so it is reachable only through
 * IStorageRequest. The constructor is the only place the fields are set, so a value cannot change
 * after creation.
 */
using System;
using System.Data.Common;

namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage.Requests
{
    [Serializable]
    struct ExecuteNonQueryRequest : IStorageRequest
    {
        StorageRequestType IStorageRequest.RequestType
        {
            get
            {
                return StorageRequestType.ExecuteNonReader;
            }
        }

        /// <summary>
        /// Says how much stored data the request invalidates: in the handler's ClearFromSender,
        /// SenderOnly removes only this sender's recorded entries and All clears everything.
        /// </summary>
        private ChangeRange onchanges;
        public ChangeRange OnChanges
        {
            get
            {
                return onchanges;
            }
        }
        private Guid sender;
        public Guid Sender
        {
            get
            {
                return sender;
            }
        }

        private string commandtext;
        public string CommandText
        {
            get
            {
                return commandtext;
            }
        }
        /// <summary>
        /// A default-constructed value skips this constructor and leaves CommandText null.
        /// </summary>
        public ExecuteNonQueryRequest(Guid sender, string commandtext, ChangeRange onchanges)
        {
            this.sender = sender;
            this.commandtext = commandtext;
            this.onchanges = onchanges;
        }
    }

    [Serializable]
    struct ExecuteReaderRequest : IStorageRequest
    {
        StorageRequestType IStorageRequest.RequestType
        {
            get
            {
                return StorageRequestType.ExecuteReader;
            }
        }

        /// <summary>
        /// Holds the same ChangeRange as the non-query request.
        /// </summary>
        private ChangeRange onchanges;
        public ChangeRange OnChanges
        {
            get
            {
                return onchanges;
            }
        }

        private Guid sender;
        public Guid Sender
        {
            get
            {
                return sender;
            }
        }

        private string commandtext;
        public string CommandText
        {
            get
            {
                return commandtext;
            }
        }

        /// <summary>
        /// Stores the three values as given; nothing is checked or copied.
        /// </summary>
        public ExecuteReaderRequest(Guid sender, string commandtext, ChangeRange onchanges)
        {
            this.sender = sender;
            this.commandtext = commandtext;
            this.onchanges = onchanges;
        }
    }
}
