namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSelectiveServicesGetResponse : OCIDataResponse {
        
        private ScheduleCombinationType scheduleCombinationField;

        /// <remarks/>
        public ScheduleCombinationType scheduleCombination {
            get {
                return this.scheduleCombinationField;
            }
            set {
                this.scheduleCombinationField = value;
            }
        }
    }
}
