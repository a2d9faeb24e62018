namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class GroupPreferredCarrierName {
       
       private bool useServiceProviderPreferredCarrierField;
       
       private string carrierField;
       
       /// <remarks/>
       public bool useServiceProviderPreferredCarrier {
           get {
               return this.useServiceProviderPreferredCarrierField;
           }
           set {
               this.useServiceProviderPreferredCarrierField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
