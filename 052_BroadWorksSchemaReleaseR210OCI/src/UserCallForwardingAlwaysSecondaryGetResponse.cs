namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallForwardingAlwaysSecondaryGetResponse : OCIDataResponse
    {
        private bool isActiveField;
        private string forwardToPhoneNumberField;
        private bool isRingSplashActiveField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string forwardToPhoneNumber
        {
            get
            {
                return this.forwardToPhoneNumberField;
            }
            set
            {
                this.forwardToPhoneNumberField = value;
            }
        }

        public bool isRingSplashActive
        {
            get
            {
                return this.isRingSplashActiveField;
            }
            set
            {
                this.isRingSplashActiveField = value;
            }
        }
    }
}
