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
    public partial class SystemSecurityClassificationGetResponse : OCIDataResponse {
        
        private int meetMeAnncThresholdField;

        private OCITable securityClassificationTableField;

        public int meetMeAnncThreshold {
            get {
                return this.meetMeAnncThresholdField;
            }
            set {
                this.meetMeAnncThresholdField = value;
            }
        }
        
        public OCITable SecurityClassificationTable {
            get {
                return this.securityClassificationTableField;
            }
            set {
                this.securityClassificationTableField = value;
            }
        }
    }
}
