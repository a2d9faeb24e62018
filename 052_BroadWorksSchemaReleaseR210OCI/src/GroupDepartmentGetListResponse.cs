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
    public class GroupDepartmentGetListResponse : OCIDataResponse
    {
        
        private DepartmentKey[] departmentKeyField;
        
        private string[] fullPathNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentKey")]
        public DepartmentKey[] departmentKey
        {
            get
            {
                return this.departmentKeyField;
            }
            set
            {
                this.departmentKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fullPathName", DataType="token")]
        public string[] fullPathName
        {
            get
            {
                return this.fullPathNameField;
            }
            set
            {
                this.fullPathNameField = value;
            }
        }
    }
}
