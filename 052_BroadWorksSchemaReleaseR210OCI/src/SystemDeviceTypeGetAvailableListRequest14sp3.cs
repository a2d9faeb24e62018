namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeGetAvailableListRequest14sp3 : OCIRequest {
        private bool allowConferenceField;
        private bool allowMusicOnHoldField;
        private bool onlyConferenceField;
        private bool onlyVideoCapableField;
        private bool onlyOptionalIpAddressField;
        
        public bool allowConference {
            get {
                return this.allowConferenceField;
            }
            set {
                this.allowConferenceField = value;
            }
        }
        
        public bool allowMusicOnHold {
            get {
                return this.allowMusicOnHoldField;
            }
            set {
                this.allowMusicOnHoldField = value;
            }
        }
        
        public bool onlyConference {
            get {
                return this.onlyConferenceField;
            }
            set {
                this.onlyConferenceField = value;
            }
        }
        
        public bool onlyVideoCapable {
            get {
                return this.onlyVideoCapableField;
            }
            set {
                this.onlyVideoCapableField = value;
            }
        }
        
        public bool onlyOptionalIpAddress {
            get {
                return this.onlyOptionalIpAddressField;
            }
            set {
                this.onlyOptionalIpAddressField = value;
            }
        }
    }
}
