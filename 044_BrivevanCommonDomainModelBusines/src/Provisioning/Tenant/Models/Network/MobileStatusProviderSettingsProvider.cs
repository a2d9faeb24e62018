/*
 * Flags enum giving each provider its own bit, 1 to 16, listed out of bit order.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [Flags()]
    [DataContract]
    public enum MobileStatusProviderSettingsProvider
    {
        /// <summary>
        /// TDC_DK_NO_SE_Mobile | Telia_DK_Mobile gives 3; 0 names no provider.
        /// </summary>
        [EnumMember]
        TDC_DK_NO_SE_Mobile = 0x00000002,
        [EnumMember]
        Telia_DK_Mobile = 0x00000001,
        [EnumMember]
        AinaCom_FI_Mobile = 0x00000008,
        [EnumMember]
        Belverex_DK_Mobile = 0x00000004,
        [EnumMember]
        Belverex_NO_Mobile = 0x00000010
    }
}
