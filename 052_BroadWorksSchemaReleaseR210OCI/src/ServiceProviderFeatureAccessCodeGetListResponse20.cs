using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderFeatureAccessCodeGetListResponse20 : OCIDataResponse {
        
        private FeatureAccessCodeEntry[] featureAccessCodeField;

        [System.Xml.Serialization.XmlElementAttribute("featureAccessCode")]
        public FeatureAccessCodeEntry[] featureAccessCode {
            get {
                return this.featureAccessCodeField;
            }
            set {
                this.featureAccessCodeField = value;
            }
        }
    }
}
