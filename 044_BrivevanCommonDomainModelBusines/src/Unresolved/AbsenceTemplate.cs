/*
 * Describes a reusable absence as a start time plus a duration rather than an end time, with text
 * fields for subject, description, category, language and forwarding.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AbsenceTemplate
	{
		/// <summary>
		/// With EmitDefaultValue false on these nullable members, any null property is left out of
		/// the serialized output and reads back as null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime? StartTime { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? Duration { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Subject { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Description { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Category { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Language { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Forwarding { get; set; }
	}
}
