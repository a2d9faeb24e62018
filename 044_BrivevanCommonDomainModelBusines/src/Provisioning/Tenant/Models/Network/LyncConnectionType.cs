/*
 * Connection kinds: UCMA is 0 and the default, UCWA is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum LyncConnectionType
    {
        [EnumMember]
        UCMA = 0,
        [EnumMember]
        UCWA = 1
    }
}
