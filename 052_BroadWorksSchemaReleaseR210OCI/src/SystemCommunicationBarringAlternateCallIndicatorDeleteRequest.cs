namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Request to delete a system alternate call type.
    ///The response is either a SuccessResponse or
    ///an ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringAlternateCallIndicatorDeleteRequest : OCIRequest {
        
        private string alternateCallIndicatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string alternateCallIndicator {
            get {
                return this.alternateCallIndicatorField;
            }
            set {
                this.alternateCallIndicatorField = value;
            }
        }
    }
}
