using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify a Call Center DNIS parameters in the Group Call Center &gt; Call Center &gt; Modify DNIS.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyDNISParametersRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceUserIdField;

        private bool displayDNISNumberField;

        private bool displayDNISNumberFieldSpecified;

        private bool displayDNISNameField;

        private bool displayDNISNameFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
        
        public bool displayDNISNumber
        {
            get
            {
                return this.displayDNISNumberField;
            }
            set
            {
                this.displayDNISNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayDNISNumberSpecified
        {
            get
            {
                return this.displayDNISNumberFieldSpecified;
            }
            set
            {
                this.displayDNISNumberFieldSpecified = value;
            }
        }
        
        public bool displayDNISName
        {
            get
            {
                return this.displayDNISNameField;
            }
            set
            {
                this.displayDNISNameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayDNISNameSpecified
        {
            get
            {
                return this.displayDNISNameFieldSpecified;
            }
            set
            {
                this.displayDNISNameFieldSpecified = value;
            }
        }
    }
}
