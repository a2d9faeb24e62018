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
    public partial class GroupFlexibleSeatingHostModifyInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfileFlexibleSeatingHost serviceInstanceProfileField;
        
        private AccessDeviceMultipleContactEndpointModify accessDeviceEndpointField;
        
        private string networkClassOfServiceField;
        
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
        public ServiceInstanceModifyProfileFlexibleSeatingHost serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceMultipleContactEndpointModify accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
    }
}
