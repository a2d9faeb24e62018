namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupServiceModifyAuthorizationListRequest : OCIRequest {
        
        private string serviceProviderIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        private string groupIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        private ServicePackAuthorization[] servicePackAuthorizationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicePackAuthorization")]
        public ServicePackAuthorization[] servicePackAuthorization {
            get {
                return this.servicePackAuthorizationField;
            }
            set {
                this.servicePackAuthorizationField = value;
            }
        }
        
        private GroupServiceAuthorization[] groupServiceAuthorizationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("groupServiceAuthorization")]
        public GroupServiceAuthorization[] groupServiceAuthorization {
            get {
                return this.groupServiceAuthorizationField;
            }
            set {
                this.groupServiceAuthorizationField = value;
            }
        }
        
        private UserServiceAuthorization[] userServiceAuthorizationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userServiceAuthorization")]
        public UserServiceAuthorization[] userServiceAuthorization {
            get {
                return this.userServiceAuthorizationField;
            }
            set {
                this.userServiceAuthorizationField = value;
            }
        }
    }
}
