using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public partial class EnhancedCallLogsRedirectedNumberFilter {
        private object[] itemsField;
        private ItemsChoiceType16[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationBasicCallType", typeof(BasicCallType))]
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationCallCategory", typeof(CallCategory))]
        [System.Xml.Serialization.XmlElementAttribute("includeServiceInvocationConfigurableCallType", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("redirectedCall", typeof(EnhancedCallLogsRedirectedCallSelection))]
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
        public ItemsChoiceType16[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
