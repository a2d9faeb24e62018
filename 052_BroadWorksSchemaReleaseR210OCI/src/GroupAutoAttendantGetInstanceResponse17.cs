using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <summary>
    /// Response to GroupAutoAttendantGetInstanceRequest17.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantGetInstanceResponse17 : OCIDataResponse
    {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private bool enableVideoField;
        
        private string businessHoursField;
        
        private string holidayScheduleNameField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private AutoAttendantReadMenu16 businessHoursMenuField;
        
        private AutoAttendantReadMenu16 afterHoursMenuField;
        
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidayScheduleName {
            get {
                return this.holidayScheduleNameField;
            }
            set {
                this.holidayScheduleNameField = value;
            }
        }
        
        public AutoAttendantDialingScope extensionDialingScope {
            get {
                return this.extensionDialingScopeField;
            }
            set {
                this.extensionDialingScopeField = value;
            }
        }
        
        public AutoAttendantDialingScope nameDialingScope {
            get {
                return this.nameDialingScopeField;
            }
            set {
                this.nameDialingScopeField = value;
            }
        }
        
        public AutoAttendantNameDialingEntry nameDialingEntries {
            get {
                return this.nameDialingEntriesField;
            }
            set {
                this.nameDialingEntriesField = value;
            }
        }
        
        public AutoAttendantReadMenu16 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        public AutoAttendantReadMenu16 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
    }
}
