namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReplacementAgentWeightList {
        
        private HuntAgentWeight[] agentWeightField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("agentWeight")]
        public HuntAgentWeight[] agentWeight {
            get {
                return this.agentWeightField;
            }
            set {
                this.agentWeightField = value;
            }
        }
    }
}
