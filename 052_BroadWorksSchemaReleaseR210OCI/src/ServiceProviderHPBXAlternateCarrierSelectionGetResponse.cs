namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderHPBXAlternateCarrierSelectionGetResponse : OCIDataResponse {
            
            private bool processCbcCarrierSelectionField;
            
            private string preselectedLocalCarrierField;

            private string preselectedDistantCarrierField;

            public bool processCbcCarrierSelection {
                get {
                    return this.processCbcCarrierSelectionField;
                }
                set {
                    this.processCbcCarrierSelectionField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string preselectedLocalCarrier {
                get {
                    return this.preselectedLocalCarrierField;
                }
                set {
                    this.preselectedLocalCarrierField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string preselectedDistantCarrier {
                get {
                    return this.preselectedDistantCarrierField;
                }
                set {
                    this.preselectedDistantCarrierField = value;
                }
            }
        }
}
