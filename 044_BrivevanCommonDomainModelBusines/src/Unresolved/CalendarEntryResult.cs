/*
 * Reports the outcome for one calendar owner as a Dn, display name and status string, each left
 * out of the serialized form when null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class CalendarEntryResult
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Dn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Name { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Status { get; set; }
	}
}
