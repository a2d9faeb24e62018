using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UserPersonalAssistantGetResponse : OCIDataResponse {
    
    private PersonalAssistantPresence presenceField;
    
    private bool enableTransferToAttendantField;
    
    private string attendantNumberField;
    
    private bool enableRingSplashField;
    
    private bool enableExpirationTimeField;
    
    private System.DateTime expirationTimeField;
    
    private bool expirationTimeFieldSpecified;
    
    /// <remarks/>
    public PersonalAssistantPresence presence {
        get {
            return this.presenceField;
        }
        set {
            this.presenceField = value;
        }
    }
    
    /// <remarks/>
    public bool enableTransferToAttendant {
        get {
            return this.enableTransferToAttendantField;
        }
        set {
            this.enableTransferToAttendantField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string attendantNumber {
        get {
            return this.attendantNumberField;
        }
        set {
            this.attendantNumberField = value;
        }
    }
    
    /// <remarks/>
    public bool enableRingSplash {
        get {
            return this.enableRingSplashField;
        }
        set {
            this.enableRingSplashField = value;
        }
    }
    
    /// <remarks/>
    public bool enableExpirationTime {
        get {
            return this.enableExpirationTimeField;
        }
        set {
            this.enableExpirationTimeField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime expirationTime {
        get {
            return this.expirationTimeField;
        }
        set {
            this.expirationTimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool expirationTimeSpecified {
        get {
            return this.expirationTimeFieldSpecified;
        }
        set {
            this.expirationTimeFieldSpecified = value;
        }
    }
}
}
