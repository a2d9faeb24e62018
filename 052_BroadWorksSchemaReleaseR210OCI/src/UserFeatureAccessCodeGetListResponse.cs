using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UserFeatureAccessCodeGetListResponse : OCIDataResponse
    {
        private FeatureAccessCodeEntry[] featureAccessCodeField;

        [XmlElementAttribute("featureAccessCode")]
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
