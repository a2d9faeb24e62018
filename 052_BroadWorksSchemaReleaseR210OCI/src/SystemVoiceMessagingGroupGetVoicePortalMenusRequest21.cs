namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusRequest21 : OCIRequest {
        
        private bool getDefaultMenuKeysField;
        
        /// <remarks/>
        public bool getDefaultMenuKeys {
            get {
                return this.getDefaultMenuKeysField;
            }
            set {
                this.getDefaultMenuKeysField = value;
            }
        }
    }
}
