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
    public class GroupGroupPagingGetInstanceResponse : OCIDataResponse
    {
        
        private ServiceInstanceReadProfile serviceInstanceProfileField;
        
        private int confirmationToneTimeoutSecondsField;
        
        private bool deliverOriginatorCLIDInsteadField;
        
        private string originatorCLIDPrefixField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public int confirmationToneTimeoutSeconds
        {
            get
            {
                return this.confirmationToneTimeoutSecondsField;
            }
            set
            {
                this.confirmationToneTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool deliverOriginatorCLIDInstead
        {
            get
            {
                return this.deliverOriginatorCLIDInsteadField;
            }
            set
            {
                this.deliverOriginatorCLIDInsteadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatorCLIDPrefix
        {
            get
            {
                return this.originatorCLIDPrefixField;
            }
            set
            {
                this.originatorCLIDPrefixField = value;
            }
        }
    }
}
