/*
 * Controls whether the queue name is shown as the connected line, and in which message. Disable is
 * zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SwitchQueueNameAsConnectLineType
	{
		[EnumMember]
		Disable = 0,

		[EnumMember]
		Show200Ok = 1,

		[EnumMember]
		ShowUpdate = 2
	}
}
