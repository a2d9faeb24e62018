using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UserCallToNumberGetAvailableListResponse : OCIDataResponse {
    
    private CallToNumber[] callToNumberField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("callToNumber")]
    public CallToNumber[] callToNumber {
        get {
            return this.callToNumberField;
        }
        set {
            this.callToNumberField = value;
        }
    }
}
}
