using System;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R21_0.OCI;
namespace BroadWorksSchema.Release.R21_0.OCI
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupPhoneDirectoryGetListResponse17 : OCIDataResponse
    {
        
        private OCITable directoryTableField;
        
        /// <remarks/>
        public OCITable directoryTable
        {
            get
            {
                return this.directoryTableField;
            }
            set
            {
                this.directoryTableField = value;
            }
        }
    }
}
