/*
 * Two per-agent figures, calls today and their average duration; each is omitted when null, while
 * a zero is still written.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AgentCallStatistics
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? CallsToday { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public TimeSpan? AverageDuration { get; set; }
	}
}
