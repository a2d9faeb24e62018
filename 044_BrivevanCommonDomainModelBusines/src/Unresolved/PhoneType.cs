using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum PhoneType
	{
		/// <summary>
		/// Specifies no type
		/// </summary>
		[EnumMember]
		None = 0,

		/// <summary>
		/// Specifies cisco type
		/// </summary>
		[EnumMember]
		Cisco = 1,

		/// <summary>
		/// Specifies broadworks type
		/// </summary>
		[EnumMember]
		BroadWorks = 2,

		/// <summary>
		/// Specifies lync type
		/// </summary>
		[EnumMember]
		Lync = 3,

		/// <summary>
		/// Specifies internal broadworks type
		/// </summary>
		[EnumMember]
		InternalBroadWorks = 4,

		/// <summary>
		/// Specifies internal media server type
		/// </summary>
		[EnumMember]
		InternalBrivevanMediaServer = 5,

		/// <summary>
		/// Specifies mobile type
		/// </summary>
		[EnumMember]
		Mobile = 6,

		/// <summary>
		/// Specifies broadtouch type
		/// </summary>
		[EnumMember]
		BroadTouch = 7,

		/// <summary>
		/// Specifies unknown type
		/// </summary>
		[EnumMember]
		Unknown = 8,

		/// <summary>
		/// Specifies sip type
		/// </summary>
		[EnumMember]
		SIP = 9,

		/// <summary>
		/// Specifies office type
		/// </summary>
		[EnumMember]
		Office = 10
	}
}
