namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemZoneCallingRestrictionsNetAddressGetListResponse : OCIDataResponse
    {
        private string[] netAddressField;
        private IPAddressRange[] netAddressRangeField;

        [System.Xml.Serialization.XmlElementAttribute("netAddress", DataType = "token")]
        public string[] netAddress
        {
            get
            {
                return this.netAddressField;
            }
            set
            {
                this.netAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("netAddressRange")]
        public IPAddressRange[] netAddressRange
        {
            get
            {
                return this.netAddressRangeField;
            }
            set
            {
                this.netAddressRangeField = value;
            }
        }
    }
}
