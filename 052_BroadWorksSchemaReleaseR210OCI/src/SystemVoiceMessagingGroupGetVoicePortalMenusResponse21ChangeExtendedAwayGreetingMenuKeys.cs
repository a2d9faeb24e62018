using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse21ChangeExtendedAwayGreetingMenuKeys {
        
        private string activateExtendedAwayGreetingField;
        
        private string deactivateExtendedAwayGreetingField;
        
        private string recordNewGreetingField;
        
        private string listenToCurrentGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateExtendedAwayGreeting {
            get {
                return this.activateExtendedAwayGreetingField;
            }
            set {
                this.activateExtendedAwayGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateExtendedAwayGreeting {
            get {
                return this.deactivateExtendedAwayGreetingField;
            }
            set {
                this.deactivateExtendedAwayGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewGreeting {
            get {
                return this.recordNewGreetingField;
            }
            set {
                this.recordNewGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentGreeting {
            get {
                return this.listenToCurrentGreetingField;
            }
            set {
                this.listenToCurrentGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <remarks/>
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
