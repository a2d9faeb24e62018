namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementDeviceTypeModifyOptions16 {
        
        private DeviceAccessProtocol16 deviceAccessProtocolField;
        
        private bool deviceAccessProtocolFieldSpecified;
        
        private DeviceManagementTagMode tagModeField;
        
        private bool tagModeFieldSpecified;
        
        private string tagSetField;
        
        private bool allowDeviceProfileCustomTagSetField;
        
        private bool allowDeviceProfileCustomTagSetFieldSpecified;
        
        private bool allowGroupCustomTagSetField;
        
        private bool allowGroupCustomTagSetFieldSpecified;

        private bool sendEmailUponResetFailureField;

        private bool sendEmailUponResetFailureFieldSpecified;

        private string deviceAccessNetAddressField;
        
        private System.Nullable<int> deviceAccessPortField;
        
        private bool deviceAccessPortFieldSpecified;
        
        private string deviceAccessContextField;
        
        private string defaultDeviceLanguageField;

        private string defaultDeviceEncodingField;

        private DeviceManagementUserNamePassword16 accessDeviceCredentialsField;

        private bool useHttpDigestAuthenticationField;

        private bool useHttpDigestAuthenticationFieldSpecified;

        private bool macBasedFileAuthenticationField;

        private bool macBasedFileAuthenticationFieldSpecified;

        private bool userNamePasswordFileAuthenticationField;

        private bool userNamePasswordFileAuthenticationFieldSpecified;

        private bool macInNonRequestURIField;

        private bool macInNonRequestURIFieldSpecified;

        private string macFormatInNonRequestURIField;

        /// <remarks/>
        public DeviceAccessProtocol16 deviceAccessProtocol {
            get {
                return this.deviceAccessProtocolField;
            }
            set {
                this.deviceAccessProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceAccessProtocolSpecified {
            get {
                return this.deviceAccessProtocolFieldSpecified;
            }
            set {
                this.deviceAccessProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementTagMode tagMode {
            get {
                return this.tagModeField;
            }
            set {
                this.tagModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tagModeSpecified {
            get {
                return this.tagModeFieldSpecified;
            }
            set {
                this.tagModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string tagSet {
            get {
                return this.tagSetField;
            }
            set {
                this.tagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool allowDeviceProfileCustomTagSet {
            get {
                return this.allowDeviceProfileCustomTagSetField;
            }
            set {
                this.allowDeviceProfileCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDeviceProfileCustomTagSetSpecified {
            get {
                return this.allowDeviceProfileCustomTagSetFieldSpecified;
            }
            set {
                this.allowDeviceProfileCustomTagSetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowGroupCustomTagSet {
            get {
                return this.allowGroupCustomTagSetField;
            }
            set {
                this.allowGroupCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowGroupCustomTagSetSpecified {
            get {
                return this.allowGroupCustomTagSetFieldSpecified;
            }
            set {
                this.allowGroupCustomTagSetFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool sendEmailUponResetFailure {
            get {
                return this.sendEmailUponResetFailureField;
            }
            set {
                this.sendEmailUponResetFailureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendEmailUponResetFailureSpecified {
            get {
                return this.sendEmailUponResetFailureFieldSpecified;
            }
            set {
                this.sendEmailUponResetFailureFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deviceAccessNetAddress {
            get {
                return this.deviceAccessNetAddressField;
            }
            set {
                this.deviceAccessNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> deviceAccessPort {
            get {
                return this.deviceAccessPortField;
            }
            set {
                this.deviceAccessPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceAccessPortSpecified {
            get {
                return this.deviceAccessPortFieldSpecified;
            }
            set {
                this.deviceAccessPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deviceAccessContext {
            get {
                return this.deviceAccessContextField;
            }
            set {
                this.deviceAccessContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultDeviceLanguage {
            get {
                return this.defaultDeviceLanguageField;
            }
            set {
                this.defaultDeviceLanguageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultDeviceEncoding {
            get {
                return this.defaultDeviceEncodingField;
            }
            set {
                this.defaultDeviceEncodingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DeviceManagementUserNamePassword16 accessDeviceCredentials {
            get {
                return this.accessDeviceCredentialsField;
            }
            set {
                this.accessDeviceCredentialsField = value;
            }
        }
        
        /// <remarks/>
        public bool useHttpDigestAuthentication {
            get {
                return this.useHttpDigestAuthenticationField;
            }
            set {
                this.useHttpDigestAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHttpDigestAuthenticationSpecified {
            get {
                return this.useHttpDigestAuthenticationFieldSpecified;
            }
            set {
                this.useHttpDigestAuthenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool macBasedFileAuthentication {
            get {
                return this.macBasedFileAuthenticationField;
            }
            set {
                this.macBasedFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macBasedFileAuthenticationSpecified {
            get {
                return this.macBasedFileAuthenticationFieldSpecified;
            }
            set {
                this.macBasedFileAuthenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool userNamePasswordFileAuthentication {
            get {
                return this.userNamePasswordFileAuthenticationField;
            }
            set {
                this.userNamePasswordFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userNamePasswordFileAuthenticationSpecified {
            get {
                return this.userNamePasswordFileAuthenticationFieldSpecified;
            }
            set {
                this.userNamePasswordFileAuthenticationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool macInNonRequestURI {
            get {
                return this.macInNonRequestURIField;
            }
            set {
                this.macInNonRequestURIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInNonRequestURISpecified {
            get {
                return this.macInNonRequestURIFieldSpecified;
            }
            set {
                this.macInNonRequestURIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string macFormatInNonRequestURI {
            get {
                return this.macFormatInNonRequestURIField;
            }
            set {
                this.macFormatInNonRequestURIField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMediaOnHoldSourceRead16 {
        
        private CallCenterMediaOnHoldMessageSelection audioMessageSourceSelectionField;

        private string audioFileUrlField;

        private string audioFileDescriptionField;

        private MediaFileType audioFileMediaTypeField;

        private bool audioFileMediaTypeFieldSpecified;

        private AccessDeviceEndpointRead14 externalAudioSourceField;

        private CallCenterMediaOnHoldMessageSelection videoMessageSourceSelectionField;

        private bool videoMessageSourceSelectionFieldSpecified;

        private string videoFileUrlField;

        private string videoFileDescriptionField;

        private MediaFileType videoFileMediaTypeField;

        private bool videoFileMediaTypeFieldSpecified;

        private AccessDeviceEndpointRead14 externalVideoSourceField;

        /// <remarks/>
        public CallCenterMediaOnHoldMessageSelection audioMessageSourceSelection {
            get {
                return this.audioMessageSourceSelectionField;
            }
            set {
                this.audioMessageSourceSelectionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType audioFileMediaType {
            get {
                return this.audioFileMediaTypeField;
            }
            set {
                this.audioFileMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioFileMediaTypeSpecified {
            get {
                return this.audioFileMediaTypeFieldSpecified;
            }
            set {
                this.audioFileMediaTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointRead14 externalAudioSource {
            get {
                return this.externalAudioSourceField;
            }
            set {
                this.externalAudioSourceField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldMessageSelection videoMessageSourceSelection {
            get {
                return this.videoMessageSourceSelectionField;
            }
            set {
                this.videoMessageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSourceSelectionSpecified {
            get {
                return this.videoMessageSourceSelectionFieldSpecified;
            }
            set {
                this.videoMessageSourceSelectionFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType videoFileMediaType {
            get {
                return this.videoFileMediaTypeField;
            }
            set {
                this.videoFileMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoFileMediaTypeSpecified {
            get {
                return this.videoFileMediaTypeFieldSpecified;
            }
            set {
                this.videoFileMediaTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointRead14 externalVideoSource {
            get {
                return this.externalVideoSourceField;
            }
            set {
                this.externalVideoSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMediaOnHoldSourceModify16 {
        
        private CallCenterMediaOnHoldMessageSelection audioMessageSourceSelectionField;

        private bool audioMessageSourceSelectionFieldSpecified;

        private ExtendedMediaFileResource audioFileField;

        private AccessDeviceEndpointModify externalAudioSourceField;

        private CallCenterMediaOnHoldMessageSelection videoMessageSourceSelectionField;

        private bool videoMessageSourceSelectionFieldSpecified;

        private ExtendedMediaFileResource videoFileField;

        private AccessDeviceEndpointModify externalVideoSourceField;

        /// <remarks/>
        public CallCenterMediaOnHoldMessageSelection audioMessageSourceSelection {
            get {
                return this.audioMessageSourceSelectionField;
            }
            set {
                this.audioMessageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSourceSelectionSpecified {
            get {
                return this.audioMessageSourceSelectionFieldSpecified;
            }
            set {
                this.audioMessageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceEndpointModify externalAudioSource {
            get {
                return this.externalAudioSourceField;
            }
            set {
                this.externalAudioSourceField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldMessageSelection videoMessageSourceSelection {
            get {
                return this.videoMessageSourceSelectionField;
            }
            set {
                this.videoMessageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSourceSelectionSpecified {
            get {
                return this.videoMessageSourceSelectionFieldSpecified;
            }
            set {
                this.videoMessageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileResource videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceEndpointModify externalVideoSource {
            get {
                return this.externalVideoSourceField;
            }
            set {
                this.externalVideoSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExtendedMediaFileResource {
        
        private LabeledMediaFileResource fileField;

        private string urlField;

        /// <remarks/>
        public LabeledMediaFileResource file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AlternateNumberEntry {
        
        private string phoneNumberField;

        private string extensionField;

        private System.Nullable<RingPattern> ringPatternField;

        private bool ringPatternFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RingPattern> ringPattern {
            get {
                return this.ringPatternField;
            }
            set {
                this.ringPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringPatternSpecified {
            get {
                return this.ringPatternFieldSpecified;
            }
            set {
                this.ringPatternFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VoiceMessagingAlternateNoAnswerGreetingModify {
        
        private string nameField;

        private LabeledFileResource audioFileField;

        private LabeledFileResource videoFileField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public LabeledFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LabeledFileResource {
        
        private string descriptionField;

        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("content", typeof(byte[]), DataType="base64Binary")]
        [System.Xml.Serialization.XmlElementAttribute("sourceFileName", typeof(string), DataType="token")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldUserSourceRead {

        private MusicOnHoldUserMessageSelection messageSourceSelectionField;

        private MusicOnHoldUserSourceReadCustomSource customSourceField;

        /// <remarks/>
        public MusicOnHoldUserMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }

        /// <remarks/>
        public MusicOnHoldUserSourceReadCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldUserSourceModify {

        private MusicOnHoldUserMessageSelection messageSourceSelectionField;

        private bool messageSourceSelectionFieldSpecified;

        private MusicOnHoldUserSourceModifyCustomSource customSourceField;

        /// <remarks/>
        public MusicOnHoldUserMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSourceSelectionSpecified {
            get {
                return this.messageSourceSelectionFieldSpecified;
            }
            set {
                this.messageSourceSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public MusicOnHoldUserSourceModifyCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceRead {
        
        private AudioFileCodec audioFilePreferredCodecField;

        private MusicOnHoldMessageSelection messageSourceSelectionField;

        private MusicOnHoldSourceReadCustomSource customSourceField;

        private MusicOnHoldSourceReadExternalSource externalSourceField;

        /// <remarks/>
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceReadCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceReadExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceModify {
        
        private AudioFileCodec audioFilePreferredCodecField;

        private bool audioFilePreferredCodecFieldSpecified;

        private MusicOnHoldMessageSelection messageSourceSelectionField;

        private bool messageSourceSelectionFieldSpecified;

        private MusicOnHoldSourceModifyCustomSource customSourceField;

        private MusicOnHoldSourceModifyExternalSource externalSourceField;

        /// <remarks/>
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioFilePreferredCodecSpecified {
            get {
                return this.audioFilePreferredCodecFieldSpecified;
            }
            set {
                this.audioFilePreferredCodecFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSourceSelectionSpecified {
            get {
                return this.messageSourceSelectionFieldSpecified;
            }
            set {
                this.messageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceModifyCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceModifyExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MusicOnHoldSourceAdd {
        
        private AudioFileCodec audioFilePreferredCodecField;

        private MusicOnHoldMessageSelection messageSourceSelectionField;

        private MusicOnHoldSourceAddCustomSource customSourceField;

        private MusicOnHoldSourceAddExternalSource externalSourceField;

        /// <remarks/>
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldMessageSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceAddCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceAddExternalSource externalSource {
            get {
                return this.externalSourceField;
            }
            set {
                this.externalSourceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FileRepositoryProtocolFTP {
        
        private bool ftpPassiveField;

        private string netAddressField;

        /// <remarks/>
        public bool ftpPassive {
            get {
                return this.ftpPassiveField;
            }
            set {
                this.ftpPassiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
    }
}
