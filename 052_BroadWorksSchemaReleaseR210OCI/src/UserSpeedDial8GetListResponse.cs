namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSpeedDial8GetListResponse : OCIDataResponse {
        
        private SpeedDial8Entry[] speedDialEntryField;
        
        [System.Xml.Serialization.XmlElementAttribute("speedDialEntry")]
        public SpeedDial8Entry[] speedDialEntry {
            get {
                return this.speedDialEntryField;
            }
            set {
                this.speedDialEntryField = value;
            }
        }
    }
}
