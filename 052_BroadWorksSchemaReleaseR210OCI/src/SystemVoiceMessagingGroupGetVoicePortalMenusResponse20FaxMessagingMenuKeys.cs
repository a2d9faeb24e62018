namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20FaxMessagingMenuKeys {
        private string saveFaxMessageAndSkipToNextField;
        private string previousFaxMessageField;
        private string playEnvelopeField;
        private string nextFaxMessageField;
        private string deleteFaxMessageField;
        private string printFaxMessageField;
        private string returnToPreviousMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("saveFaxMessageAndSkipToNext", DataType="token")]
        public string saveFaxMessageAndSkipToNext {
            get {
                return this.saveFaxMessageAndSkipToNextField;
            }
            set {
                this.saveFaxMessageAndSkipToNextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("previousFaxMessage", DataType="token")]
        public string previousFaxMessage {
            get {
                return this.previousFaxMessageField;
            }
            set {
                this.previousFaxMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("playEnvelope", DataType="token")]
        public string playEnvelope {
            get {
                return this.playEnvelopeField;
            }
            set {
                this.playEnvelopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nextFaxMessage", DataType="token")]
        public string nextFaxMessage {
            get {
                return this.nextFaxMessageField;
            }
            set {
                this.nextFaxMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deleteFaxMessage", DataType="token")]
        public string deleteFaxMessage {
            get {
                return this.deleteFaxMessageField;
            }
            set {
                this.deleteFaxMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("printFaxMessage", DataType="token")]
        public string printFaxMessage {
            get {
                return this.printFaxMessageField;
            }
            set {
                this.printFaxMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("returnToPreviousMenu", DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
    }
}
