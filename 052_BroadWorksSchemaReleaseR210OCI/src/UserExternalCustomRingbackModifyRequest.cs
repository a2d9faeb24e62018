using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExternalCustomRingbackModifyRequest : OCIRequest {
        private string userIdField;
        private bool isActiveField;
        private bool isActiveFieldSpecified;
        private ExternalCustomRingbackSettingLevel useSettingLevelField;
        private bool useSettingLevelFieldSpecified;
        private string sipRequestURIField;
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        public ExternalCustomRingbackSettingLevel useSettingLevel {
            get {
                return this.useSettingLevelField;
            }
            set {
                this.useSettingLevelField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSettingLevelSpecified {
            get {
                return this.useSettingLevelFieldSpecified;
            }
            set {
                this.useSettingLevelFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token", IsNullable=true)]
        public string sipRequestURI {
            get {
                return this.sipRequestURIField;
            }
            set {
                this.sipRequestURIField = value;
            }
        }
    }
}
