/*
 * Aggregates a queue's live state: channel count, longest wait beside the service goal, agent
 * counts by idle, active, standby and inactive, a standby switch, ChannelStat figures for today
 * and the same month, and name lists of active, inactive and standby users.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AgentQueueStatistics
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? Channels { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? LongestWait { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? ServiceGoal { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? AgentsIdle { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? AgentsActive { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? AgentsStandby { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? AgentsInactive { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? StandbyActive { get; set; }
		
		/// <summary>
		/// ChannelsToday and ChannelsSameMonth share the ChannelStat shape, so a change to
		/// ChannelStat alters the wire format of both.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public ChannelStat ChannelsToday { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public ChannelStat ChannelsSameMonth { get; set; }
		
		/// <summary>
		/// The three user lists are independent; nothing here keeps them disjoint or in step with
		/// the AgentsActive, AgentsInactive and AgentsStandby counts.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public List<string> ActiveUsers { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public List<string> InactiveUsers { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public List<string> StandbyUsers { get; set; }
	}
}
