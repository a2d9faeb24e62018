/*
 * Records one activity entry: ids, the acting user, start and end times, a template reference,
 * forward number, change type and a response code with text.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class Activity
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string PbxId { get; set; }
		
		/// <summary>
		/// These numeric members are not nullable, so with EmitDefaultValue false a Duration,
		/// ResponseCode, ActivityId or TemplateId of 0 is dropped from the output and reads back as
		/// 0.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int Duration { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int ResponseCode { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ResponseText { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public long ActivityId { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string UserDn { get; set; }
		
		/// <summary>
		/// Start and End likewise vanish when they hold DateTime.MinValue, the default of an unset
		/// DateTime.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime Start { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime End { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int TemplateId { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ForwardNumber { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ChangeType { get; set; }
	}
}
