namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAdviceOfChargeModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private bool useSPLevelAoCSettingsField;
        
        private bool useSPLevelAoCSettingsFieldSpecified;
        
        private int delayBetweenNotificationSecondsField;
        
        private bool delayBetweenNotificationSecondsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        public bool useSPLevelAoCSettings {
            get {
                return this.useSPLevelAoCSettingsField;
            }
            set {
                this.useSPLevelAoCSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSPLevelAoCSettingsSpecified {
            get {
                return this.useSPLevelAoCSettingsFieldSpecified;
            }
            set {
                this.useSPLevelAoCSettingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int delayBetweenNotificationSeconds {
            get {
                return this.delayBetweenNotificationSecondsField;
            }
            set {
                this.delayBetweenNotificationSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayBetweenNotificationSecondsSpecified {
            get {
                return this.delayBetweenNotificationSecondsFieldSpecified;
            }
            set {
                this.delayBetweenNotificationSecondsFieldSpecified = value;
            }
        }
    }
}
