namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Profile submenu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1CommPilotExpressProfileMenuKeys {

        private string activateAvailableInOfficeProfileField;

        private string activateAvailableOutOfOfficeProfileField;

        private string activateBusyProfileField;

        private string activateUnavailableProfileField;

        private string noProfileField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;
        
        /// <summary>
        ///The key to select Available, In Office Profile.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateAvailableInOfficeProfile {
            get {
                return this.activateAvailableInOfficeProfileField;
            }
            set {
                this.activateAvailableInOfficeProfileField = value;
            }
        }
        
        /// <summary>
        ///The key to select Available Out of Office Profile.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateAvailableOutOfOfficeProfile {
            get {
                return this.activateAvailableOutOfOfficeProfileField;
            }
            set {
                this.activateAvailableOutOfOfficeProfileField = value;
            }
        }
        
        /// <summary>
        ///The key to select Busy Profile.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateBusyProfile {
            get {
                return this.activateBusyProfileField;
            }
            set {
                this.activateBusyProfileField = value;
            }
        }
        
        /// <summary>
        ///The key to select Unavailable Profile.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateUnavailableProfile {
            get {
                return this.activateUnavailableProfileField;
            }
            set {
                this.activateUnavailableProfileField = value;
            }
        }
        
        /// <summary>
        ///The key to select No Profile.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string noProfile {
            get {
                return this.noProfileField;
            }
            set {
                this.noProfileField = value;
            }
        }
        
        /// <summary>
        ///The key for Return to the Previous menu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <summary>
        ///The key for the Repeat Menu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }
    }
}
