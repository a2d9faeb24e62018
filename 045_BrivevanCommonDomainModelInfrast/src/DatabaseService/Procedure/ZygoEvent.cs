/*
 * Bundles event details that a Procedure can carry: descriptive strings, an untyped Data payload
 * and a list of ResultMapping pairs. Nothing here reads or checks them. Every member is optional
 * and is left out of DataContract output when null, so a receiver must treat absent members as
 * null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    [DataContract]
    public class ZygoEvent
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Type { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Action { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DataName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public object Data { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<ResultMapping> ResultMappings { get; set; }
    }
}
