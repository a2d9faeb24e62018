namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceAdd20 {
        
        private AudioFileCodec audioFilePreferredCodecField;
        
        private MusicOnHoldMessageSelection messageSourceSelectionField;
        
        private MusicOnHoldSourceAdd20CustomSource customSourceField;
        
        private MusicOnHoldSourceAdd20ExternalSource externalSourceField;
        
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
        public MusicOnHoldSourceAdd20CustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceAdd20ExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }
}
