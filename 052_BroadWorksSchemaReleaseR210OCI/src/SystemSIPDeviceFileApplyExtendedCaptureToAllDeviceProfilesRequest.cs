namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceFileApplyExtendedCaptureToAllDeviceProfilesRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private string fileFormatField;
        
        private bool extendedCaptureOnUploadFromDeviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileFormat {
            get {
                return this.fileFormatField;
            }
            set {
                this.fileFormatField = value;
            }
        }
        
        /// <remarks/>
        public bool extendedCaptureOnUploadFromDevice {
            get {
                return this.extendedCaptureOnUploadFromDeviceField;
            }
            set {
                this.extendedCaptureOnUploadFromDeviceField = value;
            }
        }
    }
}
