using System.Xml.Serialization;
using System;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Enhanced Call Logs Service User Filter Profile number filter element.
    /// </summary>
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnhancedCallLogsNumberFilter {
        private object[] itemsField;
        
        private ItemsChoiceType9[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("includeBasicCallType", typeof(BasicCallType))]
        [System.Xml.Serialization.XmlElementAttribute("includeCallCategory", typeof(CallCategory))]
        [System.Xml.Serialization.XmlElementAttribute("includeConfigurableCallType", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCalledNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCallingPresentationNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDialedNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaNetworkTranslatedNumber", typeof(SearchCriteriaOutgoingDNorSIPURI))]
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
        public ItemsChoiceType9[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
