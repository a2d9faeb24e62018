using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupHolidayScheduleAddRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string holidayScheduleNameField;
        
        private Holiday holiday01Field;
        
        private Holiday holiday02Field;
        
        private Holiday holiday03Field;
        
        private Holiday holiday04Field;
        
        private Holiday holiday05Field;
        
        private Holiday holiday06Field;
        
        private Holiday holiday07Field;
        
        private Holiday holiday08Field;
        
        private Holiday holiday09Field;
        
        private Holiday holiday10Field;
        
        private Holiday holiday11Field;
        
        private Holiday holiday12Field;
        
        private Holiday holiday13Field;
        
        private Holiday holiday14Field;
        
        private Holiday holiday15Field;
        
        private Holiday holiday16Field;
        
        private Holiday holiday17Field;
        
        private Holiday holiday18Field;
        
        private Holiday holiday19Field;
        
        private Holiday holiday20Field;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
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

        public Holiday holiday01 {
            get {
                return this.holiday01Field;
            }
            set {
                this.holiday01Field = value;
            }
        }

        public Holiday holiday02 {
            get {
                return this.holiday02Field;
            }
            set {
                this.holiday02Field = value;
            }
        }

        public Holiday holiday03 {
            get {
                return this.holiday03Field;
            }
            set {
                this.holiday03Field = value;
            }
        }

        public Holiday holiday04 {
            get {
                return this.holiday04Field;
            }
            set {
                this.holiday04Field = value;
            }
        }

        public Holiday holiday05 {
            get {
                return this.holiday05Field;
            }
            set {
                this.holiday05Field = value;
            }
        }

        public Holiday holiday06 {
            get {
                return this.holiday06Field;
            }
            set {
                this.holiday06Field = value;
            }
        }

        public Holiday holiday07 {
            get {
                return this.holiday07Field;
            }
            set {
                this.holiday07Field = value;
            }
        }

        public Holiday holiday08 {
            get {
                return this.holiday08Field;
            }
            set {
                this.holiday08Field = value;
            }
        }

        public Holiday holiday09 {
            get {
                return this.holiday09Field;
            }
            set {
                this.holiday09Field = value;
            }
        }

        public Holiday holiday10 {
            get {
                return this.holiday10Field;
            }
            set {
                this.holiday10Field = value;
            }
        }

        public Holiday holiday11 {
            get {
                return this.holiday11Field;
            }
            set {
                this.holiday11Field = value;
            }
        }

        public Holiday holiday12 {
            get {
                return this.holiday12Field;
            }
            set {
                this.holiday12Field = value;
            }
        }

        public Holiday holiday13 {
            get {
                return this.holiday13Field;
            }
            set {
                this.holiday13Field = value;
            }
        }

        public Holiday holiday14 {
            get {
                return this.holiday14Field;
            }
            set {
                this.holiday14Field = value;
            }
        }

        public Holiday holiday15 {
            get {
                return this.holiday15Field;
            }
            set {
                this.holiday15Field = value;
            }
        }

        public Holiday holiday16 {
            get {
                return this.holiday16Field;
            }
            set {
                this.holiday16Field = value;
            }
        }

        public Holiday holiday17 {
            get {
                return this.holiday17Field;
            }
            set {
                this.holiday17Field = value;
            }
        }

        public Holiday holiday18 {
            get {
                return this.holiday18Field;
            }
            set {
                this.holiday18Field = value;
            }
        }

        public Holiday holiday19 {
            get {
                return this.holiday19Field;
            }
            set {
                this.holiday19Field = value;
            }
        }

        public Holiday holiday20 {
            get {
                return this.holiday20Field;
            }
            set {
                this.holiday20Field = value;
            }
        }
    }
}
