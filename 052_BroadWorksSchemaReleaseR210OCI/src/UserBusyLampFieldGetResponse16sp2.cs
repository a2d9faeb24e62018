namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <summary>
    /// Response to the UserBusyLampFieldGetRequest16sp2.
    /// Contains a table of all monitored users and their profile, and a flag controlling whether call park status should be monitored.
    /// The column headings are: "User Id", "Last Name", "First Name", "Monitored User", "Subscriber State Monitor", "Enable Speed Dial 100", "Speed Dial 100 Prefix".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBusyLampFieldGetResponse16sp2 : OCIDataResponse {
        
        private string listURIField;
        
        private bool enableCallParkNotificationField;
        
        private OCITable monitoredUserTableField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listURI {
            get {
                return this.listURIField;
            }
            set {
                this.listURIField = value;
            }
        }
        
        /// <remarks/>
        public bool enableCallParkNotification {
            get {
                return this.enableCallParkNotificationField;
            }
            set {
                this.enableCallParkNotificationField = value;
            }
        }
        
        /// <remarks/>
        public OCITable monitoredUserTable {
            get {
                return this.monitoredUserTableField;
            }
            set {
                this.monitoredUserTableField = value;
            }
        }
    }
}
