using System.Xml.Serialization;
using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserDevicePoliciesModifyRequest : OCIRequest
    {

        private string userIdField;

        private UserDevicePolicyLineMode lineModeField;

        private bool lineModeFieldSpecified;

        private bool enableDeviceFeatureSynchronizationField;

        private bool enableDeviceFeatureSynchronizationFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public UserDevicePolicyLineMode lineMode
        {
            get
            {
                return this.lineModeField;
            }
            set
            {
                this.lineModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineModeSpecified
        {
            get
            {
                return this.lineModeFieldSpecified;
            }
            set
            {
                this.lineModeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableDeviceFeatureSynchronization
        {
            get
            {
                return this.enableDeviceFeatureSynchronizationField;
            }
            set
            {
                this.enableDeviceFeatureSynchronizationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDeviceFeatureSynchronizationSpecified
        {
            get
            {
                return this.enableDeviceFeatureSynchronizationFieldSpecified;
            }
            set
            {
                this.enableDeviceFeatureSynchronizationFieldSpecified = value;
            }
        }
    }
}
