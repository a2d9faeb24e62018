namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to a ServiceProviderServicePackGetDetailListRequest.
    ///Contains the service pack details and the table of its user services.
    ///The response is either a ServiceProviderServicePackGetDetailListResponse or an ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderServicePackGetDetailListResponse : OCIDataResponse {
        
        private string servicePackNameField;
        
        private string servicePackDescriptionField;
        
        private bool isAvailableForUseField;
        
        private UnboundedPositiveInt servicePackQuantityField;
        
        private UnboundedNonNegativeInt assignedQuantityField;
        
        private UnboundedPositiveInt allowedQuantityField;

        private OCITable userServiceTableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string servicePackDescription {
            get {
                return this.servicePackDescriptionField;
            }
            set {
                this.servicePackDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool isAvailableForUse {
            get {
                return this.isAvailableForUseField;
            }
            set {
                this.isAvailableForUseField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedPositiveInt servicePackQuantity {
            get {
                return this.servicePackQuantityField;
            }
            set {
                this.servicePackQuantityField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedNonNegativeInt assignedQuantity {
            get {
                return this.assignedQuantityField;
            }
            set {
                this.assignedQuantityField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedPositiveInt allowedQuantity {
            get {
                return this.allowedQuantityField;
            }
            set {
                this.allowedQuantityField = value;
            }
        }
        
        /// <remarks/>
        public OCITable userServiceTable {
            get {
                return this.userServiceTableField;
            }
            set {
                this.userServiceTableField = value;
            }
        }
    }
}
