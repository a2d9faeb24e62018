/*
 * One row of channel history: the ZyTag, a time value, caller number and name, dialed number, a
 * duration, extension and result text.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class ChannelEntry
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ZyTag { get; set; }
		
		/// <summary>
		/// As an int?, TimeInMilliseconds holds at most 2,147,483,647 ms, about 24.8 days; a longer
		/// span cannot be stored here.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? TimeInMilliseconds { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string CallerNumber { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string CallerName { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string DialedNumber { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? CallDuration { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Extension { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string CallResult { get; set; }
	}
}
