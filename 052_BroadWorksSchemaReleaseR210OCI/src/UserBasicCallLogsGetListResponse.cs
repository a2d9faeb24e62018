namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBasicCallLogsGetListResponse : OCIDataResponse
    {
        private BasicCallLogsEntry[] placedField;

        private BasicCallLogsEntry[] receivedField;

        private BasicCallLogsEntry[] missedField;

        [System.Xml.Serialization.XmlElementAttribute("placed")]
        public BasicCallLogsEntry[] placed
        {
            get
            {
                return this.placedField;
            }
            set
            {
                this.placedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("received")]
        public BasicCallLogsEntry[] received
        {
            get
            {
                return this.receivedField;
            }
            set
            {
                this.receivedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("missed")]
        public BasicCallLogsEntry[] missed
        {
            get
            {
                return this.missedField;
            }
            set
            {
                this.missedField = value;
            }
        }
    }
}
