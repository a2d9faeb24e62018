#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemRoutingGetResponse : OCIDataResponse {
        
        private bool isRouteRoundRobinField;
        
        private int routeTimerSecondsField;
        
        private RoutingDNSResolvedAddressSelectionPolicy dnsResolvedAddressSelectionPolicyField;
        
        private int statefulExpirationMinutesField;
        
        private int maxAddressesPerHostnameField;

        private int maxAddressesDuringSetupField;

        /// <remarks/>
        public bool isRouteRoundRobin {
            get {
                return this.isRouteRoundRobinField;
            }
            set {
                this.isRouteRoundRobinField = value;
            }
        }
        
        /// <remarks/>
        public int routeTimerSeconds {
            get {
                return this.routeTimerSecondsField;
            }
            set {
                this.routeTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        public RoutingDNSResolvedAddressSelectionPolicy dnsResolvedAddressSelectionPolicy {
            get {
                return this.dnsResolvedAddressSelectionPolicyField;
            }
            set {
                this.dnsResolvedAddressSelectionPolicyField = value;
            }
        }
        
        /// <remarks/>
        public int statefulExpirationMinutes {
            get {
                return this.statefulExpirationMinutesField;
            }
            set {
                this.statefulExpirationMinutesField = value;
            }
        }
        
        /// <remarks/>
        public int maxAddressesPerHostname {
            get {
                return this.maxAddressesPerHostnameField;
            }
            set {
                this.maxAddressesPerHostnameField = value;
            }
        }

        /// <remarks/>
        public int maxAddressesDuringSetup {
            get {
                return this.maxAddressesDuringSetupField;
            }
            set {
                this.maxAddressesDuringSetupField = value;
            }
        }
    }
}

#pragma warning restore 1591
