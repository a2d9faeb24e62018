namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <summary>
    /// Response to the GroupCallCapacityManagementGetInstanceRequest.
    /// Contains Call Capacity Management settings for a Group.
    /// The response contains a table with following column headings: "User Id", "Last Name", "First Name", "Call Capacity Profile", "Monitoring Enabled", "In Exemption", "Out Exemption".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCapacityManagementGetInstanceResponse : OCIDataResponse {
        
        private string nameField;
        
        private int maxActiveCallsAllowedField;
        
        private int maxIncomingActiveCallsAllowedField;
        
        private bool maxIncomingActiveCallsAllowedFieldSpecified;
        
        private int maxOutgoingActiveCallsAllowedField;
        
        private bool maxOutgoingActiveCallsAllowedFieldSpecified;
        
        private bool defaultGroupForNewUsersField;
        
        private OCITable userTableField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int maxActiveCallsAllowed {
            get {
                return this.maxActiveCallsAllowedField;
            }
            set {
                this.maxActiveCallsAllowedField = value;
            }
        }
        
        /// <remarks/>
        public int maxIncomingActiveCallsAllowed {
            get {
                return this.maxIncomingActiveCallsAllowedField;
            }
            set {
                this.maxIncomingActiveCallsAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIncomingActiveCallsAllowedSpecified {
            get {
                return this.maxIncomingActiveCallsAllowedFieldSpecified;
            }
            set {
                this.maxIncomingActiveCallsAllowedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxOutgoingActiveCallsAllowed {
            get {
                return this.maxOutgoingActiveCallsAllowedField;
            }
            set {
                this.maxOutgoingActiveCallsAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxOutgoingActiveCallsAllowedSpecified {
            get {
                return this.maxOutgoingActiveCallsAllowedFieldSpecified;
            }
            set {
                this.maxOutgoingActiveCallsAllowedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool defaultGroupForNewUsers {
            get {
                return this.defaultGroupForNewUsersField;
            }
            set {
                this.defaultGroupForNewUsersField = value;
            }
        }
        
        /// <remarks/>
        public OCITable userTable {
            get {
                return this.userTableField;
            }
            set {
                this.userTableField = value;
            }
        }
    }
}
