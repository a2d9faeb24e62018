using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Empty SuccessResponse(4) or ErrorResponse(4)
    ///This command modifies the data associated with the Intercept (incoming call block) service.
    ///The response is either a SuccessResponse or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserInterceptUserModifyRequest : OCIRequest {
        private string userIdField;
        /// <summary>
        ///The identity of the user
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return userIdField;
            }
            set {
                userIdField = value;
            }
        }
        private bool isActiveField;
        public bool isActive {
            get {
                return isActiveField;
            }
            set {
                isActiveField = value;
            }
        }
        private bool isActiveFieldSpecified;
        /// <summary>
        ///To set the isActive to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        private AnnouncementSelection announcementSelectionField;
        /// <summary>
        ///The announcement option to be replay if no specific announcement for this Phone number.
        ///Do not send the element in the above case.
        ///Valid values:
        ///Default
        ///Music
        ///Personal
        /// </summary>
        public AnnouncementSelection announcementSelection {
            get {
                return announcementSelectionField;
            }
            set {
                announcementSelectionField = value;
            }
        }
        private bool announcementSelectionFieldSpecified;
        /// <summary>
        ///To set the announcementSelection to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool announcementSelectionSpecified {
            get {
                return this.announcementSelectionFieldSpecified;
            }
            set {
                this.announcementSelectionFieldSpecified = value;
            }
        }
        private LabeledFileResource audioFileField;
        /// <summary>
        ///The audio file to be played if the announcementSelection is "Personal" for this phone number
        /// </summary>
        public LabeledFileResource audioFile {
            get {
                return audioFileField;
            }
            set {
                audioFileField = value;
            }
        }
        private LabeledFileResource videoFileField;
        /// <summary>
        ///The video file to be played if the announcementSelection is "Personal" for this phone number
        /// </summary>
        public LabeledFileResource videoFile {
            get {
                return videoFileField;
            }
            set {
                videoFileField = value;
            }
        }
        private bool playNewPhoneNumberField;
        /// <summary>
        ///Forward the caller to a new number
        /// </summary>
        public bool playNewPhoneNumber {
            get {
                return playNewPhoneNumberField;
            }
            set {
                playNewPhoneNumberField = value;
            }
        }
        private bool playNewPhoneNumberFieldSpecified;
        /// <summary>
        ///To set the playNewPhoneNumber to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool playNewPhoneNumberSpecified {
            get {
                return this.playNewPhoneNumberFieldSpecified;
            }
            set {
                this.playNewPhoneNumberFieldSpecified = value;
            }
        }
        private string newPhoneNumberField;
        /// <summary>
        ///The phone number to be forwarded
        /// </summary>
        [XmlElementAttribute(DataType="token", IsNullable=true)]
        public string newPhoneNumber {
            get {
                return newPhoneNumberField;
            }
            set {
                newPhoneNumberField = value;
            }
        }
        private bool transferOnZeroToPhoneNumberField;
        public bool transferOnZeroToPhoneNumber {
            get {
                return transferOnZeroToPhoneNumberField;
            }
            set {
                transferOnZeroToPhoneNumberField = value;
            }
        }
        private bool transferOnZeroToPhoneNumberFieldSpecified;
        /// <summary>
        ///To set the transferOnZeroToPhoneNumber to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool transferOnZeroToPhoneNumberSpecified {
            get {
                return this.transferOnZeroToPhoneNumberFieldSpecified;
            }
            set {
                this.transferOnZeroToPhoneNumberFieldSpecified = value;
            }
        }
        private string transferPhoneNumberField;
        /// <summary>
        ///The phone number to be transfered
        /// </summary>
        [XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return transferPhoneNumberField;
            }
            set {
                transferPhoneNumberField = value;
            }
        }
    }
}
