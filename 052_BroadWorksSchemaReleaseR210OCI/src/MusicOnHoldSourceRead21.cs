namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceRead21
    {

        private AudioFileCodecExtended audioFilePreferredCodecField;

        private MusicOnHoldMessageSelection messageSourceSelectionField;

        private object itemField;

        private MusicOnHoldSourceRead21ExternalSource externalSourceField;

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

        [System.Xml.Serialization.XmlElementAttribute("announcementCustomSourceMediaFiles", typeof(MusicOnHoldSourceRead21AnnouncementCustomSourceMediaFiles))]
        [System.Xml.Serialization.XmlElementAttribute("labeledCustomSourceMediaFiles", typeof(MusicOnHoldSourceRead21LabeledCustomSourceMediaFiles))]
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

        public MusicOnHoldSourceRead21ExternalSource externalSource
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
