namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class PriorityAlertCriteriaFromDn {
       
       private PriorityAlertCriteriaFromDnSelection fromDnCriteriaSelectionField;
       
       private bool includeAnonymousCallersField;
       
       private bool includeUnavailableCallersField;
       
       private string[] phoneNumberField;
       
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
       public bool includeAnonymousCallers {
           get {
               return this.includeAnonymousCallersField;
           }
           set {
               this.includeAnonymousCallersField = value;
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
       [System.Xml.Serialization.XmlElementAttribute("phoneNumber", DataType="token")]
       public string[] phoneNumber {
           get {
               return this.phoneNumberField;
           }
           set {
               this.phoneNumberField = value;
           }
       }
   }
}
