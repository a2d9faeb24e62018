/*
 * Summarizes channels as a total count, an average wait and a service-goal percentage; the
 * percentage is a whole-number int?, so a figure such as 87.5 cannot be kept.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class ChannelStat
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? Total { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? AverageWait { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? ServiceGoalMetPercent { get; set; }
	}
}
