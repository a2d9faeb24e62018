using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderExternalCustomRingbackModifyRequest : OCIRequest {
        private string serviceProviderIdField;
        private string prefixDigitsField;
        private string serverNetAddressField;
        private System.Nullable<int> serverPortField;
        private bool serverPortFieldSpecified;
        private int timeoutSecondsField;
        private bool timeoutSecondsFieldSpecified;
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token", IsNullable=true)]
        public string prefixDigits {
            get {
                return this.prefixDigitsField;
            }
            set {
                this.prefixDigitsField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token", IsNullable=true)]
        public string serverNetAddress {
            get {
                return this.serverNetAddressField;
            }
            set {
                this.serverNetAddressField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        public System.Nullable<int> serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverPortSpecified {
            get {
                return this.serverPortFieldSpecified;
            }
            set {
                this.serverPortFieldSpecified = value;
            }
        }
        public int timeoutSeconds {
            get {
                return this.timeoutSecondsField;
            }
            set {
                this.timeoutSecondsField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSecondsSpecified {
            get {
                return this.timeoutSecondsFieldSpecified;
            }
            set {
                this.timeoutSecondsFieldSpecified = value;
            }
        }
    }
}
