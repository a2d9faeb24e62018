namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class PriorityAlertCriteriaFromDnModify {
       
       private PriorityAlertCriteriaFromDnSelection fromDnCriteriaSelectionField;
       
       private bool fromDnCriteriaSelectionFieldSpecified;
       
       private bool includeAnonymousCallersField;
       
       private bool includeAnonymousCallersFieldSpecified;
       
       private bool includeUnavailableCallersField;
       
       private bool includeUnavailableCallersFieldSpecified;
       
       private string[] phoneNumberListField;
       
       /// <remarks/>
       public PriorityAlertCriteriaFromDnSelection fromDnCriteriaSelection {
           get {
               return this.fromDnCriteriaSelectionField;
           }
           set {
               this.fromDnCriteriaSelectionField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool fromDnCriteriaSelectionSpecified {
           get {
               return this.fromDnCriteriaSelectionFieldSpecified;
           }
           set {
               this.fromDnCriteriaSelectionFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool includeAnonymousCallers {
           get {
               return this.includeAnonymousCallersField;
           }
           set {
               this.includeAnonymousCallersField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool includeAnonymousCallersSpecified {
           get {
               return this.includeAnonymousCallersFieldSpecified;
           }
           set {
               this.includeAnonymousCallersFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       public bool includeUnavailableCallers {
           get {
               return this.includeUnavailableCallersField;
           }
           set {
               this.includeUnavailableCallersField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool includeUnavailableCallersSpecified {
           get {
               return this.includeUnavailableCallersFieldSpecified;
           }
           set {
               this.includeUnavailableCallersFieldSpecified = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlArrayItemAttribute("phoneNumber", DataType="token", IsNullable=false)]
       [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
       public string[] phoneNumberList {
           get {
               return this.phoneNumberListField;
           }
           set {
               this.phoneNumberListField = value;
           }
       }
   }
}
