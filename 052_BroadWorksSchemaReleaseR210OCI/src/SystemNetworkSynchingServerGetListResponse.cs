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
    public class SystemNetworkSynchingServerGetListResponse : OCIDataResponse
    {
        private string preferredNetworkServerNetAddressField;

        private OCITable networkSynchingServerTableField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token")]
        public string preferredNetworkServerNetAddress
        {
            get
            {
                return this.preferredNetworkServerNetAddressField;
            }
            set
            {
                this.preferredNetworkServerNetAddressField = value;
            }
        }

        /// <remarks/>
        public OCITable networkSynchingServerTable
        {
            get
            {
                return this.networkSynchingServerTableField;
            }
            set
            {
                this.networkSynchingServerTableField = value;
            }
        }
    }
}
