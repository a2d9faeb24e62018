using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;


namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    

    /// <remarks/>
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable()]
    public partial class SystemCallProcessingPolicyProfileGetListRequest : OCIRequest {
    }
}
