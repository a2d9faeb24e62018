using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseEnhancedCallLogsGetListResponse21sp1 : OCIDataResponse
    {
        private int totalNumberOfRowsField;
        private ExtendedMixedCallLogsEntry21sp1[] extendedCallLogField;
        public int totalNumberOfRows { get { return this.totalNumberOfRowsField; } set { this.totalNumberOfRowsField = value; } }
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry21sp1[] extendedCallLog { get { return this.extendedCallLogField; } set { this.extendedCallLogField = value; } }
    }
}
