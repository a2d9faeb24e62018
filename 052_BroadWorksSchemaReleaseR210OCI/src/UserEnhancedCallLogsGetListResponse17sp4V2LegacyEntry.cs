namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class UserEnhancedCallLogsGetListResponse17sp4V2LegacyEntry
    {

        private MixedCallLogsEntry[] callLogField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callLog")]
        public MixedCallLogsEntry[] callLog
        {
            get
            {
                return this.callLogField;
            }
            set
            {
                this.callLogField = value;
            }
        }
    }
}
