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
    public class GroupMeetMeConferencingGetInstanceResponse17sp3 : OCIDataResponse
    {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private MeetMeConferencingConferencePorts allocatedPortsField;
        
        private string networkClassOfServiceField;
        
        private bool allowIndividualOutDialField;
        
        private string operatorNumberField;
        
        private OCITable conferenceHostUserTableField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile17 serviceInstanceProfile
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
        public MeetMeConferencingConferencePorts allocatedPorts
        {
            get
            {
                return this.allocatedPortsField;
            }
            set
            {
                this.allocatedPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }
        
        /// <remarks/>
        public bool allowIndividualOutDial
        {
            get
            {
                return this.allowIndividualOutDialField;
            }
            set
            {
                this.allowIndividualOutDialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string operatorNumber
        {
            get
            {
                return this.operatorNumberField;
            }
            set
            {
                this.operatorNumberField = value;
            }
        }
        
        /// <remarks/>
        public OCITable conferenceHostUserTable
        {
            get
            {
                return this.conferenceHostUserTableField;
            }
            set
            {
                this.conferenceHostUserTableField = value;
            }
        }
    }
}
