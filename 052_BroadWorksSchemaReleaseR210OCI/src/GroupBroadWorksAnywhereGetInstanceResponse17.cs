namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to GroupBroadWorksAnywhereGetInstanceRequest17.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupBroadWorksAnywhereGetInstanceResponse17 : OCIDataResponse
    {
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        private BroadWorksAnywhereScope broadWorksAnywhereScopeField;
        private BroadWorksAnywhereCLIDPrompt promptForCLIDField;
        private bool silentPromptModeField;
        private bool promptForPasscodeField;
        public ServiceInstanceReadProfile17 serviceInstanceProfile
        {
            get
            {
                return serviceInstanceProfileField;
            }
            set
            {
                serviceInstanceProfileField = value;
            }
        }
        public BroadWorksAnywhereScope broadWorksAnywhereScope
        {
            get
            {
                return broadWorksAnywhereScopeField;
            }
            set
            {
                broadWorksAnywhereScopeField = value;
            }
        }
        public BroadWorksAnywhereCLIDPrompt promptForCLID
        {
            get
            {
                return promptForCLIDField;
            }
            set
            {
                promptForCLIDField = value;
            }
        }
        public bool silentPromptMode
        {
            get
            {
                return silentPromptModeField;
            }
            set
            {
                silentPromptModeField = value;
            }
        }
        public bool promptForPasscode
        {
            get
            {
                return promptForPasscodeField;
            }
            set
            {
                promptForPasscodeField = value;
            }
        }
    }
}
