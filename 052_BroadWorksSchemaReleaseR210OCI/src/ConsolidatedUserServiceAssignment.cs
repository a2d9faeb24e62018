namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsolidatedUserServiceAssignment {
        
        private UserService userServiceNameField;
        
        private UnboundedPositiveInt authorizedQuantityField;
        
        /// <remarks/>
        public UserService userServiceName {
            get {
                return this.userServiceNameField;
            }
            set {
                this.userServiceNameField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedPositiveInt authorizedQuantity {
            get {
                return this.authorizedQuantityField;
            }
            set {
                this.authorizedQuantityField = value;
            }
        }
    }
}
