/*
 * Wraps a set of ChannelEntry rows with a success flag and a Results count; the count is stored
 * separately and not derived from Rows.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class ChannelEntries
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? Results { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? Success { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public List<ChannelEntry> Rows { get; set; }
	}
}
