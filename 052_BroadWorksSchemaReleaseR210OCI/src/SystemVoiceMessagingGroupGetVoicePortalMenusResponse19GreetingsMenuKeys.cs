using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19GreetingsMenuKeys {

        private string personalizedNameField;

        private string conferenceGreetingField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalizedName {
            get {
                return this.personalizedNameField;
            }
            set {
                this.personalizedNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceGreeting {
            get {
                return this.conferenceGreetingField;
            }
            set {
                this.conferenceGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }
    }
}
