namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class OutgoingPinholeDigitPlanDigitPatternRedirectingDepartmentPermissions {
       
       private DepartmentKey departmentKeyField;
       
       private string departmentNameField;
       
       private OutgoingPinholeDigitPlanDigitPatternRedirectingPermission[] permissionsField;
       
       /// <remarks/>
       public DepartmentKey departmentKey {
           get {
               return this.departmentKeyField;
           }
           set {
               this.departmentKeyField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
       public string departmentName {
           get {
               return this.departmentNameField;
           }
           set {
               this.departmentNameField = value;
           }
       }
       
       /// <remarks/>
       [System.Xml.Serialization.XmlArrayItemAttribute("digitPatternPermissions", IsNullable=false)]
       public OutgoingPinholeDigitPlanDigitPatternRedirectingPermission[] digitPatternPermissions {
           get {
               return this.permissionsField;
           }
           set {
               this.permissionsField = value;
           }
       }
   }
}
