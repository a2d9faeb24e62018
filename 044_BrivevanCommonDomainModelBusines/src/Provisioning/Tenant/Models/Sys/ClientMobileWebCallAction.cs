/*
 * Serializable rules for rewriting a phone number for a call action. They consist of two
 * country-code switches, a regex match and replacement pair, and up to two conditions of the same
 * type. All members are nullable and left out of serialized data when null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientMobileWebCallActionConditions
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? NumberLength { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? NumberStartsWith { get; set; }
        
        /// <summary>
        /// RemoveFirstDigits is held as a string rather than a number, so any parsing happens where
        /// the condition is applied.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? RemoveFirstDigits { get; set; }
    }
    
    [DataContract]
    public class ClientMobileWebCallAction
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? RemoveCountryCode { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ConvertCountryCodePlusToZeroes { get; set; }
        
        /// <summary>
        /// RegexMatch and RegexReplacement are stored only as text; they are not compiled or
        /// checked when set or deserialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? RegexMatch { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? RegexReplacement { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebCallActionConditions? FirstCondition { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebCallActionConditions? SecondCondition { get; set; }
    }
}
