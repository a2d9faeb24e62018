/*
 * Names one capability by type, with an optional default phone type and UssdCode string; any null
 * member is left out when serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class Capability
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public CapabilityType? Type { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string DefaultPhoneType { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string UssdCode { get; set; }
	}
}
