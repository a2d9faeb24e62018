namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to UserBroadWorksAnywhereGetPhoneNumberRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksAnywhereGetPhoneNumberResponse : OCIDataResponse
    {
        private string descriptionField;
        private string outboundAlternateNumberField;
        private bool isActiveField;
        private bool broadworksCallControlField;
        private bool useDiversionInhibitorField;
        private bool answerConfirmationRequiredField;
        private OCITable criteriaTableField;
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                descriptionField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string outboundAlternateNumber
        {
            get
            {
                return outboundAlternateNumberField;
            }
            set
            {
                outboundAlternateNumberField = value;
            }
        }
        public bool isActive
        {
            get
            {
                return isActiveField;
            }
            set
            {
                isActiveField = value;
            }
        }
        public bool broadworksCallControl
        {
            get
            {
                return broadworksCallControlField;
            }
            set
            {
                broadworksCallControlField = value;
            }
        }
        public bool useDiversionInhibitor
        {
            get
            {
                return useDiversionInhibitorField;
            }
            set
            {
                useDiversionInhibitorField = value;
            }
        }
        public bool answerConfirmationRequired
        {
            get
            {
                return answerConfirmationRequiredField;
            }
            set
            {
                answerConfirmationRequiredField = value;
            }
        }
        public OCITable criteriaTable
        {
            get
            {
                return criteriaTableField;
            }
            set
            {
                criteriaTableField = value;
            }
        }
    }
}
