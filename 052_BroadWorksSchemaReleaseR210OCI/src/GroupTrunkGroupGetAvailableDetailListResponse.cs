using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupGetAvailableDetailListResponse : OCIDataResponse {
        
        private GroupTrunkGroupGetAvailableDetailListResponseTrunkGroup[] trunkGroupField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("trunkGroup")]
        public GroupTrunkGroupGetAvailableDetailListResponseTrunkGroup[] trunkGroup {
            get {
                return this.trunkGroupField;
            }
            set {
                this.trunkGroupField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GroupTrunkGroupGetAvailableDetailListResponseTrunkGroup {
        
        private string nameField;
        
        private bool staticRegistrationCapableField;
        
        private bool useDomainField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool useDomain {
            get {
                return this.useDomainField;
            }
            set {
                this.useDomainField = value;
            }
        }
    }
}
