namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class SequentialRingLocation14sp4 {
       
       private string phoneNumberField;
       
       private int numberOfRingsField;
       
       private bool answerConfirmationRequiredField;
       
       /// <remarks/>
       [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
       public string phoneNumber {
           get {
               return this.phoneNumberField;
           }
           set {
               this.phoneNumberField = value;
           }
       }
       
       /// <remarks/>
       public int numberOfRings {
           get {
               return this.numberOfRingsField;
           }
           set {
               this.numberOfRingsField = value;
           }
       }
       
       /// <remarks/>
       public bool answerConfirmationRequired {
           get {
               return this.answerConfirmationRequiredField;
           }
           set {
               this.answerConfirmationRequiredField = value;
           }
       }
   }
}
