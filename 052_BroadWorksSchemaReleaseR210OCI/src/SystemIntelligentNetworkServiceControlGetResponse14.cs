namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemIntelligentNetworkServiceControlGetResponse14 : OCIDataResponse {
        
        private int preAnswerActionTimeoutSecondsField;
        
        private string msgRejectNoVoiceMailField;
        
        private string msgRejectVoiceMailField;
        
        private string msgPreAnswerWaitField;
        
        private string msgBusyField;
        
        private string msgReleaseField;
        
        private string msgNoAnswerField;
        
        private string msgOCPRejectField;
        
        private string msgForwardLoopField;
        
        private string msgTemporarilyUnavailableField;
        
        /// <remarks/>
        public int preAnswerActionTimeoutSeconds {
            get {
                return this.preAnswerActionTimeoutSecondsField;
            }
            set {
                this.preAnswerActionTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgRejectNoVoiceMail {
            get {
                return this.msgRejectNoVoiceMailField;
            }
            set {
                this.msgRejectNoVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgRejectVoiceMail {
            get {
                return this.msgRejectVoiceMailField;
            }
            set {
                this.msgRejectVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgPreAnswerWait {
            get {
                return this.msgPreAnswerWaitField;
            }
            set {
                this.msgPreAnswerWaitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgBusy {
            get {
                return this.msgBusyField;
            }
            set {
                this.msgBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgRelease {
            get {
                return this.msgReleaseField;
            }
            set {
                this.msgReleaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgNoAnswer {
            get {
                return this.msgNoAnswerField;
            }
            set {
                this.msgNoAnswerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgOCPReject {
            get {
                return this.msgOCPRejectField;
            }
            set {
                this.msgOCPRejectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgForwardLoop {
            get {
                return this.msgForwardLoopField;
            }
            set {
                this.msgForwardLoopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string msgTemporarilyUnavailable {
            get {
                return this.msgTemporarilyUnavailableField;
            }
            set {
                this.msgTemporarilyUnavailableField = value;
            }
        }
    }
}
