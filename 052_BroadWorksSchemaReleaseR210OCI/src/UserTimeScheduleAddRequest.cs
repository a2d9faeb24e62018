namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserTimeScheduleAddRequest : OCIRequest {
        
        private string userIdField;
        
        private string timeScheduleNameField;
        
        private TimeInterval timeInterval01Field;
        
        private TimeInterval timeInterval02Field;
        
        private TimeInterval timeInterval03Field;
        
        private TimeInterval timeInterval04Field;
        
        private TimeInterval timeInterval05Field;
        
        private TimeInterval timeInterval06Field;
        
        private TimeInterval timeInterval07Field;
        
        private TimeInterval timeInterval08Field;
        
        private TimeInterval timeInterval09Field;
        
        private TimeInterval timeInterval10Field;
        
        private TimeInterval timeInterval11Field;
        
        private TimeInterval timeInterval12Field;
        
        private TimeInterval timeInterval13Field;
        
        private TimeInterval timeInterval14Field;
        
        private TimeInterval timeInterval15Field;
        
        private TimeInterval timeInterval16Field;
        
        private TimeInterval timeInterval17Field;
        
        private TimeInterval timeInterval18Field;
        
        private TimeInterval timeInterval19Field;
        
        private TimeInterval timeInterval20Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeScheduleName {
            get {
                return this.timeScheduleNameField;
            }
            set {
                this.timeScheduleNameField = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval01 {
            get {
                return this.timeInterval01Field;
            }
            set {
                this.timeInterval01Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval02 {
            get {
                return this.timeInterval02Field;
            }
            set {
                this.timeInterval02Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval03 {
            get {
                return this.timeInterval03Field;
            }
            set {
                this.timeInterval03Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval04 {
            get {
                return this.timeInterval04Field;
            }
            set {
                this.timeInterval04Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval05 {
            get {
                return this.timeInterval05Field;
            }
            set {
                this.timeInterval05Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval06 {
            get {
                return this.timeInterval06Field;
            }
            set {
                this.timeInterval06Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval07 {
            get {
                return this.timeInterval07Field;
            }
            set {
                this.timeInterval07Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval08 {
            get {
                return this.timeInterval08Field;
            }
            set {
                this.timeInterval08Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval09 {
            get {
                return this.timeInterval09Field;
            }
            set {
                this.timeInterval09Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval10 {
            get {
                return this.timeInterval10Field;
            }
            set {
                this.timeInterval10Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval11 {
            get {
                return this.timeInterval11Field;
            }
            set {
                this.timeInterval11Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval12 {
            get {
                return this.timeInterval12Field;
            }
            set {
                this.timeInterval12Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval13 {
            get {
                return this.timeInterval13Field;
            }
            set {
                this.timeInterval13Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval14 {
            get {
                return this.timeInterval14Field;
            }
            set {
                this.timeInterval14Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval15 {
            get {
                return this.timeInterval15Field;
            }
            set {
                this.timeInterval15Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval16 {
            get {
                return this.timeInterval16Field;
            }
            set {
                this.timeInterval16Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval17 {
            get {
                return this.timeInterval17Field;
            }
            set {
                this.timeInterval17Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval18 {
            get {
                return this.timeInterval18Field;
            }
            set {
                this.timeInterval18Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval19 {
            get {
                return this.timeInterval19Field;
            }
            set {
                this.timeInterval19Field = value;
            }
        }
        
        /// <remarks/>
        public TimeInterval timeInterval20 {
            get {
                return this.timeInterval20Field;
            }
            set {
                this.timeInterval20Field = value;
            }
        }
    }
}
