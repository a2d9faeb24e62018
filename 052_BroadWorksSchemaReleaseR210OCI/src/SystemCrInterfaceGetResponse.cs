namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <summary>
    /// Response to SystemCrInterfaceGetRequest.
    ///         The response contains the CR Interface system parameter values.
    ///         
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCrInterfaceGetResponse : OCIDataResponse
    {
        private bool crAuditEnabledField;
        
        private int crAuditIntervalMillisecondsField;
        
        private int crAuditTimeoutMillisecondsField;
        
        private bool crConnectionEnabledField;
        
        private int crConnectionTimeoutMillisecondsField;
        
        public bool crAuditEnabled
        {
            get
            {
                return this.crAuditEnabledField;
            }
            set
            {
                this.crAuditEnabledField = value;
            }
        }
        
        public int crAuditIntervalMilliseconds
        {
            get
            {
                return this.crAuditIntervalMillisecondsField;
            }
            set
            {
                this.crAuditIntervalMillisecondsField = value;
            }
        }
        
        public int crAuditTimeoutMilliseconds
        {
            get
            {
                return this.crAuditTimeoutMillisecondsField;
            }
            set
            {
                this.crAuditTimeoutMillisecondsField = value;
            }
        }
        
        public bool crConnectionEnabled
        {
            get
            {
                return this.crConnectionEnabledField;
            }
            set
            {
                this.crConnectionEnabledField = value;
            }
        }
        
        public int crConnectionTimeoutMilliseconds
        {
            get
            {
                return this.crConnectionTimeoutMillisecondsField;
            }
            set
            {
                this.crConnectionTimeoutMillisecondsField = value;
            }
        }
    }
}
