/*
 * Credentials for the user proxy's UCWA connection: a user name and a Password member typed as a
 * list of strings. Both are omitted from serialized output when null.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    ///     LyncUserProxy UCWA Credentials
    /// </summary>
    [DataContract]
    public class LyncUserProxyUCWA
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Password { get; set; }
    }
}
