/*
 * A value paired with its description, both optional strings omitted from the serialized form when
 * null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class Category
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Value { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Description { get; set; }
	}
}
