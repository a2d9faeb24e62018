namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDTMFTransmissionModifyRequest : OCIRequest {
        
        private DTMFTransmissionMethod transmissionMethodField;
        
        private bool transmissionMethodFieldSpecified;
        
        private DtmfTransmissionSignalingContentType signalingContentTypeField;
        
        private bool signalingContentTypeFieldSpecified;
        
        /// <remarks/>
        public DTMFTransmissionMethod transmissionMethod {
            get {
                return this.transmissionMethodField;
            }
            set {
                this.transmissionMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transmissionMethodSpecified {
            get {
                return this.transmissionMethodFieldSpecified;
            }
            set {
                this.transmissionMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DtmfTransmissionSignalingContentType signalingContentType {
            get {
                return this.signalingContentTypeField;
            }
            set {
                this.signalingContentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signalingContentTypeSpecified {
            get {
                return this.signalingContentTypeFieldSpecified;
            }
            set {
                this.signalingContentTypeFieldSpecified = value;
            }
        }
    }
}
