using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserFaxMessagingModifyRequest : OCIRequest {
        private string userIdField;
        private bool isActiveField;
        private bool isActiveFieldSpecified;
        private string phoneNumberField;
        private string extensionField;
        private string[] sipAliasListField;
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
        [System.Xml.Serialization.XmlElement(DataType="token", IsNullable=true)]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token", IsNullable=true)]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sipAlias", DataType="token", IsNullable=false)]
        public string[] sipAliasList {
            get {
                return this.sipAliasListField;
            }
            set {
                this.sipAliasListField = value;
            }
        }
    }
}
