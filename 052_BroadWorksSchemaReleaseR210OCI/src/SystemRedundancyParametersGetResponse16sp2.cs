#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemRedundancyParametersGetResponse16sp2 : OCIDataResponse {
        
        private int rollBackTimerMinutesField;

        private bool sendSipOptionMessageUponMigrationField;

        /// <remarks/>
        public int rollBackTimerMinutes {
            get {
                return this.rollBackTimerMinutesField;
            }
            set {
                this.rollBackTimerMinutesField = value;
            }
        }

        /// <remarks/>
        public bool sendSipOptionMessageUponMigration {
            get {
                return this.sendSipOptionMessageUponMigrationField;
            }
            set {
                this.sendSipOptionMessageUponMigrationField = value;
            }
        }
    }
}

#pragma warning restore 1591
