using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/**
	 * Request to add a criteria to the user's pre-alerting announcement service.
	 * The response is either a SuccessResponse or an ErrorResponse.
	 *
	 * Contains the following elements:
	 *
	 */
	[Serializable()]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
	public partial class UserPreAlertingAnnouncementAddCriteriaRequest : OCIRequest
	{
		private string userIdField;
		private string criteriaNameField;
		private TimeSchedule timeScheduleField;
		private HolidaySchedule holidayScheduleField;
		private bool blacklistedField;
		private CriteriaFromDn fromDnCriteriaField;
[XmlElement(DataType = "token")]
public string userId {
		get {
			return this.userIdField;
		}
		set {
			this.userIdField = value;
		}
	}

[XmlElement(DataType = "token")]
public string criteriaName {
		get {
			return this.criteriaNameField;
		}
		set {
			this.criteriaNameField = value;
		}
	}

public TimeSchedule timeSchedule {
		get {
			return this.timeScheduleField;
		}
		set {
			this.timeScheduleField = value;
		}
	}

public HolidaySchedule holidaySchedule {
		get {
			return this.holidayScheduleField;
		}
		set {
			this.holidayScheduleField = value;
		}
	}

public bool blacklisted {
		get {
			return this.blacklistedField;
		}
		set {
			this.blacklistedField = value;
		}
	}

public CriteriaFromDn fromDnCriteria {
		get {
			return this.fromDnCriteriaField;
		}
		set {
			this.fromDnCriteriaField = value;
		}
	}
}
}
