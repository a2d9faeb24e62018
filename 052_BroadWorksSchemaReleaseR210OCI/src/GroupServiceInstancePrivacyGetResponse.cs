namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <comment>
    /// Response to GroupServiceInstancePrivacyGetRequest. 
    /// </comment>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupServiceInstancePrivacyGetResponse : OCIDataResponse {
        
        private bool enableDirectoryPrivacyField;
        
        private bool enableAutoAttendantExtensionDialingPrivacyField;
        
        /// <comment>
        /// Indicates whether or not the user is a part of directories included in a Directory listing.
        /// </comment>
        public bool enableDirectoryPrivacy {
            get {
                return this.enableDirectoryPrivacyField;
            }
            set {
                this.enableDirectoryPrivacyField = value;
            }
        }
        
        /// <comment>
        /// Indicates whether or not auto attendant will allow extension dialing to the user.
        /// </comment>
        public bool enableAutoAttendantExtensionDialingPrivacy {
            get {
                return this.enableAutoAttendantExtensionDialingPrivacyField;
            }
            set {
                this.enableAutoAttendantExtensionDialingPrivacyField = value;
            }
        }
    }
}
