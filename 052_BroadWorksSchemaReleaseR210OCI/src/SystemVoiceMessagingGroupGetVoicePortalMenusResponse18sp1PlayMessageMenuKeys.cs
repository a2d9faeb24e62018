namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayMessageMenuKeys {
        
        private string skipBackwardField;
        
        private string pauseOrResumeField;
        
        private string skipForwardField;
        
        private string jumpToBeginField;
        
        private string jumpToEndField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string skipBackward {
            get {
                return this.skipBackwardField;
            }
            set {
                this.skipBackwardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pauseOrResume {
            get {
                return this.pauseOrResumeField;
            }
            set {
                this.pauseOrResumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string skipForward {
            get {
                return this.skipForwardField;
            }
            set {
                this.skipForwardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string jumpToBegin {
            get {
                return this.jumpToBeginField;
            }
            set {
                this.jumpToBeginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string jumpToEnd {
            get {
                return this.jumpToEndField;
            }
            set {
                this.jumpToEndField = value;
            }
        }
    }
}
