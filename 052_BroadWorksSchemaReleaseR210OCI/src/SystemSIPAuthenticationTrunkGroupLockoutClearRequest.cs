namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPAuthenticationTrunkGroupLockoutClearRequest : OCIRequest
    {
        private TrunkGroupKey[] trunkGroupkeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("trunkGroupkey")]
        public TrunkGroupKey[] trunkGroupkey
        {
            get
            {
                return this.trunkGroupkeyField;
            }
            set
            {
                this.trunkGroupkeyField = value;
            }
        }
    }
}
