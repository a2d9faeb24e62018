using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAnswerConfirmationGetResponse : OCIDataResponse {
        private AnswerConfirmationAnnouncementSelection announcementMessageSelectionField;
        
        private string confirmationMessageAudioFileDescriptionField;
        
        private int confirmationTimoutSecondsField;
        
        /// <remarks/>
        public AnswerConfirmationAnnouncementSelection announcementMessageSelection {
            get {
                return this.announcementMessageSelectionField;
            }
            set {
                this.announcementMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string confirmationMessageAudioFileDescription {
            get {
                return this.confirmationMessageAudioFileDescriptionField;
            }
            set {
                this.confirmationMessageAudioFileDescriptionField = value;
            }
        }

        /// <remarks/>
        public int confirmationTimoutSeconds {
            get {
                return this.confirmationTimoutSecondsField;
            }
            set {
                this.confirmationTimoutSecondsField = value;
            }
        }
    }
}
