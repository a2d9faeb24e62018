namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserInterceptUserModifyRequest21sp1 : OCIRequest
    {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private AnnouncementSelection announcementSelectionField;
        
        private bool announcementSelectionFieldSpecified;
        
        private LabeledMediaFileResource audioFileField;
        
        private LabeledMediaFileResource videoFileField;
        
        private InterceptInboundCall inboundCallModeField;
        
        private bool inboundCallModeFieldSpecified;
        
        private bool alternateBlockingAnnouncementField;
        
        private bool alternateBlockingAnnouncementFieldSpecified;
        
        private bool exemptInboundMobilityCallsField;
        
        private bool exemptInboundMobilityCallsFieldSpecified;
        
        private bool disableParallelRingingToNetworkLocationsField;
        
        private bool disableParallelRingingToNetworkLocationsFieldSpecified;
        
        private bool routeToVoiceMailField;
        
        private bool routeToVoiceMailFieldSpecified;
        
        private bool playNewPhoneNumberField;
        
        private bool playNewPhoneNumberFieldSpecified;
        
        private string newPhoneNumberField;
        
        private bool transferOnZeroToPhoneNumberField;
        
        private bool transferOnZeroToPhoneNumberFieldSpecified;
        
        private string transferPhoneNumberField;
        
        private InterceptOutboundCall outboundCallModeField;
        
        private bool outboundCallModeFieldSpecified;
        
        private bool exemptOutboundMobilityCallsField;
        
        private bool exemptOutboundMobilityCallsFieldSpecified;
        
        private bool rerouteOutboundCallsField;
        
        private bool rerouteOutboundCallsFieldSpecified;
        
        private string outboundReroutePhoneNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AnnouncementSelection announcementSelection
        {
            get
            {
                return this.announcementSelectionField;
            }
            set
            {
                this.announcementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementSelectionSpecified
        {
            get
            {
                return this.announcementSelectionFieldSpecified;
            }
            set
            {
                this.announcementSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource audioFile
        {
            get
            {
                return this.audioFileField;
            }
            set
            {
                this.audioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource videoFile
        {
            get
            {
                return this.videoFileField;
            }
            set
            {
                this.videoFileField = value;
            }
        }
        
        /// <remarks/>
        public InterceptInboundCall inboundCallMode
        {
            get
            {
                return this.inboundCallModeField;
            }
            set
            {
                this.inboundCallModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inboundCallModeSpecified
        {
            get
            {
                return this.inboundCallModeFieldSpecified;
            }
            set
            {
                this.inboundCallModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool alternateBlockingAnnouncement
        {
            get
            {
                return this.alternateBlockingAnnouncementField;
            }
            set
            {
                this.alternateBlockingAnnouncementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternateBlockingAnnouncementSpecified
        {
            get
            {
                return this.alternateBlockingAnnouncementFieldSpecified;
            }
            set
            {
                this.alternateBlockingAnnouncementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool exemptInboundMobilityCalls
        {
            get
            {
                return this.exemptInboundMobilityCallsField;
            }
            set
            {
                this.exemptInboundMobilityCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exemptInboundMobilityCallsSpecified
        {
            get
            {
                return this.exemptInboundMobilityCallsFieldSpecified;
            }
            set
            {
                this.exemptInboundMobilityCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool disableParallelRingingToNetworkLocations
        {
            get
            {
                return this.disableParallelRingingToNetworkLocationsField;
            }
            set
            {
                this.disableParallelRingingToNetworkLocationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableParallelRingingToNetworkLocationsSpecified
        {
            get
            {
                return this.disableParallelRingingToNetworkLocationsFieldSpecified;
            }
            set
            {
                this.disableParallelRingingToNetworkLocationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool routeToVoiceMail
        {
            get
            {
                return this.routeToVoiceMailField;
            }
            set
            {
                this.routeToVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeToVoiceMailSpecified
        {
            get
            {
                return this.routeToVoiceMailFieldSpecified;
            }
            set
            {
                this.routeToVoiceMailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool playNewPhoneNumber
        {
            get
            {
                return this.playNewPhoneNumberField;
            }
            set
            {
                this.playNewPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playNewPhoneNumberSpecified
        {
            get
            {
                return this.playNewPhoneNumberFieldSpecified;
            }
            set
            {
                this.playNewPhoneNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string newPhoneNumber
        {
            get
            {
                return this.newPhoneNumberField;
            }
            set
            {
                this.newPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool transferOnZeroToPhoneNumber
        {
            get
            {
                return this.transferOnZeroToPhoneNumberField;
            }
            set
            {
                this.transferOnZeroToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferOnZeroToPhoneNumberSpecified
        {
            get
            {
                return this.transferOnZeroToPhoneNumberFieldSpecified;
            }
            set
            {
                this.transferOnZeroToPhoneNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber
        {
            get
            {
                return this.transferPhoneNumberField;
            }
            set
            {
                this.transferPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public InterceptOutboundCall outboundCallMode
        {
            get
            {
                return this.outboundCallModeField;
            }
            set
            {
                this.outboundCallModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outboundCallModeSpecified
        {
            get
            {
                return this.outboundCallModeFieldSpecified;
            }
            set
            {
                this.outboundCallModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool exemptOutboundMobilityCalls
        {
            get
            {
                return this.exemptOutboundMobilityCallsField;
            }
            set
            {
                this.exemptOutboundMobilityCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exemptOutboundMobilityCallsSpecified
        {
            get
            {
                return this.exemptOutboundMobilityCallsFieldSpecified;
            }
            set
            {
                this.exemptOutboundMobilityCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool rerouteOutboundCalls
        {
            get
            {
                return this.rerouteOutboundCallsField;
            }
            set
            {
                this.rerouteOutboundCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rerouteOutboundCallsSpecified
        {
            get
            {
                return this.rerouteOutboundCallsFieldSpecified;
            }
            set
            {
                this.rerouteOutboundCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string outboundReroutePhoneNumber
        {
            get
            {
                return this.outboundReroutePhoneNumberField;
            }
            set
            {
                this.outboundReroutePhoneNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserInterceptUserGetRequest21sp1 : OCIRequest
    {
        
        private string userIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupInterceptGroupModifyRequest21sp1 : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private AnnouncementSelection announcementSelectionField;
        
        private bool announcementSelectionFieldSpecified;
        
        private LabeledMediaFileResource audioFileField;
        
        private LabeledMediaFileResource videoFileField;
        
        private InterceptInboundCall inboundCallModeField;
        
        private bool inboundCallModeFieldSpecified;
        
        private bool alternateBlockingAnnouncementField;
        
        private bool alternateBlockingAnnouncementFieldSpecified;
        
        private bool exemptInboundMobilityCallsField;
        
        private bool exemptInboundMobilityCallsFieldSpecified;
        
        private bool disableParallelRingingToNetworkLocationsField;
        
        private bool disableParallelRingingToNetworkLocationsFieldSpecified;
        
        private bool routeToVoiceMailField;
        
        private bool routeToVoiceMailFieldSpecified;
        
        private bool playNewPhoneNumberField;
        
        private bool playNewPhoneNumberFieldSpecified;
        
        private string newPhoneNumberField;
        
        private bool transferOnZeroToPhoneNumberField;
        
        private bool transferOnZeroToPhoneNumberFieldSpecified;
        
        private string transferPhoneNumberField;
        
        private InterceptOutboundCall outboundCallModeField;
        
        private bool outboundCallModeFieldSpecified;
        
        private bool exemptOutboundMobilityCallsField;
        
        private bool exemptOutboundMobilityCallsFieldSpecified;
        
        private bool rerouteOutboundCallsField;
        
        private bool rerouteOutboundCallsFieldSpecified;
        
        private string outboundReroutePhoneNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AnnouncementSelection announcementSelection
        {
            get
            {
                return this.announcementSelectionField;
            }
            set
            {
                this.announcementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementSelectionSpecified
        {
            get
            {
                return this.announcementSelectionFieldSpecified;
            }
            set
            {
                this.announcementSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource audioFile
        {
            get
            {
                return this.audioFileField;
            }
            set
            {
                this.audioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource videoFile
        {
            get
            {
                return this.videoFileField;
            }
            set
            {
                this.videoFileField = value;
            }
        }
        
        /// <remarks/>
        public InterceptInboundCall inboundCallMode
        {
            get
            {
                return this.inboundCallModeField;
            }
            set
            {
                this.inboundCallModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inboundCallModeSpecified
        {
            get
            {
                return this.inboundCallModeFieldSpecified;
            }
            set
            {
                this.inboundCallModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool alternateBlockingAnnouncement
        {
            get
            {
                return this.alternateBlockingAnnouncementField;
            }
            set
            {
                this.alternateBlockingAnnouncementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternateBlockingAnnouncementSpecified
        {
            get
            {
                return this.alternateBlockingAnnouncementFieldSpecified;
            }
            set
            {
                this.alternateBlockingAnnouncementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool exemptInboundMobilityCalls
        {
            get
            {
                return this.exemptInboundMobilityCallsField;
            }
            set
            {
                this.exemptInboundMobilityCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exemptInboundMobilityCallsSpecified
        {
            get
            {
                return this.exemptInboundMobilityCallsFieldSpecified;
            }
            set
            {
                this.exemptInboundMobilityCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool disableParallelRingingToNetworkLocations
        {
            get
            {
                return this.disableParallelRingingToNetworkLocationsField;
            }
            set
            {
                this.disableParallelRingingToNetworkLocationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableParallelRingingToNetworkLocationsSpecified
        {
            get
            {
                return this.disableParallelRingingToNetworkLocationsFieldSpecified;
            }
            set
            {
                this.disableParallelRingingToNetworkLocationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool routeToVoiceMail
        {
            get
            {
                return this.routeToVoiceMailField;
            }
            set
            {
                this.routeToVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeToVoiceMailSpecified
        {
            get
            {
                return this.routeToVoiceMailFieldSpecified;
            }
            set
            {
                this.routeToVoiceMailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool playNewPhoneNumber
        {
            get
            {
                return this.playNewPhoneNumberField;
            }
            set
            {
                this.playNewPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playNewPhoneNumberSpecified
        {
            get
            {
                return this.playNewPhoneNumberFieldSpecified;
            }
            set
            {
                this.playNewPhoneNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string newPhoneNumber
        {
            get
            {
                return this.newPhoneNumberField;
            }
            set
            {
                this.newPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool transferOnZeroToPhoneNumber
        {
            get
            {
                return this.transferOnZeroToPhoneNumberField;
            }
            set
            {
                this.transferOnZeroToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferOnZeroToPhoneNumberSpecified
        {
            get
            {
                return this.transferOnZeroToPhoneNumberFieldSpecified;
            }
            set
            {
                this.transferOnZeroToPhoneNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber
        {
            get
            {
                return this.transferPhoneNumberField;
            }
            set
            {
                this.transferPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public InterceptOutboundCall outboundCallMode
        {
            get
            {
                return this.outboundCallModeField;
            }
            set
            {
                this.outboundCallModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outboundCallModeSpecified
        {
            get
            {
                return this.outboundCallModeFieldSpecified;
            }
            set
            {
                this.outboundCallModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool exemptOutboundMobilityCalls
        {
            get
            {
                return this.exemptOutboundMobilityCallsField;
            }
            set
            {
                this.exemptOutboundMobilityCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exemptOutboundMobilityCallsSpecified
        {
            get
            {
                return this.exemptOutboundMobilityCallsFieldSpecified;
            }
            set
            {
                this.exemptOutboundMobilityCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool rerouteOutboundCalls
        {
            get
            {
                return this.rerouteOutboundCallsField;
            }
            set
            {
                this.rerouteOutboundCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rerouteOutboundCallsSpecified
        {
            get
            {
                return this.rerouteOutboundCallsFieldSpecified;
            }
            set
            {
                this.rerouteOutboundCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string outboundReroutePhoneNumber
        {
            get
            {
                return this.outboundReroutePhoneNumberField;
            }
            set
            {
                this.outboundReroutePhoneNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupInterceptGroupGetRequest21sp1 : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemIntegratedIMPGetRequest21 : OCIRequest
    {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderIntegratedIMPGetRequest21 : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupIntegratedIMPModifyRequest : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private bool useServiceProviderSettingField;
        
        private bool useServiceProviderSettingFieldSpecified;
        
        private string serviceDomainField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public bool useServiceProviderSetting
        {
            get
            {
                return this.useServiceProviderSettingField;
            }
            set
            {
                this.useServiceProviderSettingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useServiceProviderSettingSpecified
        {
            get
            {
                return this.useServiceProviderSettingFieldSpecified;
            }
            set
            {
                this.useServiceProviderSettingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string serviceDomain
        {
            get
            {
                return this.serviceDomainField;
            }
            set
            {
                this.serviceDomainField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupIntegratedIMPGetRequest : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }
    }
}
