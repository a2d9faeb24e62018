namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class OutgoingPinholeDigitPlanDigitPatternCallMeNowDepartmentPermissionsModify {
       
       private DepartmentKey departmentKeyField;
       
       private OutgoingPinholeDigitPlanDigitPatternCallMeNowPermission[] digitPatternPermissionsField;
       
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
       [System.Xml.Serialization.XmlArrayItemAttribute("digitPatternPermissions", IsNullable=false)]
       public OutgoingPinholeDigitPlanDigitPatternCallMeNowPermission[] digitPatternPermissions {
           get {
               return this.digitPatternPermissionsField;
           }
           set {
               this.digitPatternPermissionsField = value;
           }
       }
   }
}
