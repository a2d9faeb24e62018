namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOCICallControlApplicationAddRequest14sp9 : OCIRequest
    {
        
        private string applicationIdField;
        
        private bool enableSystemWideField;
        
        private int notificationTimeoutSecondsField;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationId
        {
            get
            {
                return this.applicationIdField;
            }
            set
            {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        public bool enableSystemWide
        {
            get
            {
                return this.enableSystemWideField;
            }
            set
            {
                this.enableSystemWideField = value;
            }
        }
        
        /// <remarks/>
        public int notificationTimeoutSeconds
        {
            get
            {
                return this.notificationTimeoutSecondsField;
            }
            set
            {
                this.notificationTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }
}
