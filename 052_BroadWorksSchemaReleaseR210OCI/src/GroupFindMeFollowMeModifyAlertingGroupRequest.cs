using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFindMeFollowMeModifyAlertingGroupRequest : OCIRequest {
        private string serviceUserIdField;
        private string alertingGroupNameField;
        private string newAlertingGroupNameField;
        private string alertingGroupDescriptionField;
        private bool useDiversionInhibitorField;
        private bool useDiversionInhibitorFieldSpecified;
        private bool answerConfirmationRequiredField;
        private bool answerConfirmationRequiredFieldSpecified;
        private int numberOfRingsField;
        private bool numberOfRingsFieldSpecified;
        private FindMeFollowMeAlertingGroupReplacementOutgoingDNSIPURIorUserIdList phoneNumberOrUserListField;
        private CriteriaActivation[] criteriaActivationField;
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
        public string newAlertingGroupName {
            get {
                return this.newAlertingGroupNameField;
            }
            set {
                this.newAlertingGroupNameField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useDiversionInhibitorSpecified {
            get {
                return this.useDiversionInhibitorFieldSpecified;
            }
            set {
                this.useDiversionInhibitorFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool answerConfirmationRequiredSpecified {
            get {
                return this.answerConfirmationRequiredFieldSpecified;
            }
            set {
                this.answerConfirmationRequiredFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRingsSpecified {
            get {
                return this.numberOfRingsFieldSpecified;
            }
            set {
                this.numberOfRingsFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        public FindMeFollowMeAlertingGroupReplacementOutgoingDNSIPURIorUserIdList phoneNumberOrUserList {
            get {
                return this.phoneNumberOrUserListField;
            }
            set {
                this.phoneNumberOrUserListField = value;
            }
        }
        [System.Xml.Serialization.XmlElement("criteriaActivation")]
        public CriteriaActivation[] criteriaActivation {
            get {
                return this.criteriaActivationField;
            }
            set {
                this.criteriaActivationField = value;
            }
        }
    }
}
