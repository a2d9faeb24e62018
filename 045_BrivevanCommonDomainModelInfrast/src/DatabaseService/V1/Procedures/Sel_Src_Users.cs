/*
 * Builds a call description for a per-tenant user search procedure. The constructor sets the
 * routing properties, then builds a parameter list that holds only the filters the caller filled
 * in. It can also work out which result columns to serialize. FieldsConverter turns
 * Sel_Src_UsersFields members into column names, both for the whitelist/exclusion selection and
 * for the ID and DN columns that are forced in. The parameter list is built once, inside the
 * constructor, so later changes to the UserParameters object do not reach an instance that already
 * exists.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Base;
	using Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Extensions;

	[DataContract]
	public class Sel_Src_Users : Procedure
	{
		/// <summary>
		/// Assigns nothing, so every inherited property keeps its default value.
		/// </summary>
		public Sel_Src_Users()
		{
		}

		/// <summary>
		/// parameters is dereferenced without a null check, so it must not be null; tenantId,
		/// callerDn and userId are used as given.
		/// </summary>
		public Sel_Src_Users(int tenantId, string callerDn, int? userId, UserParameters parameters)
		{
			// The procedure name comes from the class name, so renaming the class changes which
			// procedure is named.
			this.Name = typeof(Sel_Src_Users).Name;
			this.DatabaseType = DatabaseType.ZygoDb;
			this.Tenant = tenantId;
			this.ProtocolType = ProtocolType.Procedure;

			// The lambda is invoked at once by the trailing (), so Parameters receives the
			// finished list rather than a deferred factory.
			this.Parameters = new Func<List<ProcedureParameter>>(() =>
			{
				var parameter = new List<ProcedureParameter>();

				// A null or empty UserType list leaves out the UserType parameter altogether
				// instead of sending an empty string.
				if (parameters.UserType != null && parameters.UserType.Count > 0)
				{
					// The inner lambda is also invoked immediately; it casts each enum value to
					// int and joins them with commas, so types with values 1 and 3 give "1,3", and
					// duplicates stay in.
					parameter.AddParameter("UserType", new Func<string>(() =>
					{
						var userTypeList = new List<int>();
						foreach (var userType in parameters.UserType)
						{
							userTypeList.Add((int)userType);
						}

						return string.Join(",", userTypeList);
					})());
				}

				// CallerDn is the only value added without any check, so a null or empty callerDn
				// is passed on as it is.
				parameter.AddParameter("CallerDn", callerDn);
				// A userId of null omits the UserId parameter, while 0 is still sent.
				if (userId.HasValue)
				{
					parameter.AddParameter("UserId", userId.Value);
				}

				// Each string filter is added only when it is neither null nor empty, so an empty
				// string cannot be sent as a filter value.
				if (!string.IsNullOrEmpty(parameters.Initials))
				{
					parameter.AddParameter("Initials", parameters.Initials);
				}

				if (!string.IsNullOrEmpty(parameters.SmtpAddress))
				{
					// Several keys differ from the property names: SmtpAddress goes out as Email,
					// and the phone-number properties below go out with a Phonenumber suffix.
					parameter.AddParameter("Email", parameters.SmtpAddress);
				}

				if (!string.IsNullOrEmpty(parameters.DisplayName))
				{
					parameter.AddParameter("DisplayName", parameters.DisplayName);
				}

				if (!string.IsNullOrEmpty(parameters.Name))
				{
					parameter.AddParameter("Name", parameters.Name);
				}

				if (!string.IsNullOrEmpty(parameters.Surname))
				{
					parameter.AddParameter("Surname", parameters.Surname);
				}

				if (!string.IsNullOrEmpty(parameters.Department))
				{
					parameter.AddParameter("Department", parameters.Department);
				}

				if (!string.IsNullOrEmpty(parameters.SystemName))
				{
					parameter.AddParameter("SystemName", parameters.SystemName);
				}

				if (!string.IsNullOrEmpty(parameters.PbxId))
				{
					parameter.AddParameter("PbxId", parameters.PbxId);
				}

				if (!string.IsNullOrEmpty(parameters.OfficeNumber))
				{
					parameter.AddParameter("OfficePhonenumber", parameters.OfficeNumber);
				}

				if (!string.IsNullOrEmpty(parameters.MobileNumber))
				{
					parameter.AddParameter("MobilePhonenumber", parameters.MobileNumber);
				}

				if (!string.IsNullOrEmpty(parameters.HomeNumber))
				{
					parameter.AddParameter("HomePhonenumber", parameters.HomeNumber);
				}

				if (!string.IsNullOrEmpty(parameters.ShortNumber))
				{
					parameter.AddParameter("ShortPhonenumber", parameters.ShortNumber);
				}

				if (!string.IsNullOrEmpty(parameters.LyncNumber))
				{
					parameter.AddParameter("LyncPhonenumber", parameters.LyncNumber);
				}

				if (!string.IsNullOrEmpty(parameters.PagerNumber))
				{
					parameter.AddParameter("PagerPhonenumber", parameters.PagerNumber);
				}

				if (!string.IsNullOrEmpty(parameters.FaxNumber))
				{
					parameter.AddParameter("FaxPhonenumber", parameters.FaxNumber);
				}

				if (!string.IsNullOrEmpty(parameters.Alias))
				{
					parameter.AddParameter("Alias", parameters.Alias);
				}

				if (!string.IsNullOrEmpty(parameters.Dn))
				{
					parameter.AddParameter("Dn", parameters.Dn);
				}

				if (!string.IsNullOrEmpty(parameters.LyncSipUri))
				{
					parameter.AddParameter("LyncSipUri", parameters.LyncSipUri);
				}

				if (!string.IsNullOrEmpty(parameters.OrigSystemName))
				{
					parameter.AddParameter("OrigSystemName", parameters.OrigSystemName);
				}

				if (!string.IsNullOrEmpty(parameters.Title))
				{
					parameter.AddParameter("Title", parameters.Title);
				}

				if (!string.IsNullOrEmpty(parameters.Office))
				{
					parameter.AddParameter("Office", parameters.Office);
				}

				if (!string.IsNullOrEmpty(parameters.Company))
				{
					parameter.AddParameter("Company", parameters.Company);
				}

				if (!string.IsNullOrEmpty(parameters.StreetAddress))
				{
					parameter.AddParameter("StreetAddress", parameters.StreetAddress);
				}

				if (!string.IsNullOrEmpty(parameters.City))
				{
					parameter.AddParameter("City", parameters.City);
				}

				if (!string.IsNullOrEmpty(parameters.StateProvince))
				{
					parameter.AddParameter("StateProvince", parameters.StateProvince);
				}

				if (!string.IsNullOrEmpty(parameters.PostalCode))
				{
					parameter.AddParameter("PostalCode", parameters.PostalCode);
				}

				if (!string.IsNullOrEmpty(parameters.Country))
				{
					parameter.AddParameter("Country", parameters.Country);
				}

				// Nullable values are sent whenever HasValue is true, so an explicit false is
				// passed on and only null leaves the parameter out.
				if (parameters.IsHidden.HasValue)
				{
					parameter.AddParameter("IsHidden", parameters.IsHidden.Value);
				}

				if (!string.IsNullOrEmpty(parameters.PhoneType))
				{
					parameter.AddParameter("PhoneType", parameters.PhoneType);
				}

				if (!string.IsNullOrEmpty(parameters.Description))
				{
					parameter.AddParameter("Description", parameters.Description);
				}

				if (!string.IsNullOrEmpty(parameters.Info))
				{
					parameter.AddParameter("Info", parameters.Info);
				}

				if (!string.IsNullOrEmpty(parameters.Manager))
				{
					parameter.AddParameter("Manager", parameters.Manager);
				}

				if (!string.IsNullOrEmpty(parameters.KeywordImport))
				{
					parameter.AddParameter("KeywordImport", parameters.KeywordImport);
				}

				if (!string.IsNullOrEmpty(parameters.AKeywords))
				{
					// The key casing here (Akeywords, Atext, AusrDn) differs from the property
					// names AKeywords, AText and AUsrDn.
					parameter.AddParameter("Akeywords", parameters.AKeywords);
				}

				if (!string.IsNullOrEmpty(parameters.AText))
				{
					parameter.AddParameter("Atext", parameters.AText);
				}

				if (!string.IsNullOrEmpty(parameters.AUsrDn))
				{
					parameter.AddParameter("AusrDn", parameters.AUsrDn);
				}

				if (!string.IsNullOrEmpty(parameters.XmppAddress))
				{
					parameter.AddParameter("XmppAddress", parameters.XmppAddress);
				}

				if (!string.IsNullOrEmpty(parameters.Custom01))
				{
					parameter.AddParameter("Custom01", parameters.Custom01);
				}

				if (!string.IsNullOrEmpty(parameters.Custom02))
				{
					parameter.AddParameter("Custom02", parameters.Custom02);
				}

				if (!string.IsNullOrEmpty(parameters.Custom03))
				{
					parameter.AddParameter("Custom03", parameters.Custom03);
				}

				if (!string.IsNullOrEmpty(parameters.Custom04))
				{
					parameter.AddParameter("Custom04", parameters.Custom04);
				}

				if (!string.IsNullOrEmpty(parameters.Custom05))
				{
					parameter.AddParameter("Custom05", parameters.Custom05);
				}

				if (!string.IsNullOrEmpty(parameters.Custom06))
				{
					parameter.AddParameter("Custom06", parameters.Custom06);
				}

				if (!string.IsNullOrEmpty(parameters.Custom07))
				{
					parameter.AddParameter("Custom07", parameters.Custom07);
				}

				if (!string.IsNullOrEmpty(parameters.Custom08))
				{
					parameter.AddParameter("Custom08", parameters.Custom08);
				}

				if (!string.IsNullOrEmpty(parameters.Custom09))
				{
					parameter.AddParameter("Custom09", parameters.Custom09);
				}

				if (!string.IsNullOrEmpty(parameters.Custom10))
				{
					parameter.AddParameter("Custom10", parameters.Custom10);
				}

				if (!string.IsNullOrEmpty(parameters.LyncIpPhoneNumber))
				{
					parameter.AddParameter("LyncIpPhoneNumber", parameters.LyncIpPhoneNumber);
				}

				if (parameters.ExchangeVoicemailEnabled.HasValue)
				{
					parameter.AddParameter("ExchangeVoicemailEnabled", parameters.ExchangeVoicemailEnabled.Value);
				}

				if (parameters.IsPrivate.HasValue)
				{
					parameter.AddParameter("IsPrivate", parameters.IsPrivate.Value);
				}

				if (!string.IsNullOrEmpty(parameters.PrimaryPhonetype))
				{
					parameter.AddParameter("PrimaryPhonetype", parameters.PrimaryPhonetype);
				}

				// PageNumber and PageSize are checked separately, so either one can be sent
				// without the other.
				if (parameters.PageNumber.HasValue)
				{
					parameter.AddParameter("PageNumber", parameters.PageNumber.Value);
				}

				if (parameters.PageSize.HasValue)
				{
					parameter.AddParameter("PageSize", parameters.PageSize.Value);
				}

				// AndOr, OrderBy, AllFields, NullIndicator and OrOperator are passed through as
				// raw strings with no checks beyond being non-empty.
				if (!string.IsNullOrEmpty(parameters.AndOr))
				{
					parameter.AddParameter("AndOr", parameters.AndOr);
				}

				if (!string.IsNullOrEmpty(parameters.OrderBy))
				{
					parameter.AddParameter("OrderBy", parameters.OrderBy);
				}

				if (!string.IsNullOrEmpty(parameters.AllFields))
				{
					parameter.AddParameter("AllFields", parameters.AllFields);
				}

				if (parameters.UseSoundEx.HasValue)
				{
					parameter.AddParameter("UseSoundEx", parameters.UseSoundEx.Value);
				}

				if (!string.IsNullOrEmpty(parameters.NullIndicator))
				{
					parameter.AddParameter("NullIndicator", parameters.NullIndicator);
				}

				if (!string.IsNullOrEmpty(parameters.OrOperator))
				{
					parameter.AddParameter("OrOperator", parameters.OrOperator);
				}

				if (!string.IsNullOrEmpty(parameters.GroupDn))
				{
					// GroupDn is sent under the key Group and GroupDisplayName under GroupName.
					parameter.AddParameter("Group", parameters.GroupDn);
				}

				if (!string.IsNullOrEmpty(parameters.GroupDisplayName))
				{
					parameter.AddParameter("GroupName", parameters.GroupDisplayName);
				}

				// The calendar bounds are only looked at when IncludeCalendar has a value; when it
				// is null, CalendarStart and CalendarEnd are ignored even if set, and when it is
				// false they are still sent.
				if (parameters.IncludeCalendar.HasValue)
				{
					parameter.AddParameter("IncludeCalendar", parameters.IncludeCalendar.Value);

					if (parameters.CalendarStart.HasValue)
					{
						parameter.AddParameter("CalendarBegin", parameters.CalendarStart.Value);
					}

					if (parameters.CalendarEnd.HasValue)
					{
						parameter.AddParameter("CalendarEnd", parameters.CalendarEnd.Value);
					}
				}

				if (parameters.IncludePermissions.HasValue)
				{
					parameter.AddParameter("IncludePermissions", parameters.IncludePermissions.Value);
				}

				return parameter;
			})();

			// When SerializedFields is null, this constructor leaves SerializeColumns unassigned;
			// an empty but non-null list still goes through the selection below.
			if (parameters.SerializedFields != null)
			{
				// All selected column names sit in one list under key 0.
				this.SerializeColumns = new SortedDictionary<int, List<string>>();
				this.SerializeColumns.Add(0, new List<string>());

				// In Whitelist mode the given fields are the columns, in the order they were
				// given.
				if (parameters.SerializedFieldsMode == SerializedFieldsMode.Whitelist)
				{
					foreach (var field in parameters.SerializedFields)
					{
						this.SerializeColumns[0].Add(FieldsConverter.ToString(field));
					}
				}
				else
				{
					// Any other mode treats SerializedFields as an exclusion list: each enum
					// member not in it is added, so excluding only Note yields every column except
					// "atext".
					foreach (var field in Enum.GetValues(typeof(Sel_Src_UsersFields)).Cast<Sel_Src_UsersFields>())
					{
						if (!parameters.SerializedFields.Contains(field))
						{
							this.SerializeColumns[0].Add(FieldsConverter.ToString(field));
						}
					}
				}

				// When nothing was collected, as with an empty whitelist or an exclusion of every
				// field, SerializeColumns is set back to null and the ID/DN additions below are
				// skipped.
				if (this.SerializeColumns.Count == 0 || this.SerializeColumns[0].Count == 0)
				{
					this.SerializeColumns = null;
					return;
				}

				// ID and DN are appended when missing, so a whitelist of just DisplayName becomes
				// "display_name", "usr_id", "dn"; the Contains checks keep them from appearing
				// twice.
				if (!this.SerializeColumns[0].Contains(FieldsConverter.ToString(Sel_Src_UsersFields.ID)))
				{
					this.SerializeColumns[0].Add(FieldsConverter.ToString(Sel_Src_UsersFields.ID));
				}

				if (!this.SerializeColumns[0].Contains(FieldsConverter.ToString(Sel_Src_UsersFields.DN)))
				{
					this.SerializeColumns[0].Add(FieldsConverter.ToString(Sel_Src_UsersFields.DN));
				}
			}
		}

		/// <summary>
		/// Maps each Sel_Src_UsersFields member to the column-name string used in SerializeColumns.
		/// </summary>
		public static class FieldsConverter
		{
			/// <summary>
			/// Column names are compared by exact string in the constructor, so changing a returned
			/// name changes whitelist matching and the ID/DN duplicate checks.
			/// </summary>
			public static string ToString(Sel_Src_UsersFields field)
			{
				switch (field)
				{
					case Sel_Src_UsersFields.ID: return "usr_id";
					case Sel_Src_UsersFields.Type: return "usr_type_id";
					case Sel_Src_UsersFields.Initials: return "initials";
					case Sel_Src_UsersFields.SmtpAddress: return "smtp_address";
					case Sel_Src_UsersFields.DisplayName: return "display_name";
					case Sel_Src_UsersFields.Name: return "name";
					case Sel_Src_UsersFields.Surname: return "surname";
					case Sel_Src_UsersFields.Department: return "department";
					case Sel_Src_UsersFields.SystemName: return "system_name";
					case Sel_Src_UsersFields.PbxId: return "pbx_id";
					case Sel_Src_UsersFields.OfficeNumber: return "office_phonenumber";
					case Sel_Src_UsersFields.MobileNumber: return "mobile_phonenumber";
					case Sel_Src_UsersFields.HomeNumber: return "home_phonenumber";
					case Sel_Src_UsersFields.ShortNumber: return "short_phonenumber";
					case Sel_Src_UsersFields.LyncNumber: return "lync_phonenumber";
					case Sel_Src_UsersFields.PagerNumber: return "pager_phonenumber";
					case Sel_Src_UsersFields.FaxNumber: return "fax_phonenumber";
					case Sel_Src_UsersFields.Alias: return "alias";
					case Sel_Src_UsersFields.DN: return "dn";
					case Sel_Src_UsersFields.LyncSipUri: return "lync_sip_uri";
					case Sel_Src_UsersFields.OrigSystemName: return "orig_system_name";
					case Sel_Src_UsersFields.Title: return "title";
					case Sel_Src_UsersFields.Office: return "office";
					case Sel_Src_UsersFields.Company: return "company";
					case Sel_Src_UsersFields.StreetAddress: return "street_address";
					case Sel_Src_UsersFields.City: return "city";
					case Sel_Src_UsersFields.StateProvince: return "state_province";
					case Sel_Src_UsersFields.PostalCode: return "postal_code";
					case Sel_Src_UsersFields.Country: return "country";
					case Sel_Src_UsersFields.IsHidden: return "is_hidden";
					// Returned names mix snake_case and camelCase, as in "phoneType" and
					// "keywordImport", and are returned exactly as written.
					case Sel_Src_UsersFields.PhoneType: return "phoneType";
					case Sel_Src_UsersFields.Description: return "description";
					case Sel_Src_UsersFields.Info: return "info";
					case Sel_Src_UsersFields.Manager: return "manager";
					case Sel_Src_UsersFields.KeyWordImport: return "keywordImport";
					// KeyWords, Note and AlternateUserDN map to "akeywords", "atext" and
					// "ausr_dn", the columns behind the Akeywords, Atext and AusrDn filters.
					case Sel_Src_UsersFields.KeyWords: return "akeywords";
					case Sel_Src_UsersFields.Note: return "atext";
					case Sel_Src_UsersFields.AlternateUserDN: return "ausr_dn";
					case Sel_Src_UsersFields.XmppAddress: return "xmppAddress";
					case Sel_Src_UsersFields.Custom01: return "custom01";
					case Sel_Src_UsersFields.Custom02: return "custom02";
					case Sel_Src_UsersFields.Custom03: return "custom03";
					case Sel_Src_UsersFields.Custom04: return "custom04";
					case Sel_Src_UsersFields.Custom05: return "custom05";
					case Sel_Src_UsersFields.Custom06: return "custom06";
					case Sel_Src_UsersFields.Custom07: return "custom07";
					case Sel_Src_UsersFields.Custom08: return "custom08";
					case Sel_Src_UsersFields.Custom09: return "custom09";
					case Sel_Src_UsersFields.Custom10: return "custom10";
					case Sel_Src_UsersFields.LyncIpNumber: return "lync_ip_number";
					case Sel_Src_UsersFields.IsExchangeVoiceMailEnabled: return "exchange_voicemail_enabled";
					case Sel_Src_UsersFields.IsPrivate: return "is_private";
					case Sel_Src_UsersFields.PrimaryPhoneType: return "primary_phonetype";
					// The members from LastModified onward have no matching filter in the
					// constructor, so they can only be chosen as output columns.
					case Sel_Src_UsersFields.LastModified: return "last_modified";
					case Sel_Src_UsersFields.NtAccount: return "nt_account";
					case Sel_Src_UsersFields.NtDomain: return "nt_domain";
					case Sel_Src_UsersFields.QueueName: return "queueName";
					case Sel_Src_UsersFields.RoutingPriority: return "routingPriority";
					case Sel_Src_UsersFields.ServiceId: return "service_id";
					case Sel_Src_UsersFields.UserTypeName: return "usr_type_name";
					case Sel_Src_UsersFields.ExtendedId: return "usrExtendedID";
					case Sel_Src_UsersFields.LyncId: return "usrLyncID";
					case Sel_Src_UsersFields.XmppId: return "usrXmppID";
					// Any member without a case gives null, and that null would go into the column
					// list unchanged.
					default: return null;
				}
			}
		}
	}
}
