namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ShInterfaceUserIdDataEntry {
        
        private UserType userTypeField;
        
        private PublicUserIdentity publicUserIdentityField;
        
        private EndpointType endpointTypeField;
        
        private string sCSCFNameField;
        
        private IMSUserState iMSUserStateField;
        
        public UserType userType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        public PublicUserIdentity publicUserIdentity {
            get {
                return this.publicUserIdentityField;
            }
            set {
                this.publicUserIdentityField = value;
            }
        }
        
        public EndpointType endpointType {
            get {
                return this.endpointTypeField;
            }
            set {
                this.endpointTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string SCSCFName {
            get {
                return this.sCSCFNameField;
            }
            set {
                this.sCSCFNameField = value;
            }
        }
        
        public IMSUserState IMSUserState {
            get {
                return this.iMSUserStateField;
            }
            set {
                this.iMSUserStateField = value;
            }
        }
    }
}
