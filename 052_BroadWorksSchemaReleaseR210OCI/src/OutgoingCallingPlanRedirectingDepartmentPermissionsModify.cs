namespace BroadWorksSchema.Release.R21_0.OCI
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public partial class OutgoingCallingPlanRedirectingDepartmentPermissionsModify {
       
       private DepartmentKey departmentKeyField;
       
       private OutgoingCallingPlanRedirectingPermissionsModify permissionsField;
       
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
       public OutgoingCallingPlanRedirectingPermissionsModify permissions {
           get {
               return this.permissionsField;
           }
           set {
               this.permissionsField = value;
           }
       }
   }
}
