using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify Forced Forwarding in the Group &gt; Call Center &gt; Emergency Contact page.
    /// Only accessible to the Enterprise Administrator.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointForcedForwardingModifyRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceUserIdField;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        private string forwardToPhoneNumberField;

        private bool playAnnouncementBeforeForwardingField;

        private bool playAnnouncementBeforeForwardingFieldSpecified;

        private ExtendedFileResourceSelection audioMessageSelectionField;

        private bool audioMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLListModify audioUrlListField;

        private CallCenterAnnouncementFileListModify audioFileListField;

        private ExtendedFileResourceSelection videoMessageSelectionField;

        private bool videoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLListModify videoUrlListField;

        private CallCenterAnnouncementFileListModify videoFileListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string forwardToPhoneNumber
        {
            get
            {
                return this.forwardToPhoneNumberField;
            }
            set
            {
                this.forwardToPhoneNumberField = value;
            }
        }
        
        public bool playAnnouncementBeforeForwarding
        {
            get
            {
                return this.playAnnouncementBeforeForwardingField;
            }
            set
            {
                this.playAnnouncementBeforeForwardingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeForwardingSpecified
        {
            get
            {
                return this.playAnnouncementBeforeForwardingFieldSpecified;
            }
            set
            {
                this.playAnnouncementBeforeForwardingFieldSpecified = value;
            }
        }

        public ExtendedFileResourceSelection audioMessageSelection
        {
            get
            {
                return this.audioMessageSelectionField;
            }
            set
            {
                this.audioMessageSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified
        {
            get
            {
                return this.audioMessageSelectionFieldSpecified;
            }
            set
            {
                this.audioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify audioUrlList
        {
            get
            {
                return this.audioUrlListField;
            }
            set
            {
                this.audioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify audioFileList
        {
            get
            {
                return this.audioFileListField;
            }
            set
            {
                this.audioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection videoMessageSelection
        {
            get
            {
                return this.videoMessageSelectionField;
            }
            set
            {
                this.videoMessageSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified
        {
            get
            {
                return this.videoMessageSelectionFieldSpecified;
            }
            set
            {
                this.videoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify videoUrlList
        {
            get
            {
                return this.videoUrlListField;
            }
            set
            {
                this.videoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify videoFileList
        {
            get
            {
                return this.videoFileListField;
            }
            set
            {
                this.videoFileListField = value;
            }
        }
    }
}
