namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to SystemAutomaticCallbackGetReleaseCauseListRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAutomaticCallbackGetReleaseCauseListResponse : OCIDataResponse
    {
        private AutomaticCallbackReleaseCause[] releaseCauseField;
        [System.Xml.Serialization.XmlElementAttribute("releaseCause")]
        public AutomaticCallbackReleaseCause[] releaseCause
        {
            get
            {
                return releaseCauseField;
            }
            set
            {
                releaseCauseField = value;
            }
        }
    }
}
