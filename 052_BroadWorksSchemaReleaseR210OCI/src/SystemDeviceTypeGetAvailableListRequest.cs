namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeGetAvailableListRequest : OCIRequest {
        
        private bool allowConferenceField;
        
        private bool allowMusicOnHoldField;
        
        private bool onlyConferenceField;
        
        private bool onlyVideoCapableField;
        
        private bool onlyOptionalIpAddressField;
        
        /// <remarks/>
        public bool allowConference {
            get {
                return this.allowConferenceField;
            }
            set {
                this.allowConferenceField = value;
            }
        }
        
        /// <remarks/>
        public bool allowMusicOnHold {
            get {
                return this.allowMusicOnHoldField;
            }
            set {
                this.allowMusicOnHoldField = value;
            }
        }
        
        /// <remarks/>
        public bool onlyConference {
            get {
                return this.onlyConferenceField;
            }
            set {
                this.onlyConferenceField = value;
            }
        }
        
        /// <remarks/>
        public bool onlyVideoCapable {
            get {
                return this.onlyVideoCapableField;
            }
            set {
                this.onlyVideoCapableField = value;
            }
        }
        
        /// <remarks/>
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
