using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ServiceProviderMWIDeliveryToMobileEndpointCustomTemplateGetResponse : OCIDataResponse {
    
    private bool isEnabledField;
    
    private MWIDeliveryToMobileEndpointTemplateLine[] templateBodyField;
    
    /// <remarks/>
    public bool isEnabled {
        get {
            return this.isEnabledField;
        }
        set {
            this.isEnabledField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("line", IsNullable=false)]
    public MWIDeliveryToMobileEndpointTemplateLine[] templateBody {
        get {
            return this.templateBodyField;
        }
        set {
            this.templateBodyField = value;
        }
    }
}
}
