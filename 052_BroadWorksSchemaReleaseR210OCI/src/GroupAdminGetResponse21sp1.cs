namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GroupAdminGetResponse21sp1 : OCIDataResponse {
    
    private string serviceProviderIdField;

    private string groupIdField;

    private string firstNameField;

    private string lastNameField;

    private string languageField;

    private string localeField;

    private string encodingField;

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string serviceProviderId {
        get {
            return this.serviceProviderIdField;
        }
        set {
            this.serviceProviderIdField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string groupId {
        get {
            return this.groupIdField;
        }
        set {
            this.groupIdField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string language {
        get {
            return this.languageField;
        }
        set {
            this.languageField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
    public string locale {
        get {
            return this.localeField;
        }
        set {
            this.localeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string encoding {
        get {
            return this.encodingField;
        }
        set {
            this.encodingField = value;
        }
    }
}
}
