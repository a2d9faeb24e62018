using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseVoiceVPNGetResponse : OCIDataResponse
    {
        private bool isActiveField;
        private EnterpriseVoiceVPNDefaultSelection defaultSelectionField;
        private EnterpriseVoiceVPNNonMatchingE164NumberSelection e164SelectionField;

        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public EnterpriseVoiceVPNDefaultSelection defaultSelection
        {
            get
            {
                return this.defaultSelectionField;
            }
            set
            {
                this.defaultSelectionField = value;
            }
        }

        /// <remarks/>
        public EnterpriseVoiceVPNNonMatchingE164NumberSelection e164Selection
        {
            get
            {
                return this.e164SelectionField;
            }
            set
            {
                this.e164SelectionField = value;
            }
        }
    }
}
