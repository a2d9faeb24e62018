namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemOCIReportingGetMessageNameListResponse : OCIDataResponse
    {
        private string[] messageNameStartsWithField;

        /// <remarks/>
        [XmlElementAttribute("messageNameStartsWith", DataType = "token")]
        public string[] messageNameStartsWith
        {
            get
            {
                return this.messageNameStartsWithField;
            }
            set
            {
                this.messageNameStartsWithField = value;
            }
        }
    }
}
