namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceModify21
    {

        private AudioFileCodecExtended audioFilePreferredCodecField;

        private bool audioFilePreferredCodecFieldSpecified;

        private MusicOnHoldMessageSelection messageSourceSelectionField;

        private bool messageSourceSelectionFieldSpecified;

        private object itemField;

        private MusicOnHoldSourceModify21ExternalSource externalSourceField;

        public AudioFileCodecExtended audioFilePreferredCodec
        {
            get
            {
                return this.audioFilePreferredCodecField;
            }
            set
            {
                this.audioFilePreferredCodecField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioFilePreferredCodecSpecified
        {
            get
            {
                return this.audioFilePreferredCodecFieldSpecified;
            }
            set
            {
                this.audioFilePreferredCodecFieldSpecified = value;
            }
        }

        public MusicOnHoldMessageSelection messageSourceSelection
        {
            get
            {
                return this.messageSourceSelectionField;
            }
            set
            {
                this.messageSourceSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSourceSelectionSpecified
        {
            get
            {
                return this.messageSourceSelectionFieldSpecified;
            }
            set
            {
                this.messageSourceSelectionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("announcementCustomSourceMediaFiles", typeof(MusicOnHoldSourceModify21AnnouncementCustomSourceMediaFiles))]
        [System.Xml.Serialization.XmlElementAttribute("labeledCustomSourceMediaFiles", typeof(MusicOnHoldSourceModify21LabeledCustomSourceMediaFiles))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        public MusicOnHoldSourceModify21ExternalSource externalSource
        {
            get
            {
                return this.externalSourceField;
            }
            set
            {
                this.externalSourceField = value;
            }
        }
    }
}
