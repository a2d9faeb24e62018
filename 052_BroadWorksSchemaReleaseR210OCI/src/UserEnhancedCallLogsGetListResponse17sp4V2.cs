namespace BroadWorksSchema.Release.R21_0.OCI
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserEnhancedCallLogsGetListResponse17sp4V2 : OCIDataResponse
    {

        private int totalNumberOfRowsField;

        private object itemField;

        /// <remarks/>
        public int totalNumberOfRows
        {
            get
            {
                return this.totalNumberOfRowsField;
            }
            set
            {
                this.totalNumberOfRowsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extendedEntry", typeof(UserEnhancedCallLogsGetListResponse17sp4V2ExtendedEntry))]
        [System.Xml.Serialization.XmlElementAttribute("legacyEntry", typeof(UserEnhancedCallLogsGetListResponse17sp4V2LegacyEntry))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
