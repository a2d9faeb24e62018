#pragma warning disable 1587
#region Generated Code 

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class MeetMeConferencingConferenceKey {
        
        private string bridgeIdField;
        
        private string conferenceIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string bridgeId {
            get {
                return this.bridgeIdField;
            }
            set {
                this.bridgeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceId {
            get {
                return this.conferenceIdField;
            }
            set {
                this.conferenceIdField = value;
            }
        }
    }
}

#endregion
#pragma warning restore 1591
