namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceAdd21
    {

        private AudioFileCodecExtended audioFilePreferredCodecField;

        private MusicOnHoldMessageSelection messageSourceSelectionField;

        private object itemField;

        private MusicOnHoldSourceAdd21ExternalSource externalSourceField;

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

        [System.Xml.Serialization.XmlElementAttribute("announcementCustomSourceMediaFiles", typeof(MusicOnHoldSourceAdd21AnnouncementCustomSourceMediaFiles))]
        [System.Xml.Serialization.XmlElementAttribute("labeledCustomSourceMediaFiles", typeof(MusicOnHoldSourceAdd21LabeledCustomSourceMediaFiles))]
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

        public MusicOnHoldSourceAdd21ExternalSource externalSource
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
