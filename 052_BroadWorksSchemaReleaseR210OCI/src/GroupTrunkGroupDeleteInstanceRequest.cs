using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GroupTrunkGroupDeleteInstanceRequest : OCIRequest {
    
    private string serviceProviderIdField;
    
    private string groupIdField;
    
    private string serviceUserIdField;
    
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
}
}
