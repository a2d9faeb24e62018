/*
 * Holds one absence with an id, subject, From/To range and user. Every member sets
 * EmitDefaultValue to true, so a null value is still written out as an explicit null instead of
 * being dropped, unlike the sibling types.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class Absence
	{
		[DataMember(EmitDefaultValue = true)]
		[DefaultValue(null)]
		public int? AbsenceId { get; set; }
		
		[DataMember(EmitDefaultValue = true)]
		[DefaultValue(null)]
		public string Subject { get; set; }
		
		[DataMember(EmitDefaultValue = true)]
		[DefaultValue(null)]
		public DateTime? From { get; set; }
		
		[DataMember(EmitDefaultValue = true)]
		[DefaultValue(null)]
		public DateTime? To { get; set; }
		
		[DataMember(EmitDefaultValue = true)]
		[DefaultValue(null)]
		public string UserId { get; set; }
	}
}
