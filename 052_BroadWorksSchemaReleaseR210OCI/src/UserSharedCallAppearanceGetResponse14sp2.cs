namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceGetResponse14sp2 : OCIDataResponse
    {

        private bool alertAllAppearancesForClickToDialCallsField;

        private int maxAppearancesField;

        private bool allowSCACallRetrieveField;

        private bool enableMultipleCallArrangementField;

        private bool multipleCallArrangementIsActiveField;

        private OCITable endpointTableField;

        private bool allowBridgingBetweenLocationsField;

        private SharedCallAppearanceBridgeWarningTone bridgeWarningToneField;

        public bool alertAllAppearancesForClickToDialCalls
        {
            get
            {
                return this.alertAllAppearancesForClickToDialCallsField;
            }
            set
            {
                this.alertAllAppearancesForClickToDialCallsField = value;
            }
        }

        public int maxAppearances
        {
            get
            {
                return this.maxAppearancesField;
            }
            set
            {
                this.maxAppearancesField = value;
            }
        }

        public bool allowSCACallRetrieve
        {
            get
            {
                return this.allowSCACallRetrieveField;
            }
            set
            {
                this.allowSCACallRetrieveField = value;
            }
        }

        public bool enableMultipleCallArrangement
        {
            get
            {
                return this.enableMultipleCallArrangementField;
            }
            set
            {
                this.enableMultipleCallArrangementField = value;
            }
        }

        public bool multipleCallArrangementIsActive
        {
            get
            {
                return this.multipleCallArrangementIsActiveField;
            }
            set
            {
                this.multipleCallArrangementIsActiveField = value;
            }
        }

        public OCITable endpointTable
        {
            get
            {
                return this.endpointTableField;
            }
            set
            {
                this.endpointTableField = value;
            }
        }

        public bool allowBridgingBetweenLocations
        {
            get
            {
                return this.allowBridgingBetweenLocationsField;
            }
            set
            {
                this.allowBridgingBetweenLocationsField = value;
            }
        }

        public SharedCallAppearanceBridgeWarningTone bridgeWarningTone
        {
            get
            {
                return this.bridgeWarningToneField;
            }
            set
            {
                this.bridgeWarningToneField = value;
            }
        }
    }

}
