using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Empty SuccessResponse(4) or ErrorResponse(4)
    ///This command adds selection criteria for the service. The criteria name must be unique in the criteria table. 
    ///The scope attribute (also known as origin type) is not in the XSD because it is only used in the Application Server environment.
    ///The response is either a SuccessResponse or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCustomRingbackUserAddCriteriaRequest : OCIRequest {
        private string userIdField;
        [XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return userIdField;
            }
            set {
                userIdField = value;
            }
        }
        private string criteriaNameField;
        [XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return criteriaNameField;
            }
            set {
                criteriaNameField = value;
            }
        }
        private TimeSchedule timeScheduleField;
        public TimeSchedule timeSchedule {
            get {
                return timeScheduleField;
            }
            set {
                timeScheduleField = value;
            }
        }
        private CriteriaFromDn fromDnCriteriaField;
        /// <summary>
        ///For the fromDnCriteria element, the user may choose the special case "<Anonymous>" which 
        ///matches calls where the originating user has marked their identity as private (i.e., " 
        ///Anonymous"). If the originating user is not matched by fromDnCriteria, fromDnCriteria 
        ///identity is unavailable, or more than one originator is returned for a particular identity, 
        ///then the criteria cannot be satisfied.
        /// </summary>
        public CriteriaFromDn fromDnCriteria {
            get {
                return fromDnCriteriaField;
            }
            set {
                fromDnCriteriaField = value;
            }
        }
        private ExtendedFileResourceSelection audioSelectionField;
        public ExtendedFileResourceSelection audioSelection {
            get {
                return audioSelectionField;
            }
            set {
                audioSelectionField = value;
            }
        }
        private ExtendedFileResource audioFileField;
        /// <summary>
        ///The audio file to be played with the ring tone.
        /// </summary>
        public ExtendedFileResource audioFile {
            get {
                return audioFileField;
            }
            set {
                audioFileField = value;
            }
        }
        private ExtendedFileResourceSelection videoSelectionField;
        public ExtendedFileResourceSelection videoSelection {
            get {
                return videoSelectionField;
            }
            set {
                videoSelectionField = value;
            }
        }
        private ExtendedFileResource videoFileField;
        /// <summary>
        ///The video file to be played with the ring tone.
        /// </summary>
        public ExtendedFileResource videoFile {
            get {
                return videoFileField;
            }
            set {
                videoFileField = value;
            }
        }
        private ExtendedFileResourceSelection callWaitingAudioSelectionField;
        public ExtendedFileResourceSelection callWaitingAudioSelection {
            get {
                return callWaitingAudioSelectionField;
            }
            set {
                callWaitingAudioSelectionField = value;
            }
        }
        private bool callWaitingAudioSelectionFieldSpecified;
        /// <summary>
        ///To set the callWaitingAudioSelection to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool callWaitingAudioSelectionSpecified {
            get {
                return this.callWaitingAudioSelectionFieldSpecified;
            }
            set {
                this.callWaitingAudioSelectionFieldSpecified = value;
            }
        }
        private ExtendedFileResource callWaitingAudioFileField;
        /// <summary>
        ///The audio file to be played with the call waiting ring tone.
        /// </summary>
        public ExtendedFileResource callWaitingAudioFile {
            get {
                return callWaitingAudioFileField;
            }
            set {
                callWaitingAudioFileField = value;
            }
        }
        private ExtendedFileResourceSelection callWaitingVideoSelectionField;
        public ExtendedFileResourceSelection callWaitingVideoSelection {
            get {
                return callWaitingVideoSelectionField;
            }
            set {
                callWaitingVideoSelectionField = value;
            }
        }
        private bool callWaitingVideoSelectionFieldSpecified;
        /// <summary>
        ///To set the callWaitingVideoSelection to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool callWaitingVideoSelectionSpecified {
            get {
                return this.callWaitingVideoSelectionFieldSpecified;
            }
            set {
                this.callWaitingVideoSelectionFieldSpecified = value;
            }
        }
        private ExtendedFileResource callWaitingVideoFileField;
        /// <summary>
        ///The video file to be played with the call waiting ring tone.
        /// </summary>
        public ExtendedFileResource callWaitingVideoFile {
            get {
                return callWaitingVideoFileField;
            }
            set {
                callWaitingVideoFileField = value;
            }
        }
    }
}
