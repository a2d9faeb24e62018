namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemNetworkClassOfServiceGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile0Field;
        
        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile1Field;
        
        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile2Field;
        
        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile3Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile4Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile5Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile6Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile7Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile8Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile9Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile0 {
            get {
                return this.communicationBarringProfile0Field;
            }
            set {
                this.communicationBarringProfile0Field = value;
            }
        }
        
        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile1 {
            get {
                return this.communicationBarringProfile1Field;
            }
            set {
                this.communicationBarringProfile1Field = value;
            }
        }
        
        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile2 {
            get {
                return this.communicationBarringProfile2Field;
            }
            set {
                this.communicationBarringProfile2Field = value;
            }
        }

        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile3 {
            get {
                return this.communicationBarringProfile3Field;
            }
            set {
                this.communicationBarringProfile3Field = value;
            }
        }
        
        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile4 {
            get {
                return this.communicationBarringProfile4Field;
            }
            set {
                this.communicationBarringProfile4Field = value;
            }
        }

        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile5 {
            get {
                return this.communicationBarringProfile5Field;
            }
            set {
                this.communicationBarringProfile5Field = value;
            }
        }

        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile6 {
            get {
                return this.communicationBarringProfile6Field;
            }
            set {
                this.communicationBarringProfile6Field = value;
            }
        }
        
        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile7 {
            get {
                return this.communicationBarringProfile7Field;
            }
            set {
                this.communicationBarringProfile7Field = value;
            }
        }
        
        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile8 {
            get {
                return this.communicationBarringProfile8Field;
            }
            set {
                this.communicationBarringProfile8Field = value;
            }
        }

        /// <remarks/>
        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile9 {
            get {
                return this.communicationBarringProfile9Field;
            }
            set {
                this.communicationBarringProfile9Field = value;
            }
        }
    }
}
