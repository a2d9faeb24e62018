using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFlexibleSeatingHostGuestAssociationModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool enforceAssociationLimitField;
        
        private bool enforceAssociationLimitFieldSpecified;
        
        private int associationLimitHoursField;
        
        private bool associationLimitHoursFieldSpecified;
        
        private FlexibleSeatingHostAccessLevel accessLevelField;
        
        private bool accessLevelFieldSpecified;
        
        private bool removeGuestAssociationField;
        
        private bool removeGuestAssociationFieldSpecified;
        
        public GroupFlexibleSeatingHostGuestAssociationModifyRequest() {
            this.removeGuestAssociationField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool enforceAssociationLimit {
            get {
                return this.enforceAssociationLimitField;
            }
            set {
                this.enforceAssociationLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceAssociationLimitSpecified {
            get {
                return this.enforceAssociationLimitFieldSpecified;
            }
            set {
                this.enforceAssociationLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int associationLimitHours {
            get {
                return this.associationLimitHoursField;
            }
            set {
                this.associationLimitHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool associationLimitHoursSpecified {
            get {
                return this.associationLimitHoursFieldSpecified;
            }
            set {
                this.associationLimitHoursFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FlexibleSeatingHostAccessLevel accessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessLevelSpecified {
            get {
                return this.accessLevelFieldSpecified;
            }
            set {
                this.accessLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool removeGuestAssociation {
            get {
                return this.removeGuestAssociationField;
            }
            set {
                this.removeGuestAssociationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool removeGuestAssociationSpecified {
            get {
                return this.removeGuestAssociationFieldSpecified;
            }
            set {
                this.removeGuestAssociationFieldSpecified = value;
            }
        }
    }
}
