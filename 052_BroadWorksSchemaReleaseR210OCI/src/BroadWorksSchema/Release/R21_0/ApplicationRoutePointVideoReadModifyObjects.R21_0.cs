namespace BroadWorksSchema.Release.R21_0
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schema.broadsoft.com/xsi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schema.broadsoft.com/xsi", IsNullable=false)]
    public partial class RoutePointPlaySilence {
        
        private int durationField;
        
        private bool durationFieldSpecified;
        
        private string digitMapField;
        
        private string playCollectIdField;
        
        /// <remarks/>
        public int duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified {
            get {
                return this.durationFieldSpecified;
            }
            set {
                this.durationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string digitMap {
            get {
                return this.digitMapField;
            }
            set {
                this.digitMapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playCollectId {
            get {
                return this.playCollectIdField;
            }
            set {
                this.playCollectIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schema.broadsoft.com/xsi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schema.broadsoft.com/xsi", IsNullable=false)]
    public partial class RoutePointPlayTreatment {
        
        private string[] audioUrlListField;
        
        private string[] videoUrlListField;
        
        private int numberOfPlayField;
        
        private bool numberOfPlayFieldSpecified;
        
        private string digitMapField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)]
        public string[] audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)]
        public string[] videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfPlay {
            get {
                return this.numberOfPlayField;
            }
            set {
                this.numberOfPlayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfPlaySpecified {
            get {
                return this.numberOfPlayFieldSpecified;
            }
            set {
                this.numberOfPlayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string digitMap {
            get {
                return this.digitMapField;
            }
            set {
                this.digitMapField = value;
            }
        }
    }
}
