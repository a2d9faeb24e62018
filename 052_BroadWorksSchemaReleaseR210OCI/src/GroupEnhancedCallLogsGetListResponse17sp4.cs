using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupEnhancedCallLogsGetListResponse17sp4 : OCIDataResponse
    {

        private int totalNumberOfRowsField;

        private ExtendedMixedCallLogsEntry17sp4[] extendedCallLogField;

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

        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry17sp4[] extendedCallLog
        {
            get
            {
                return this.extendedCallLogField;
            }
            set
            {
                this.extendedCallLogField = value;
            }
        }
    }
}
