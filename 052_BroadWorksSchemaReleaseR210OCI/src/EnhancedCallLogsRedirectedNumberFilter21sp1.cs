namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnhancedCallLogsRedirectedNumberFilter21sp1 {
        
        private object[] itemsField;
        
        private ItemsChoiceType15[] itemsElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationBasicCallType", typeof(BasicCallType))]
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationCallCategory", typeof(CallCategory))]
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationConfigurableCallType", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("redirectedCall", typeof(EnhancedCallLogsRedirectedCallSelection21sp1))]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceInvocationCalledNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceInvocationDialedNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceInvocationNetworkTranslatedNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType15[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
