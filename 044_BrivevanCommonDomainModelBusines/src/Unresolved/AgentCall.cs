/*
 * Snapshot of one call as an agent sees it: caller name, queue and its color, when the call
 * arrived, how long it has lasted and waited, an id and a state.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AgentCall
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Name { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Queue { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string QueueColor { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime? CallTime { get; set; }
		
		/// <summary>
		/// A null TimeSpan is omitted, while TimeSpan.Zero is not the default of TimeSpan? and so
		/// is still written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? CallDuration { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? WaitTime { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Id { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public AgentCallState? State { get; set; }
	}
}
