namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAdviceOfChargeModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private bool useGroupLevelAoCSettingsField;
        
        private bool useGroupLevelAoCSettingsFieldSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupLevelAoCSettings {
            get {
                return this.useGroupLevelAoCSettingsField;
            }
            set {
                this.useGroupLevelAoCSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupLevelAoCSettingsSpecified {
            get {
                return this.useGroupLevelAoCSettingsFieldSpecified;
            }
            set {
                this.useGroupLevelAoCSettingsFieldSpecified = value;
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
