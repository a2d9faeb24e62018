namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetDNISAnnouncementRequest20 : OCIRequest {
        
        private DNISKey dnisKeyField;
        
        /// <remarks/>
        public DNISKey dnisKey {
            get {
                return this.dnisKeyField;
            }
            set {
                this.dnisKeyField = value;
            }
        }
    }
}
