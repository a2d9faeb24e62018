using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GroupMWIDeliveryToMobileEndpointGetResponse : OCIDataResponse {
    
    private MWIDeliveryToMobileEndpointGroupSettingLevel useSettingLevelField;
    
    private OCITable templateActivationTableField;
    
    /// <remarks/>
    public MWIDeliveryToMobileEndpointGroupSettingLevel useSettingLevel {
        get {
            return this.useSettingLevelField;
        }
        set {
            this.useSettingLevelField = value;
        }
    }
    
    /// <remarks/>
    public OCITable templateActivationTable {
        get {
            return this.templateActivationTableField;
        }
        set {
            this.templateActivationTableField = value;
        }
    }
}
}
