/*
 * Chooses the output format for channels: JSON, CSV or DSV, with Unknown at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum ChannelsOutputType
	{
		[EnumMember]
		Unknown = 0,

		[EnumMember]
		Json = 1,

		[EnumMember]
		Csv = 2,

		[EnumMember]
		Dsv = 3,

		[EnumMember]
		Size = 4
	}
}
