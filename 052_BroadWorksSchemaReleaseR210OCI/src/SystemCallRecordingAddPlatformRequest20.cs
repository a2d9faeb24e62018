namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallRecordingAddPlatformRequest20 : OCIRequest {
        private string nameField;
        
        private string netAddressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private MediaStream mediaStreamField;
        
        private TransportProtocol transportTypeField;
        
        private string descriptionField;
        
        private CallRecordingPlatformSchemaVersion schemaVersionField;

        private bool supportVideoRecordingField; 
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        public MediaStream mediaStream {
            get {
                return this.mediaStreamField;
            }
            set {
                this.mediaStreamField = value;
            }
        }
        
        public TransportProtocol transportType {
            get {
                return this.transportTypeField;
            }
            set {
                this.transportTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public CallRecordingPlatformSchemaVersion schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
        
        public bool supportVideoRecording {
            get {
                return this.supportVideoRecordingField;
            }
            set {
                this.supportVideoRecordingField = value;
            }
        }
    }
}
