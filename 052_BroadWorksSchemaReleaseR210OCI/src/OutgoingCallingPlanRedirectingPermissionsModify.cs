namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class OutgoingCallingPlanRedirectingPermissionsModify {
       
       private bool groupField;
       
       private bool groupFieldSpecified;
       
       private bool localField;
       
       private bool localFieldSpecified;
       
       private bool tollFreeField;
       
       private bool tollFreeFieldSpecified;
       
       private bool tollField;
       
       private bool tollFieldSpecified;
       
       private bool internationalField;
       
       private bool internationalFieldSpecified;
       
       private bool operatorAssistedField;
       
       private bool operatorAssistedFieldSpecified;
       
       private bool chargeableDirectoryAssistedField;
       
       private bool chargeableDirectoryAssistedFieldSpecified;
       
       private bool specialServicesIField;
       
       private bool specialServicesIFieldSpecified;
       
       private bool specialServicesIIField;
       
       private bool specialServicesIIFieldSpecified;
       
       private bool premiumServicesIField;
       
       private bool premiumServicesIFieldSpecified;
       
       private bool premiumServicesIIField;
       
       private bool premiumServicesIIFieldSpecified;
       
       private bool casualField;
       
       private bool casualFieldSpecified;
       
       private bool urlDialingField;
       
       private bool urlDialingFieldSpecified;
       
       private bool unknownField;
       
       private bool unknownFieldSpecified;
       
       /// <remarks/>
       public bool group {
           get {
               return this.groupField;
           }
           set {
               this.groupField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool groupSpecified {
           get {
               return this.groupFieldSpecified;
           }
           set {
               this.groupFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool local {
           get {
               return this.localField;
           }
           set {
               this.localField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool localSpecified {
           get {
               return this.localFieldSpecified;
           }
           set {
               this.localFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool tollFree {
           get {
               return this.tollFreeField;
           }
           set {
               this.tollFreeField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool tollFreeSpecified {
           get {
               return this.tollFreeFieldSpecified;
           }
           set {
               this.tollFreeFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool toll {
           get {
               return this.tollField;
           }
           set {
               this.tollField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool tollSpecified {
           get {
               return this.tollFieldSpecified;
           }
           set {
               this.tollFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool international {
           get {
               return this.internationalField;
           }
           set {
               this.internationalField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool internationalSpecified {
           get {
               return this.internationalFieldSpecified;
           }
           set {
               this.internationalFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool operatorAssisted {
           get {
               return this.operatorAssistedField;
           }
           set {
               this.operatorAssistedField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool operatorAssistedSpecified {
           get {
               return this.operatorAssistedFieldSpecified;
           }
           set {
               this.operatorAssistedFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool chargeableDirectoryAssisted {
           get {
               return this.chargeableDirectoryAssistedField;
           }
           set {
               this.chargeableDirectoryAssistedField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool chargeableDirectoryAssistedSpecified {
           get {
               return this.chargeableDirectoryAssistedFieldSpecified;
           }
           set {
               this.chargeableDirectoryAssistedFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool specialServicesI {
           get {
               return this.specialServicesIField;
           }
           set {
               this.specialServicesIField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool specialServicesISpecified {
           get {
               return this.specialServicesIFieldSpecified;
           }
           set {
               this.specialServicesIFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool specialServicesII {
           get {
               return this.specialServicesIIField;
           }
           set {
               this.specialServicesIIField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool specialServicesIISpecified {
           get {
               return this.specialServicesIIFieldSpecified;
           }
           set {
               this.specialServicesIIFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool premiumServicesI {
           get {
               return this.premiumServicesIField;
           }
           set {
               this.premiumServicesIField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool premiumServicesISpecified {
           get {
               return this.premiumServicesIFieldSpecified;
           }
           set {
               this.premiumServicesIFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool premiumServicesII {
           get {
               return this.premiumServicesIIField;
           }
           set {
               this.premiumServicesIIField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool premiumServicesIISpecified {
           get {
               return this.premiumServicesIIFieldSpecified;
           }
           set {
               this.premiumServicesIIFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool casual {
           get {
               return this.casualField;
           }
           set {
               this.casualField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool casualSpecified {
           get {
               return this.casualFieldSpecified;
           }
           set {
               this.casualFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool urlDialing {
           get {
               return this.urlDialingField;
           }
           set {
               this.urlDialingField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool urlDialingSpecified {
           get {
               return this.urlDialingFieldSpecified;
           }
           set {
               this.urlDialingFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool unknown {
           get {
               return this.unknownField;
           }
           set {
               this.unknownField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool unknownSpecified {
           get {
               return this.unknownFieldSpecified;
           }
           set {
               this.unknownFieldSpecified = value;
           }
       }
   }
}
