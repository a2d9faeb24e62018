namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemShInterfaceParametersGetResponse : OCIDataResponse
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hssRealm { get; set; }

        /// <remarks/>
        public int requestTimeoutSeconds { get; set; }

        /// <remarks/>
        public int publicIdentityRefreshDelaySeconds { get; set; }
    }

}
