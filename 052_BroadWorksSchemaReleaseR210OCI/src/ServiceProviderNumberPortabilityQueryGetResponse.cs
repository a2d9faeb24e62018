namespace BroadWorksSchema.Release.R21_0.OCI {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderNumberPortabilityQueryGetResponse : OCIDataResponse {

            private bool enableNumberPortabilityQueryForOutgoingCallsField;

            private bool enableNumberPortabilityQueryForIncomingCallsField;

            private bool enableNumberPortabilityQueryForNetworkCallsOnlyField;

            private string[] digitPatternField;

            public bool enableNumberPortabilityQueryForOutgoingCalls {
                get {
                    return this.enableNumberPortabilityQueryForOutgoingCallsField;
                }
                set {
                    this.enableNumberPortabilityQueryForOutgoingCallsField = value;
                }
            }

            public bool enableNumberPortabilityQueryForIncomingCalls {
                get {
                    return this.enableNumberPortabilityQueryForIncomingCallsField;
                }
                set {
                    this.enableNumberPortabilityQueryForIncomingCallsField = value;
                }
            }

            public bool enableNumberPortabilityQueryForNetworkCallsOnly {
                get {
                    return this.enableNumberPortabilityQueryForNetworkCallsOnlyField;
                }
                set {
                    this.enableNumberPortabilityQueryForNetworkCallsOnlyField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("digitPattern", DataType = "token")]
            public string[] digitPattern {
                get {
                    return this.digitPatternField;
                }
                set {
                    this.digitPatternField = value;
                }
            }
        }
}
