using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public partial class SearchCriteriaOutgoingDNorSIPURI : SearchCriteria {
        private SearchMode modeField;
        
        private string valueField;
        
        private bool isCaseInsensitiveField;
        
        public SearchCriteriaOutgoingDNorSIPURI() {
            this.isCaseInsensitiveField = false;
        }
        
        /// <remarks/>
        public SearchMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public bool isCaseInsensitive {
            get {
                return this.isCaseInsensitiveField;
            }
            set {
                this.isCaseInsensitiveField = value;
            }
        }
    }
}
