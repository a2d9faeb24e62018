namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class OutgoingCallingPlanRedirectedPermissionsModify {
       
       private bool outsideGroupField;
       
       private bool outsideGroupFieldSpecified;
       
       /// <remarks/>
       public bool outsideGroup {
           get {
               return this.outsideGroupField;
           }
           set {
               this.outsideGroupField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlIgnoreAttribute()]
       public bool outsideGroupSpecified {
           get {
               return this.outsideGroupFieldSpecified;
           }
           set {
               this.outsideGroupFieldSpecified = value;
           }
       }
   }
}
