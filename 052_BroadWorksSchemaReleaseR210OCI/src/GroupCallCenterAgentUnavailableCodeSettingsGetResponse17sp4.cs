namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to the GroupCallCenterAgentUnavailableCodeSettingsGetRequest17sp4.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterAgentUnavailableCodeSettingsGetResponse17sp4 : OCIDataResponse {

        private bool enableAgentUnavailableCodesField;

        private string defaultAgentUnavailableCodeOnDNDField;

        private string defaultAgentUnavailableCodeOnPersonalCallsField;

        private string defaultAgentUnavailableCodeOnConsecutiveBouncesField;

        private string defaultAgentUnavailableCodeOnNotReachableField;

        private bool forceUseOfAgentUnavailableCodesField;

        private string defaultAgentUnavailableCodeField;

        /// <remarks/>
        public bool enableAgentUnavailableCodes {
            get {
                return this.enableAgentUnavailableCodesField;
            }
            set {
                this.enableAgentUnavailableCodesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnDND {
            get {
                return this.defaultAgentUnavailableCodeOnDNDField;
            }
            set {
                this.defaultAgentUnavailableCodeOnDNDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnPersonalCalls {
            get {
                return this.defaultAgentUnavailableCodeOnPersonalCallsField;
            }
            set {
                this.defaultAgentUnavailableCodeOnPersonalCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnConsecutiveBounces {
            get {
                return this.defaultAgentUnavailableCodeOnConsecutiveBouncesField;
            }
            set {
                this.defaultAgentUnavailableCodeOnConsecutiveBouncesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnNotReachable {
            get {
                return this.defaultAgentUnavailableCodeOnNotReachableField;
            }
            set {
                this.defaultAgentUnavailableCodeOnNotReachableField = value;
            }
        }

        /// <remarks/>
        public bool forceUseOfAgentUnavailableCodes {
            get {
                return this.forceUseOfAgentUnavailableCodesField;
            }
            set {
                this.forceUseOfAgentUnavailableCodesField = value;
            }
        }

        /// <remarks/>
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
