using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UserMusicOnHoldUserGetResponse20 : OCIDataResponse {
    
    private bool enableVideoField;
    
    private MusicOnHoldUserSourceRead20 sourceField;
    
    private bool useAlternateSourceForInternalCallsField;
    
    private MusicOnHoldUserSourceRead20 internalSourceField;
    
    /// <remarks/>
    public bool enableVideo {
        get {
            return this.enableVideoField;
        }
        set {
            this.enableVideoField = value;
        }
    }
    
    /// <remarks/>
    public MusicOnHoldUserSourceRead20 source {
        get {
            return this.sourceField;
        }
        set {
            this.sourceField = value;
        }
    }
    
    /// <remarks/>
    public bool useAlternateSourceForInternalCalls {
        get {
            return this.useAlternateSourceForInternalCallsField;
        }
        set {
            this.useAlternateSourceForInternalCallsField = value;
        }
    }
    
    /// <remarks/>
    public MusicOnHoldUserSourceRead20 internalSource {
        get {
            return this.internalSourceField;
        }
        set {
            this.internalSourceField = value;
        }
    }
}
}
