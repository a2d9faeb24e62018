namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GroupVoiceXmlGetInstanceResponse : OCIDataResponse {
    
    private ServiceInstanceReadProfile17sp4 serviceInstanceProfileField;

    private string networkClassOfServiceField;

    private AccessDeviceEndpointWithPortNumberRead accessDeviceEndpointField;

    public ServiceInstanceReadProfile17sp4 serviceInstanceProfile {
        get {
            return this.serviceInstanceProfileField;
        }
        set {
            this.serviceInstanceProfileField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string networkClassOfService {
        get {
            return this.networkClassOfServiceField;
        }
        set {
            this.networkClassOfServiceField = value;
        }
    }

    public AccessDeviceEndpointWithPortNumberRead accessDeviceEndpoint {
        get {
            return this.accessDeviceEndpointField;
        }
        set {
            this.accessDeviceEndpointField = value;
        }
    }
}
}
