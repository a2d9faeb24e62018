namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAnswerConfirmationModifyRequest16 : OCIRequest {
        private string serviceProviderIdField;

        private AnswerConfirmationAnnouncementSelection announcementMessageSelectionField;

        private bool announcementMessageSelectionFieldSpecified;

        private LabeledMediaFileResource confirmationMessageAudioFileField;

        private int confirmationTimoutSecondsField;

        private bool confirmationTimoutSecondsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementMessageSelectionSpecified {
            get {
                return this.announcementMessageSelectionFieldSpecified;
            }
            set {
                this.announcementMessageSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public LabeledMediaFileResource confirmationMessageAudioFile {
            get {
                return this.confirmationMessageAudioFileField;
            }
            set {
                this.confirmationMessageAudioFileField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool confirmationTimoutSecondsSpecified {
            get {
                return this.confirmationTimoutSecondsFieldSpecified;
            }
            set {
                this.confirmationTimoutSecondsFieldSpecified = value;
            }
        }
    }
}
