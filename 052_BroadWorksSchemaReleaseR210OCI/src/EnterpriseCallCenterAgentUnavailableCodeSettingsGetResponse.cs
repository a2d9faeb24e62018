namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterAgentUnavailableCodeSettingsGetResponse : OCIDataResponse {

        private bool enableAgentUnavailableCodesField;

        private string defaultAgentUnavailableCodeOnDNDField;

        private string defaultAgentUnavailableCodeOnPersonalCallsField;

        private string defaultAgentUnavailableCodeOnConsecutiveBouncesField;

        private bool forceUseOfAgentUnavailableCodesField;

        private string defaultAgentUnavailableCodeField;

        public bool enableAgentUnavailableCodes {
            get {
                return this.enableAgentUnavailableCodesField;
            }
            set {
                this.enableAgentUnavailableCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnDND {
            get {
                return this.defaultAgentUnavailableCodeOnDNDField;
            }
            set {
                this.defaultAgentUnavailableCodeOnDNDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnPersonalCalls {
            get {
                return this.defaultAgentUnavailableCodeOnPersonalCallsField;
            }
            set {
                this.defaultAgentUnavailableCodeOnPersonalCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnConsecutiveBounces {
            get {
                return this.defaultAgentUnavailableCodeOnConsecutiveBouncesField;
            }
            set {
                this.defaultAgentUnavailableCodeOnConsecutiveBouncesField = value;
            }
        }
        
        public bool forceUseOfAgentUnavailableCodes {
            get {
                return this.forceUseOfAgentUnavailableCodesField;
            }
            set {
                this.forceUseOfAgentUnavailableCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCode {
            get {
                return this.defaultAgentUnavailableCodeField;
            }
            set {
                this.defaultAgentUnavailableCodeField = value;
            }
        }
    }
}
