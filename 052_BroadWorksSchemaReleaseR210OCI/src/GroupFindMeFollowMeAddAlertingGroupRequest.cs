using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFindMeFollowMeAddAlertingGroupRequest : OCIRequest {
        private string serviceUserIdField;
        private string alertingGroupNameField;
        private string alertingGroupDescriptionField;
        private bool useDiversionInhibitorField;
        private bool answerConfirmationRequiredField;
        private int numberOfRingsField;
        private string[] itemsField;
        private ItemsChoiceType22[] itemsElementNameField;
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string alertingGroupName {
            get {
                return this.alertingGroupNameField;
            }
            set {
                this.alertingGroupNameField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string alertingGroupDescription {
            get {
                return this.alertingGroupDescriptionField;
            }
            set {
                this.alertingGroupDescriptionField = value;
            }
        }
        public bool useDiversionInhibitor {
            get {
                return this.useDiversionInhibitorField;
            }
            set {
                this.useDiversionInhibitorField = value;
            }
        }
        public bool answerConfirmationRequired {
            get {
                return this.answerConfirmationRequiredField;
            }
            set {
                this.answerConfirmationRequiredField = value;
            }
        }
        public int numberOfRings {
            get {
                return this.numberOfRingsField;
            }
            set {
                this.numberOfRingsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("phoneNumber", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElement("userId", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType22[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
