namespace BroadWorksSchema.Release.R14 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-actions")]
    public enum AgentACDState {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sign-In")]
        SignIn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sign-Out")]
        SignOut,
        
        /// <remarks/>
        Available,
        
        /// <remarks/>
        Unavailable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Wrap-Up")]
        WrapUp,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-actions")]
    public enum CommPilotExpressProfile {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Available In Office")]
        AvailableInOffice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Available Out Of Office")]
        AvailableOutOfOffice,
        
        /// <remarks/>
        Busy,
        
        /// <remarks/>
        Unavailable,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-actions")]
    public enum CommPilotExpressRedirectionAction {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Transfer To Voice Mail")]
        TransferToVoiceMail,
        
        /// <remarks/>
        Forward,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-actions")]
    public enum CommPilotExpressVoiceMailGreeting {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Answer")]
        NoAnswer,
        
        /// <remarks/>
        Unavailable,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-actions")]
    public enum EndpointType {
        
        /// <remarks/>
        Primary,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Shared Call Appearance")]
        SharedCallAppearance,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Video Add On")]
        VideoAddOn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Public Service Identity")]
        PublicServiceIdentity,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Music On Hold Internal")]
        MusicOnHoldInternal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-events")]
    public enum EntityType {
        
        /// <remarks/>
        User,
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        Enterprise,
        
        /// <remarks/>
        System,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-events")]
    public enum EventPackage {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Advanced Call")]
        AdvancedCall,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Advanced Call 2")]
        AdvancedCall2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Basic Call")]
        BasicCall,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Call Center Queue")]
        CallCenterQueue,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Voice Mail Message Summary")]
        VoiceMailMessageSummary,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-events", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        callCenterUserId,
        
        /// <remarks/>
        huntGroupUserId,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-actions")]
    public enum SimultaneousRingSelection {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Do not Ring if on a Call")]
        DonotRingifonaCall,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ring for all Incoming Calls")]
        RingforallIncomingCalls,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi-events")]
    public enum TransportScheme {
        
        /// <remarks/>
        http,
        
        /// <remarks/>
        https,
    }
}
