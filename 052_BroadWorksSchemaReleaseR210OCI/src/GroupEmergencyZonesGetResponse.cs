namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupEmergencyZonesGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private EmergencyZonesProhibition emergencyZonesProhibitionField;
        
        private bool sendEmergencyCallNotifyEmailField;
        
        private string emergencyCallNotifyEmailAddressField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public EmergencyZonesProhibition emergencyZonesProhibition {
            get {
                return this.emergencyZonesProhibitionField;
            }
            set {
                this.emergencyZonesProhibitionField = value;
            }
        }
        
        /// <remarks/>
        public bool sendEmergencyCallNotifyEmail {
            get {
                return this.sendEmergencyCallNotifyEmailField;
            }
            set {
                this.sendEmergencyCallNotifyEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emergencyCallNotifyEmailAddress {
            get {
                return this.emergencyCallNotifyEmailAddressField;
            }
            set {
                this.emergencyCallNotifyEmailAddressField = value;
            }
        }
    }
}
