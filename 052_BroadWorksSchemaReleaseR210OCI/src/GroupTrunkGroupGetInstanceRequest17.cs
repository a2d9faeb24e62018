namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to get the TrunkGroup. Specify the trunk group name as the key element in the request.  Response is either GroupTrunkGroupGetInstanceResponse17 or ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupTrunkGroupGetInstanceRequest17 : OCIRequest
    {
        private TrunkGroupKey trunkGroupKeyField;

        /// <remarks/>
        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }
    }
}
