/*
 * Identifies a callback by queue, the number to call and a call id, all optional strings omitted
 * from the output when null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AgentCallback
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Queue { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string PhoneNumber { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string CallId { get; set; }
	}
}
