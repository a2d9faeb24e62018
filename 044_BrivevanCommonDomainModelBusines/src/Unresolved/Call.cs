/*
 * Describes one call: its id and Zytag, calling and remote parties, original target, terminal,
 * state, direction and whether it can be answered, plus when it was placed, when it started and
 * how long it ran.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class Call
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Zytag { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ANumber { get; set; }
		
		/// <summary>
		/// CallTime and StartedAt are separate timestamps with no rule here relating them; Duration
		/// is stored as given, not computed from either.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime? CallTime { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Id { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string RemoteNumber { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string RemoteName { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public CallState? State { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string TerminalId { get; set; }
		
		/// <summary>
		/// Incoming and CanAnswer are nullable, so an omitted member means unknown rather than
		/// false; only true or false values are written out.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? Incoming { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CanAnswer { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string OriginalToNumber { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string OriginalToName { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime? StartedAt { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? Duration { get; set; }
	}
}
