namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemServicePackMigrationModifyRequest : OCIRequest {
        
        private int maxSimultaneousMigrationTasksField;
        
        private bool maxSimultaneousMigrationTasksFieldSpecified;
        
        /// <remarks/>
        public int maxSimultaneousMigrationTasks {
            get {
                return this.maxSimultaneousMigrationTasksField;
            }
            set {
                this.maxSimultaneousMigrationTasksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousMigrationTasksSpecified {
            get {
                return this.maxSimultaneousMigrationTasksFieldSpecified;
            }
            set {
                this.maxSimultaneousMigrationTasksFieldSpecified = value;
            }
        }
    }
}
