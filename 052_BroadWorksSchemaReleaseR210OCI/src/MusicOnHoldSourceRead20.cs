namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceRead20 {
        
        private AudioFileCodec audioFilePreferredCodecField;
        
        private MusicOnHoldMessageSelection messageSourceSelectionField;
        
        private MusicOnHoldSourceRead20CustomSource customSourceField;
        
        private MusicOnHoldSourceRead20ExternalSource externalSourceField;
        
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
        public MusicOnHoldMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceRead20CustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceRead20ExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }
}
