using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMusicOnHoldGetInstanceResponse14sp6 : OCIDataResponse {
        
        private string serviceUserIdField;
        
        private bool isActiveDuringCallHoldField;
        
        private bool isActiveDuringCallParkField;
        
        private bool isActiveDuringBusyCampOnField;
        
        private bool enableVideoField;
        
        private MusicOnHoldSourceRead sourceField;
        
        private bool useAlternateSourceForInternalCallsField;
        
        private MusicOnHoldSourceRead internalSourceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveDuringCallHold {
            get {
                return this.isActiveDuringCallHoldField;
            }
            set {
                this.isActiveDuringCallHoldField = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveDuringCallPark {
            get {
                return this.isActiveDuringCallParkField;
            }
            set {
                this.isActiveDuringCallParkField = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveDuringBusyCampOn {
            get {
                return this.isActiveDuringBusyCampOnField;
            }
            set {
                this.isActiveDuringBusyCampOnField = value;
            }
        }
        
        /// <remarks/>
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceRead source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        public bool useAlternateSourceForInternalCalls {
            get {
                return this.useAlternateSourceForInternalCallsField;
            }
            set {
                this.useAlternateSourceForInternalCallsField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceRead internalSource {
            get {
                return this.internalSourceField;
            }
            set {
                this.internalSourceField = value;
            }
        }
    }
}
