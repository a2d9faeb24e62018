namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceModify20 {
        
        private AudioFileCodec audioFilePreferredCodecField;
        
        private bool audioFilePreferredCodecFieldSpecified;
        
        private MusicOnHoldMessageSelection messageSourceSelectionField;
        
        private bool messageSourceSelectionFieldSpecified;
        
        private MusicOnHoldSourceModify20CustomSource customSourceField;
        
        private MusicOnHoldSourceModify20ExternalSource externalSourceField;
        
        /// <remarks/>
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioFilePreferredCodecSpecified {
            get {
                return this.audioFilePreferredCodecFieldSpecified;
            }
            set {
                this.audioFilePreferredCodecFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSourceSelectionSpecified {
            get {
                return this.messageSourceSelectionFieldSpecified;
            }
            set {
                this.messageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceModify20CustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceModify20ExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }
}
