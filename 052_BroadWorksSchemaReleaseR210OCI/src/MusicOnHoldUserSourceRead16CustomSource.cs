namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MusicOnHoldUserSourceRead16CustomSource
    {

        private string audioFileDescriptionField;

        private MediaFileType audioMediaTypeField;

        private bool audioMediaTypeFieldSpecified;

        private string videoFileDescriptionField;

        private MediaFileType videoMediaTypeField;

        private bool videoMediaTypeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription
        {
            get
            {
                return this.audioFileDescriptionField;
            }
            set
            {
                this.audioFileDescriptionField = value;
            }
        }

        public MediaFileType audioMediaType
        {
            get
            {
                return this.audioMediaTypeField;
            }
            set
            {
                this.audioMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified
        {
            get
            {
                return this.audioMediaTypeFieldSpecified;
            }
            set
            {
                this.audioMediaTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription
        {
            get
            {
                return this.videoFileDescriptionField;
            }
            set
            {
                this.videoFileDescriptionField = value;
            }
        }

        public MediaFileType videoMediaType
        {
            get
            {
                return this.videoMediaTypeField;
            }
            set
            {
                this.videoMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified
        {
            get
            {
                return this.videoMediaTypeFieldSpecified;
            }
            set
            {
                this.videoMediaTypeFieldSpecified = value;
            }
        }
    }
}
