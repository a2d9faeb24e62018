namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class OutgoingPinholeDigitPlanDigitPatternCallMeNowPermission {
       
       private string digitPatternNameField;
       
       private OutgoingPinholeDigitPlanCallMeNowPermission permissionField;
       
       /// <remarks/>
       [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
       public string digitPatternName {
           get {
               return this.digitPatternNameField;
           }
           set {
               this.digitPatternNameField = value;
           }
       }
       
       /// <remarks/>
       public OutgoingPinholeDigitPlanCallMeNowPermission permission {
           get {
               return this.permissionField;
           }
           set {
               this.permissionField = value;
           }
       }
   }
}
