namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFeatureAccessCodeGetResponse21 : OCIDataResponse {
        
        private GroupFeatureAccessCodeLevel useFeatureAccessCodeLevelField;
        
        private FeatureAccessCodeReadEntry[] featureAccessCodeField;
        
        public GroupFeatureAccessCodeLevel useFeatureAccessCodeLevel {
            get {
                return this.useFeatureAccessCodeLevelField;
            }
            set {
                this.useFeatureAccessCodeLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("featureAccessCode")]
        public FeatureAccessCodeReadEntry[] featureAccessCode {
            get {
                return this.featureAccessCodeField;
            }
            set {
                this.featureAccessCodeField = value;
            }
        }
    }
}
