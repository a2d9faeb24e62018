using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The Service Provider's VoiceMessagingGroup object shows the from addresses used when messages are sent on 
    /// behalf of the BroadWorks platform.
    /// 
    /// The response is either a ServiceProviderVoiceMessagingGroupGetResponse or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class ServiceProviderVoiceMessagingGroupGetResponse : OCIDataResponse {
        
        private string deliveryFromAddressField;
        
        private string notificationFromAddressField;
        
        private string voicePortalLockoutFromAddressField;

        private bool useSystemDefaultDeliveryFromAddressField;
        
        private bool useSystemDefaultNotificationFromAddressField;
        
        private bool useSystemDefaultVoicePortalLockoutFromAddressField;

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string deliveryFromAddress {
            get {
                return this.deliveryFromAddressField;
            }
            set {
                this.deliveryFromAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string notificationFromAddress {
            get {
                return this.notificationFromAddressField;
            }
            set {
                this.notificationFromAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string voicePortalLockoutFromAddress {
            get {
                return this.voicePortalLockoutFromAddressField;
            }
            set {
                this.voicePortalLockoutFromAddressField = value;
            }
        }

        public bool useSystemDefaultDeliveryFromAddress {
            get {
                return this.useSystemDefaultDeliveryFromAddressField;
            }
            set {
                this.useSystemDefaultDeliveryFromAddressField = value;
            }
        }

        public bool useSystemDefaultNotificationFromAddress {
            get {
                return this.useSystemDefaultNotificationFromAddressField;
            }
            set {
                this.useSystemDefaultNotificationFromAddressField = value;
            }
        }

        public bool useSystemDefaultVoicePortalLockoutFromAddress {
            get {
                return this.useSystemDefaultVoicePortalLockoutFromAddressField;
            }
            set {
                this.useSystemDefaultVoicePortalLockoutFromAddressField = value;
            }
        }
    }
}
