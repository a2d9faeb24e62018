using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantSubmenuModifyRequest : OCIRequest {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string submenuId {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string newSubmenuId {
            get;
            set;
        }

        /// <remarks/>
        public AnnouncementSelection announcementSelection {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementSelectionSpecified {
            get;
            set;
        }

        /// <remarks/>
        public LabeledMediaFileResource audioFile {
            get;
            set;
        }

        /// <remarks/>
        public LabeledMediaFileResource videoFile {
            get;
            set;
        }

        /// <remarks/>
        public bool enableLevelExtensionDialing {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLevelExtensionDialingSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyModifyConfiguration[] keyConfiguration {
            get;
            set;
        }
    }
}
