namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserAttendantConsoleGetResponse : OCIDataResponse
    {
        private bool launchOnLoginField;

        private bool allowUserConfigCallDetailsField;

        private bool allowUserViewCallDetailsField;

        private AttendantConsoleDisplayColumn[] displayColumnField;

        public bool launchOnLogin
        {
            get
            {
                return this.launchOnLoginField;
            }
            set
            {
                this.launchOnLoginField = value;
            }
        }

        public bool allowUserConfigCallDetails
        {
            get
            {
                return this.allowUserConfigCallDetailsField;
            }
            set
            {
                this.allowUserConfigCallDetailsField = value;
            }
        }

        public bool allowUserViewCallDetails
        {
            get
            {
                return this.allowUserViewCallDetailsField;
            }
            set
            {
                this.allowUserViewCallDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("displayColumn")]
        public AttendantConsoleDisplayColumn[] displayColumn
        {
            get
            {
                return this.displayColumnField;
            }
            set
            {
                this.displayColumnField = value;
            }
        }
    }
}
