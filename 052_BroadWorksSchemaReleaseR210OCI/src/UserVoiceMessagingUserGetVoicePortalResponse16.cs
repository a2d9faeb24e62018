namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UserVoiceMessagingUserGetVoicePortalResponse16 : OCIDataResponse {
    
    private bool usePersonalizedNameField;

    private bool voicePortalAutoLoginField;

    private string personalizedNameAudioFileDescriptionField;

    private MediaFileType personalizedNameMediaTypeField;

    private bool personalizedNameMediaTypeFieldSpecified;

    public bool usePersonalizedName {
        get {
            return this.usePersonalizedNameField;
        }
        set {
            this.usePersonalizedNameField = value;
        }
    }

    public bool voicePortalAutoLogin {
        get {
            return this.voicePortalAutoLoginField;
        }
        set {
            this.voicePortalAutoLoginField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string personalizedNameAudioFileDescription {
        get {
            return this.personalizedNameAudioFileDescriptionField;
        }
        set {
            this.personalizedNameAudioFileDescriptionField = value;
        }
    }

    public MediaFileType personalizedNameMediaType {
        get {
            return this.personalizedNameMediaTypeField;
        }
        set {
            this.personalizedNameMediaTypeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool personalizedNameMediaTypeSpecified {
        get {
            return this.personalizedNameMediaTypeFieldSpecified;
        }
        set {
            this.personalizedNameMediaTypeFieldSpecified = value;
        }
    }
}
}
