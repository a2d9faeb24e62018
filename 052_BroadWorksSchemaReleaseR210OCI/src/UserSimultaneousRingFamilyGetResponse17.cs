namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSimultaneousRingFamilyGetResponse17 : OCIDataResponse {
        
        private bool isActiveField;
        
        private bool doNotRingIfOnCallField;
        
        private SimultaneousRingNumber[] simultaneousRingNumberField;
        
        private OCITable criteriaTableField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public bool doNotRingIfOnCall {
            get {
                return this.doNotRingIfOnCallField;
            }
            set {
                this.doNotRingIfOnCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("simultaneousRingNumber")]
        public SimultaneousRingNumber[] simultaneousRingNumber {
            get {
                return this.simultaneousRingNumberField;
            }
            set {
                this.simultaneousRingNumberField = value;
            }
        }
        
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
}
