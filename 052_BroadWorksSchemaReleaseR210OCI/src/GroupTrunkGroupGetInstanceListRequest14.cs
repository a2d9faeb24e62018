using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GroupTrunkGroupGetInstanceListRequest14 : OCIRequest {
    
    private string serviceProviderIdField;
    
    private string groupIdField;
    
    private object itemField;
    
    private bool onlyTrunkGroupsWithDeviceField;

    private bool onlyTrunkGroupsWithDeviceFieldSpecified;

    public GroupTrunkGroupGetInstanceListRequest14() {
        this.onlyTrunkGroupsWithDeviceField = true;
    }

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
    [System.Xml.Serialization.XmlElementAttribute("groupDepartmentName", typeof(string), DataType="token")]
    [System.Xml.Serialization.XmlElementAttribute("includeEnterpriseTrunkGroups", typeof(bool))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    public bool onlyTrunkGroupsWithDevice {
        get {
            return this.onlyTrunkGroupsWithDeviceField;
        }
        set {
            this.onlyTrunkGroupsWithDeviceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool onlyTrunkGroupsWithDeviceSpecified {
        get {
            return this.onlyTrunkGroupsWithDeviceFieldSpecified;
        }
        set {
            this.onlyTrunkGroupsWithDeviceFieldSpecified = value;
        }
    }
}
}
