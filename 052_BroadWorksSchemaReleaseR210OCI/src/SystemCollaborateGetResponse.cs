using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCollaborateGetResponse : OCIDataResponse {
        
        private int collaborateRoomIdLengthField;

        private int instantRoomIdleTimeoutSecondsField;
        
        private int collaborateRoomMaximumDurationMinutesField;

        private bool supportOutdialField;

        private int maxCollaborateRoomParticipantsField;

        private int collaborateActiveTalkerRefreshIntervalSecondsField;

        private bool terminateCollaborateAfterGracePeriodField;
        
        private CollaborateGracePeriodDuration collaborateGracePeriodField;

        private bool enableActiveCollaborateNotificationField;

        private string collaborateFromAddressField;

        public int collaborateRoomIdLength {
            get {
                return this.collaborateRoomIdLengthField;
            }
            set {
                this.collaborateRoomIdLengthField = value;
            }
        }

        public int instantRoomIdleTimeoutSeconds {
            get {
                return this.instantRoomIdleTimeoutSecondsField;
            }
            set {
                this.instantRoomIdleTimeoutSecondsField = value;
            }
        }
        
        public int collaborateRoomMaximumDurationMinutes {
            get {
                return this.collaborateRoomMaximumDurationMinutesField;
            }
            set {
                this.collaborateRoomMaximumDurationMinutesField = value;
            }
        }
        
        public bool supportOutdial {
            get {
                return this.supportOutdialField;
            }
            set {
                this.supportOutdialField = value;
            }
        }
        
        public int maxCollaborateRoomParticipants {
            get {
                return this.maxCollaborateRoomParticipantsField;
            }
            set {
                this.maxCollaborateRoomParticipantsField = value;
            }
        }
        
        public int collaborateActiveTalkerRefreshIntervalSeconds {
            get {
                return this.collaborateActiveTalkerRefreshIntervalSecondsField;
            }
            set {
                this.collaborateActiveTalkerRefreshIntervalSecondsField = value;
            }
        }
        
        public bool terminateCollaborateAfterGracePeriod {
            get {
                return this.terminateCollaborateAfterGracePeriodField;
            }
            set {
                this.terminateCollaborateAfterGracePeriodField = value;
            }
        }
        
        public CollaborateGracePeriodDuration collaborateGracePeriod {
            get {
                return this.collaborateGracePeriodField;
            }
            set {
                this.collaborateGracePeriodField = value;
            }
        }
        
        public bool enableActiveCollaborateNotification {
            get {
                return this.enableActiveCollaborateNotificationField;
            }
            set {
                this.enableActiveCollaborateNotificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string collaborateFromAddress {
            get {
                return this.collaborateFromAddressField;
            }
            set {
                this.collaborateFromAddressField = value;
            }
        }
    }
}
