namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceRead16 {
        
        private AudioFileCodec audioFilePreferredCodecField;
        
        private MusicOnHoldMessageSelection messageSourceSelectionField;
        
        private MusicOnHoldSourceRead16CustomSource customSourceField;
        
        private MusicOnHoldSourceRead16ExternalSource externalSourceField;
        
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        public MusicOnHoldMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        public MusicOnHoldSourceRead16CustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        public MusicOnHoldSourceRead16ExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }
}
