namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class UserPreferredCarrierNameModify {
       
       private bool useGroupPreferredCarrierField;
       
       private string carrierField;
       
       /// <remarks/>
       public bool useGroupPreferredCarrier {
           get {
               return this.useGroupPreferredCarrierField;
           }
           set {
               this.useGroupPreferredCarrierField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
       public string carrier {
           get {
               return this.carrierField;
           }
           set {
               this.carrierField = value;
           }
       }
   }
}
