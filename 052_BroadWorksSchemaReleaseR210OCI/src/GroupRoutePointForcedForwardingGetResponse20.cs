using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GroupRoutePointForcedForwardingGetResponse20 : OCIDataResponse {
    
    private bool isActiveField;
    
    private string forwardToPhoneNumberField;
    
    private bool playAnnouncementBeforeForwardingField;
    
    private ExtendedFileResourceSelection audioMessageSelectionField;
    
    private CallCenterAnnouncementURLList audioUrlListField;
    
    private CallCenterAnnouncementFileListRead20 audioFileListField;
    
    private ExtendedFileResourceSelection videoMessageSelectionField;
    
    private CallCenterAnnouncementURLList videoUrlListField;
    
    private CallCenterAnnouncementFileListRead20 videoFileListField;
    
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
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string forwardToPhoneNumber {
        get {
            return this.forwardToPhoneNumberField;
        }
        set {
            this.forwardToPhoneNumberField = value;
        }
    }
    
    /// <remarks/>
    public bool playAnnouncementBeforeForwarding {
        get {
            return this.playAnnouncementBeforeForwardingField;
        }
        set {
            this.playAnnouncementBeforeForwardingField = value;
        }
    }
    
    /// <remarks/>
    public ExtendedFileResourceSelection audioMessageSelection {
        get {
            return this.audioMessageSelectionField;
        }
        set {
            this.audioMessageSelectionField = value;
        }
    }
    
    /// <remarks/>
    public CallCenterAnnouncementURLList audioUrlList {
        get {
            return this.audioUrlListField;
        }
        set {
            this.audioUrlListField = value;
        }
    }
    
    /// <remarks/>
    public CallCenterAnnouncementFileListRead20 audioFileList {
        get {
            return this.audioFileListField;
        }
        set {
            this.audioFileListField = value;
        }
    }
    
    /// <remarks/>
    public ExtendedFileResourceSelection videoMessageSelection {
        get {
            return this.videoMessageSelectionField;
        }
        set {
            this.videoMessageSelectionField = value;
        }
    }
    
    /// <remarks/>
    public CallCenterAnnouncementURLList videoUrlList {
        get {
            return this.videoUrlListField;
        }
        set {
            this.videoUrlListField = value;
        }
    }
    
    /// <remarks/>
    public CallCenterAnnouncementFileListRead20 videoFileList {
        get {
            return this.videoFileListField;
        }
        set {
            this.videoFileListField = value;
        }
    }
}
}
