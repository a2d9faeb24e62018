namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldUserSourceRead16
    {

        private MusicOnHoldUserMessageSelection messageSourceSelectionField;

        private MusicOnHoldUserSourceRead16CustomSource customSourceField;

        public MusicOnHoldUserMessageSelection messageSourceSelection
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

        public MusicOnHoldUserSourceRead16CustomSource customSource
        {
            get
            {
                return this.customSourceField;
            }
            set
            {
                this.customSourceField = value;
            }
        }
    }
}
