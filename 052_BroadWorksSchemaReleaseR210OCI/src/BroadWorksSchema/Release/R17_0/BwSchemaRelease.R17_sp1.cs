namespace BroadWorksSchema.Release.R17_0 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi")]
    public enum ACDCallDispositionCodeLevel {
        
        /// <remarks/>
        Enterprise,
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        Queue,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.broadsoft.com/xsi")]
    public enum ACDPriorityType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0-Highest")]
        Item0Highest,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1-High")]
        Item1High,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2-Medium")]
        Item2Medium,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3-Low")]
        Item3Low,
    }
}
