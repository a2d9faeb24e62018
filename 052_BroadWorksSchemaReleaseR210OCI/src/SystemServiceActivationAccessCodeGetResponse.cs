#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemServiceActivationAccessCodeGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private string terminatingAccessCodeField;
        
        private string redirectingAccessCodeField;

        private string clickToDialAccessCodeField;

        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string terminatingAccessCode {
            get {
                return this.terminatingAccessCodeField;
            }
            set {
                this.terminatingAccessCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string redirectingAccessCode {
            get {
                return this.redirectingAccessCodeField;
            }
            set {
                this.redirectingAccessCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string clickToDialAccessCode {
            get {
                return this.clickToDialAccessCodeField;
            }
            set {
                this.clickToDialAccessCodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
