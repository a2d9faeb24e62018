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
    public class UserDevicePoliciesGetResponse : OCIDataResponse
    {
        private UserDevicePolicyLineMode lineModeField;
        
        private bool enableDeviceFeatureSynchronizationField;
        
        public UserDevicePolicyLineMode lineMode {
            get {
                return this.lineModeField;
            }
            set {
                this.lineModeField = value;
            }
        }
        
        public bool enableDeviceFeatureSynchronization {
            get {
                return this.enableDeviceFeatureSynchronizationField;
            }
            set {
                this.enableDeviceFeatureSynchronizationField = value;
            }
        }
    }
}
