namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderVoiceMessagingGroupModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string deliveryFromAddressField;
        
        private string notificationFromAddressField;
        
        private string voicePortalLockoutFromAddressField;
        
        private bool useSystemDefaultDeliveryFromAddressField;
        
        private bool useSystemDefaultDeliveryFromAddressFieldSpecified;
        
        private bool useSystemDefaultNotificationFromAddressField;
        
        private bool useSystemDefaultNotificationFromAddressFieldSpecified;
        
        private bool useSystemDefaultVoicePortalLockoutFromAddressField;
        
        private bool useSystemDefaultVoicePortalLockoutFromAddressFieldSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deliveryFromAddress {
            get {
                return this.deliveryFromAddressField;
            }
            set {
                this.deliveryFromAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string notificationFromAddress {
            get {
                return this.notificationFromAddressField;
            }
            set {
                this.notificationFromAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voicePortalLockoutFromAddress {
            get {
                return this.voicePortalLockoutFromAddressField;
            }
            set {
                this.voicePortalLockoutFromAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemDefaultDeliveryFromAddress {
            get {
                return this.useSystemDefaultDeliveryFromAddressField;
            }
            set {
                this.useSystemDefaultDeliveryFromAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultDeliveryFromAddressSpecified {
            get {
                return this.useSystemDefaultDeliveryFromAddressFieldSpecified;
            }
            set {
                this.useSystemDefaultDeliveryFromAddressFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemDefaultNotificationFromAddress {
            get {
                return this.useSystemDefaultNotificationFromAddressField;
            }
            set {
                this.useSystemDefaultNotificationFromAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultNotificationFromAddressSpecified {
            get {
                return this.useSystemDefaultNotificationFromAddressFieldSpecified;
            }
            set {
                this.useSystemDefaultNotificationFromAddressFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemDefaultVoicePortalLockoutFromAddress {
            get {
                return this.useSystemDefaultVoicePortalLockoutFromAddressField;
            }
            set {
                this.useSystemDefaultVoicePortalLockoutFromAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultVoicePortalLockoutFromAddressSpecified {
            get {
                return this.useSystemDefaultVoicePortalLockoutFromAddressFieldSpecified;
            }
            set {
                this.useSystemDefaultVoicePortalLockoutFromAddressFieldSpecified = value;
            }
        }
    }
}
