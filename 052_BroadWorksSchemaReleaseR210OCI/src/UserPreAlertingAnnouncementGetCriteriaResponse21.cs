using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UserPreAlertingAnnouncementGetCriteriaResponse21 : OCIDataResponse {
    
    private TimeSchedule timeScheduleField;
    
    private HolidaySchedule holidayScheduleField;
    
    private bool blacklistedField;
    
    private CriteriaFromDn fromDnCriteriaField;
    
    private CallToNumber[] callToNumberField;
    
    /// <remarks/>
    public TimeSchedule timeSchedule {
        get {
            return this.timeScheduleField;
        }
        set {
            this.timeScheduleField = value;
        }
    }
    
    /// <remarks/>
    public HolidaySchedule holidaySchedule {
        get {
            return this.holidayScheduleField;
        }
        set {
            this.holidayScheduleField = value;
        }
    }
    
    /// <remarks/>
    public bool blacklisted {
        get {
            return this.blacklistedField;
        }
        set {
            this.blacklistedField = value;
        }
    }
    
    /// <remarks/>
    public CriteriaFromDn fromDnCriteria {
        get {
            return this.fromDnCriteriaField;
        }
        set {
            this.fromDnCriteriaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("callToNumber")]
    public CallToNumber[] callToNumber {
        get {
            return this.callToNumberField;
        }
        set {
            this.callToNumberField = value;
        }
    }
}
}
