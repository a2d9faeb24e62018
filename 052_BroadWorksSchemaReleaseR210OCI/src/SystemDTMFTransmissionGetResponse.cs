namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDTMFTransmissionGetResponse : OCIDataResponse
    {

        private DTMFTransmissionMethod transmissionMethodField;

        private DtmfTransmissionSignalingContentType signalingContentTypeField;

        private bool signalingContentTypeFieldSpecified;

        /// <remarks/>
        public DTMFTransmissionMethod transmissionMethod
        {
            get
            {
                return this.transmissionMethodField;
            }
            set
            {
                this.transmissionMethodField = value;
            }
        }

        /// <remarks/>
        public DtmfTransmissionSignalingContentType signalingContentType
        {
            get
            {
                return this.signalingContentTypeField;
            }
            set
            {
                this.signalingContentTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signalingContentTypeSpecified
        {
            get
            {
                return this.signalingContentTypeFieldSpecified;
            }
            set
            {
                this.signalingContentTypeFieldSpecified = value;
            }
        }
    }
}
