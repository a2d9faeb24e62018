namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UserVoiceMessagingUserGetOutgoingSMDIMWIResponse : OCIDataResponse {
    
    private bool isActiveField;

    private string[] outgoingSMDIMWIPhoneNumberField;

    public bool isActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("outgoingSMDIMWIPhoneNumber", DataType="token")]
    public string[] outgoingSMDIMWIPhoneNumber {
        get {
            return this.outgoingSMDIMWIPhoneNumberField;
        }
        set {
            this.outgoingSMDIMWIPhoneNumberField = value;
        }
    }
}
}
