using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UserPreAlertingAnnouncementGetResponse20 : OCIDataResponse {
    
    private bool isActiveField;
    
    private ExtendedFileResourceSelection audioSelectionField;
    
    private AnnouncementFileLevelKey audioFileField;
    
    private string audioFileUrlField;
    
    private ExtendedFileResourceSelection videoSelectionField;
    
    private AnnouncementFileLevelKey videoFileField;
    
    private string videoFileUrlField;
    
    private OCITable criteriaTableField;
    
    /// <remarks/>
    public bool isActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
        }
    }
    
    /// <remarks/>
    public ExtendedFileResourceSelection audioSelection {
        get {
            return this.audioSelectionField;
        }
        set {
            this.audioSelectionField = value;
        }
    }
    
    /// <remarks/>
    public AnnouncementFileLevelKey audioFile {
        get {
            return this.audioFileField;
        }
        set {
            this.audioFileField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string audioFileUrl {
        get {
            return this.audioFileUrlField;
        }
        set {
            this.audioFileUrlField = value;
        }
    }
    
    /// <remarks/>
    public ExtendedFileResourceSelection videoSelection {
        get {
            return this.videoSelectionField;
        }
        set {
            this.videoSelectionField = value;
        }
    }
    
    /// <remarks/>
    public AnnouncementFileLevelKey videoFile {
        get {
            return this.videoFileField;
        }
        set {
            this.videoFileField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string videoFileUrl {
        get {
            return this.videoFileUrlField;
        }
        set {
            this.videoFileUrlField = value;
        }
    }
    
    /// <remarks/>
    public OCITable criteriaTable {
        get {
            return this.criteriaTableField;
        }
        set {
            this.criteriaTableField = value;
        }
    }
}
}
