using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	/// <summary>
	/// These are used to encode bool values from the code
	/// to a number. Do never change the values of the numbers or the values representing.
	/// </summary>
	[Flags]
	[DataContract]
	public enum ExtendedUserFieldMap : long
	{
		/// <summary>
		/// Used when no value is specified.
		/// </summary>
		[IgnoreDataMember]
		None = 0,

		/// <summary>
		/// Used when list is to carry a note;
		/// </summary>
		[EnumMember]
		noteBit = 1,

		/// <summary>
		/// Used when keyword need to be transferred.
		/// </summary>
		[EnumMember]
		keywordsBit = 2,

		/// <summary>
		/// Used when lookup list needs extended info.
		/// </summary>
		[EnumMember]
		alternativeContactDnBit = 4,

		/// <summary>
		/// Used when users routingPriority is requested
		/// </summary>
		[EnumMember]
		routingPriorityBit = 8,

		/// <summary>
		/// Used when users queueName is requested
		/// </summary>
		[EnumMember]
		queueNameBit = 16,

		/// <summary>
		/// Used when users manager is requested
		/// </summary>
		[EnumMember]
		managerBit = 32,

		/// <summary>
		/// Used when users info is requested
		/// </summary>
		[EnumMember]
		infoBit = 64,

		/// <summary>
		/// Used when users description is requested
		/// </summary>
		[EnumMember]
		descriptionBit = 128,

		/// <summary>
		/// Used when users lync phone number is requested
		/// </summary>
		[EnumMember]
		lyncPhonenumberBit = 256
	}
}
