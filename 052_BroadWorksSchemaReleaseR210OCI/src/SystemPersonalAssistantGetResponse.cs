using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class SystemPersonalAssistantGetResponse : OCIDataResponse {
    
    private string transferToAttendantKeyField;
    
    private string transferToVoiceMessagingKeyField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string transferToAttendantKey {
        get {
            return this.transferToAttendantKeyField;
        }
        set {
            this.transferToAttendantKeyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string transferToVoiceMessagingKey {
        get {
            return this.transferToVoiceMessagingKeyField;
        }
        set {
            this.transferToVoiceMessagingKeyField = value;
        }
    }
}
}
