/*
 * Defines an activity template: an optional id, type and status strings, a forward type, a
 * description, a default duration counted in minutes, a fixed number and localized display names.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class ActivityTemplate
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? Id { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Type { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Status { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public ActivityForwardType? ForwardType { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Description { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? DefaultDurationInMinutes { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string FixedNumber { get; set; }
		
		/// <summary>
		/// A null list is omitted, but an empty list is still serialized as an empty collection, so
		/// the two cases stay distinguishable.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public List<LocalizedDisplayName> DisplayNames { get; set; }
	}
}
