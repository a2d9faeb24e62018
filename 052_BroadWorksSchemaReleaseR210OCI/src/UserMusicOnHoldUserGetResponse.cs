namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMusicOnHoldUserGetResponse : OCIDataResponse {
        
        private bool enableVideoField;
        
        private MusicOnHoldUserSourceRead sourceField;
        
        private bool useAlternateSourceForInternalCallsField;
        
        private MusicOnHoldUserSourceRead internalSourceField;
        
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }
        
        public MusicOnHoldUserSourceRead source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public bool useAlternateSourceForInternalCalls {
            get {
                return this.useAlternateSourceForInternalCallsField;
            }
            set {
                this.useAlternateSourceForInternalCallsField = value;
            }
        }
        
        public MusicOnHoldUserSourceRead internalSource {
            get {
                return this.internalSourceField;
            }
            set {
                this.internalSourceField = value;
            }
        }
    }
}
