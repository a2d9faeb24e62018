/*
 * Enumerates the directory record fields that a database field mapping can name, numbered 0 to 26
 * in the order the members are listed.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum DatabaseFieldsType
	{
		/// <summary>
		/// AA_NONE holds zero, so an unset value is AA_NONE. Members are serialized by name, so
		/// renaming any member changes the text on the wire.
		/// </summary>
		[EnumMember]
		AA_NONE = 0,
		[EnumMember]
		ALIAS = 1,
		[EnumMember]
		CITY = 2,
		[EnumMember]
		COMPANY = 3,
		[EnumMember]
		COUNTRY = 4,
		[EnumMember]
		DEPARTMENT = 5,
		[EnumMember]
		DISPLAYNAME = 6,
		[EnumMember]
		FAX = 7,
		[EnumMember]
		HOME = 8,
		[EnumMember]
		INITIALS = 9,
		[EnumMember]
		LYNC = 10,
		[EnumMember]
		MOBILE = 11,
		[EnumMember]
		NAME = 12,
		[EnumMember]
		NT_ACCOUNT = 13,
		[EnumMember]
		NT_DOMAIN = 14,
		[EnumMember]
		OFFICE = 15,
		[EnumMember]
		OFFICENUMBER = 16,
		[EnumMember]
		PAGERNUMBER = 17,
		[EnumMember]
		POSTALCODE = 18,
		[EnumMember]
		ROUTINGPRIORITY = 19,
		[EnumMember]
		QUEUENAME = 20,
		[EnumMember]
		SHORT_NUMBER = 21,
		[EnumMember]
		SMTP_ADDRESS = 22,
		[EnumMember]
		STATE = 23,
		[EnumMember]
		STREETADDRESS = 24,
		[EnumMember]
		SURNAME = 25,
		[EnumMember]
		TITLE = 26
	}
}
