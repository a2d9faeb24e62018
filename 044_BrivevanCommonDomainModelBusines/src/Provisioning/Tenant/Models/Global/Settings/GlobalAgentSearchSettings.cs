/*
 * Holds two nullable enum options for automatic lookup, each omitted from output when null;
 * GlobalSettingsFieldHelper handles the matching fields in its integer branch.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalAgentSearchSettings
    {
        [DataMember(EmitDefaultValue = false)]
        public AutoLookupForwardCallsOptions? AutolookupForwardedCalls { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public AutoLookupDirectCallsOptions? AutolookupDirectCalls { get; set; }
    }
}
