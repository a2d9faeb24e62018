namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to UserBasicCallLogsGetListRequest14sp4.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBasicCallLogsGetListResponse14sp4 : OCIDataResponse
    {
        private CallLogsEntry[] placedField;
        private CallLogsEntry[] receivedField;
        private CallLogsEntry[] missedField;
        [System.Xml.Serialization.XmlElementAttribute("placed")]
        public CallLogsEntry[] placed
        {
            get
            {
                return placedField;
            }
            set
            {
                placedField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("received")]
        public CallLogsEntry[] received
        {
            get
            {
                return receivedField;
            }
            set
            {
                receivedField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("missed")]
        public CallLogsEntry[] missed
        {
            get
            {
                return missedField;
            }
            set
            {
                missedField = value;
            }
        }
    }
}
