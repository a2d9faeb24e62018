using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeBusyOrNoAnswerGreetingMenuKeys {
        private string recordNewGreetingField;
        private string listenToCurrentGreetingField;
        private string revertToSystemDefaultGreetingField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string recordNewGreeting
        {
            get
            {
                return this.recordNewGreetingField;
            }
            set
            {
                this.recordNewGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string listenToCurrentGreeting
        {
            get
            {
                return this.listenToCurrentGreetingField;
            }
            set
            {
                this.listenToCurrentGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string revertToSystemDefaultGreeting
        {
            get
            {
                return this.revertToSystemDefaultGreetingField;
            }
            set
            {
                this.revertToSystemDefaultGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }
}
