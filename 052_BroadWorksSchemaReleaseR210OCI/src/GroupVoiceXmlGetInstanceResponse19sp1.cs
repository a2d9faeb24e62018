using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlGetInstanceResponse19sp1 : OCIDataResponse
    {
        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
        private string networkClassOfServiceField;
        private AccessDeviceEndpointWithPortNumberRead accessDeviceEndpointField;

        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEndpointWithPortNumberRead accessDeviceEndpoint
        {
            get
            {
                return this.accessDeviceEndpointField;
            }
            set
            {
                this.accessDeviceEndpointField = value;
            }
        }
    }
}
