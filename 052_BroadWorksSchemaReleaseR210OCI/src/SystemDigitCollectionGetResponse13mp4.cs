namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDigitCollectionGetResponse13mp4 : OCIDataResponse
    {

        private string accessCodeField;

        private string publicDigitMapField;

        private string privateDigitMapField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessCode
        {
            get
            {
                return this.accessCodeField;
            }
            set
            {
                this.accessCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string publicDigitMap
        {
            get
            {
                return this.publicDigitMapField;
            }
            set
            {
                this.publicDigitMapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string privateDigitMap
        {
            get
            {
                return this.privateDigitMapField;
            }
            set
            {
                this.privateDigitMapField = value;
            }
        }
    }
}
