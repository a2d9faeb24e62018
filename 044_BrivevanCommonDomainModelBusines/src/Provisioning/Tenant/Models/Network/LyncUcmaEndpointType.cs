/*
 * UCMA endpoint kinds: USER_ENDPOINT is 0 and the default, APP_ENDPOINT is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum LyncUcmaEndpointType
    {
        [EnumMember]
        USER_ENDPOINT = 0,
        [EnumMember]
        APP_ENDPOINT = 1
    }
}
