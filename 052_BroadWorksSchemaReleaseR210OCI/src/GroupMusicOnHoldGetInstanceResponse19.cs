using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupMusicOnHoldGetInstanceResponse19 : OCIDataResponse
    {

        private string serviceUserIdField;

        private bool isActiveDuringCallHoldField;

        private bool isActiveDuringCallParkField;

        private bool isActiveDuringBusyCampOnField;

        private bool enableVideoField;

        private MusicOnHoldSourceRead19 sourceField;

        private bool useAlternateSourceForInternalCallsField;

        private MusicOnHoldSourceRead19 internalSourceField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }

        public bool isActiveDuringCallHold
        {
            get
            {
                return this.isActiveDuringCallHoldField;
            }
            set
            {
                this.isActiveDuringCallHoldField = value;
            }
        }

        public bool isActiveDuringCallPark
        {
            get
            {
                return this.isActiveDuringCallParkField;
            }
            set
            {
                this.isActiveDuringCallParkField = value;
            }
        }

        public bool isActiveDuringBusyCampOn
        {
            get
            {
                return this.isActiveDuringBusyCampOnField;
            }
            set
            {
                this.isActiveDuringBusyCampOnField = value;
            }
        }

        public bool enableVideo
        {
            get
            {
                return this.enableVideoField;
            }
            set
            {
                this.enableVideoField = value;
            }
        }

        public MusicOnHoldSourceRead19 source
        {
            get
            {
                return this.sourceField;
            }
            set
            {
                this.sourceField = value;
            }
        }

        public bool useAlternateSourceForInternalCalls
        {
            get
            {
                return this.useAlternateSourceForInternalCallsField;
            }
            set
            {
                this.useAlternateSourceForInternalCallsField = value;
            }
        }

        public MusicOnHoldSourceRead19 internalSource
        {
            get
            {
                return this.internalSourceField;
            }
            set
            {
                this.internalSourceField = value;
            }
        }
    }
}
