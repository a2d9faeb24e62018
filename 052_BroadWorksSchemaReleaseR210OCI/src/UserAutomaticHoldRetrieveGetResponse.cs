namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to UserAutomaticHoldRetrieveGetRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserAutomaticHoldRetrieveGetResponse : OCIDataResponse
    {
        private bool isActiveField;
        private int recallTimerSecondsField;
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
        public int recallTimerSeconds
        {
            get
            {
                return recallTimerSecondsField;
            }
            set
            {
                recallTimerSecondsField = value;
            }
        }
    }
}
