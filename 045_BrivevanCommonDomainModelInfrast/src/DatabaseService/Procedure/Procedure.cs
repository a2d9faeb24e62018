/*
 * Carries one procedure call as a data contract: where it runs, the procedure name, its
 * parameters, an optional ZygoEvent and a sorted map of string lists that Sel_Src_Users fills with
 * result column names under key 0. Every member is nullable and marked EmitDefaultValue = false,
 * so unset members are left out of the serialized form rather than written as null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Base;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    [DataContract]
    public class Procedure : BaseProtocol
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public DatabaseType? DatabaseType { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Tenant { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ZygoEvent ZygoEvent { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<ProcedureParameter> Parameters { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SortedDictionary<int,List<string>> SerializeColumns { get; set; }

        /// <summary>
        /// Parameters are joined through ProcedureParameter.ToString, e.g. "ZygoDb: 5:
        /// Sel_Src_Users: CallerDn: x,UserId: 7"; null members print as empty text.
        /// </summary>
        public override string ToString()
            => Parameters == null 
                ? $"{DatabaseType}: {Tenant}: {Name}" 
                : $"{DatabaseType}: {Tenant}: {Name}: {string.Join(",", Parameters)}";
    }
}
