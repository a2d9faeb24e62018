using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request the Collaborate Call Processing Policy settings.
    /// Contains the following elements:
    ///   callProcessingPolicyProfileName
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileCollaborateProfileGetRequest : OCIRequest
    {
        private string callProcessingPolicyProfileNameField;

        [XmlElement(DataType = "token")]
        public string callProcessingPolicyProfileName
        {
            get
            {
                return this.callProcessingPolicyProfileNameField;
            }
            set
            {
                this.callProcessingPolicyProfileNameField = value;
            }
        }
    }
}
