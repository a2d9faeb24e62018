using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFindMeFollowMeModifyActiveInstanceListRequest : OCIRequest {
        private ServiceActivation[] serviceActivationField;
        [System.Xml.Serialization.XmlElement("serviceActivation")]
        public ServiceActivation[] serviceActivation {
            get {
                return this.serviceActivationField;
            }
            set {
                this.serviceActivationField = value;
            }
        }
    }
}
