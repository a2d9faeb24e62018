namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupGetInstanceRequest15sp2 : OCIRequest {
        
        private TrunkGroupKey trunkGroupKeyField;
        
        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }
    }
}
