/*
 * Exchange reload actions: SyncAllUsers is 0 and the default, RestartService is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
    {
        [DataContract]
        public enum ExchangeSynchronizationSyncReloadType
        {
            [EnumMember]
            SyncAllUsers = 0,
            [EnumMember]
            RestartService = 1
        }
    }
