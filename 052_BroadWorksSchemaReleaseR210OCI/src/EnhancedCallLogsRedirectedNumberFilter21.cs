using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Enhanced Call Logs Service User Filter Profile redirectedNumber filter element.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnhancedCallLogsRedirectedNumberFilter21 {
		
		private object[] itemsField;
        
        private ItemsChoiceType10[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationBasicCallType", typeof(BasicCallType))]
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationCallCategory", typeof(CallCategory))]
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationConfigurableCallType", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("redirectedCall", typeof(EnhancedCallLogsRedirectedCallSelection21))]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType10[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
