using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// ResponseToGroupVirtualOnNetEnterpriseExtensionsGetUserRequest.
    /// 
    /// The response is either a GroupVirtualOnNetEnterpriseExtensionsGetUserResponse or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupVirtualOnNetEnterpriseExtensionsGetUserResponse : OCIDataResponse {
        
        private string extensionField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string callingLineIdFirstNameField;
        
        private string callingLineIdLastNameField;

        private string virtualOnNetCallTypeNameField;

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string callingLineIdFirstName {
            get {
                return this.callingLineIdFirstNameField;
            }
            set {
                this.callingLineIdFirstNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string callingLineIdLastName {
            get {
                return this.callingLineIdLastNameField;
            }
            set {
                this.callingLineIdLastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string virtualOnNetCallTypeName {
            get {
                return this.virtualOnNetCallTypeNameField;
            }
            set {
                this.virtualOnNetCallTypeNameField = value;
            }
        }
    }
}
