namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderServicePackMigrationTaskAddRequest21 : OCIRequest {

        private string serviceProviderIdField;

        private string taskNameField;

        private System.DateTime startTimestampField;

        private int expireAfterNumHoursField;

        private int maxDurationHoursField;

        private bool sendReportEmailField;

        private string reportDeliveryEmailAddressField;

        private bool abortOnErrorField;

        private int abortErrorThresholdField;

        private bool abortErrorThresholdFieldSpecified;

        private bool reportAllUsersField;

        private bool automaticallyIncrementServiceQuantityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }

        /// <remarks/>
        public System.DateTime startTimestamp {
            get {
                return this.startTimestampField;
            }
            set {
                this.startTimestampField = value;
            }
        }

        /// <remarks/>
        public int expireAfterNumHours {
            get {
                return this.expireAfterNumHoursField;
            }
            set {
                this.expireAfterNumHoursField = value;
            }
        }

        /// <remarks/>
        public int maxDurationHours {
            get {
                return this.maxDurationHoursField;
            }
            set {
                this.maxDurationHoursField = value;
            }
        }

        /// <remarks/>
        public bool sendReportEmail {
            get {
                return this.sendReportEmailField;
            }
            set {
                this.sendReportEmailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportDeliveryEmailAddress {
            get {
                return this.reportDeliveryEmailAddressField;
            }
            set {
                this.reportDeliveryEmailAddressField = value;
            }
        }

        /// <remarks/>
        public bool abortOnError {
            get {
                return this.abortOnErrorField;
            }
            set {
                this.abortOnErrorField = value;
            }
        }

        /// <remarks/>
        public int abortErrorThreshold {
            get {
                return this.abortErrorThresholdField;
            }
            set {
                this.abortErrorThresholdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abortErrorThresholdSpecified {
            get {
                return this.abortErrorThresholdFieldSpecified;
            }
            set {
                this.abortErrorThresholdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool reportAllUsers {
            get {
                return this.reportAllUsersField;
            }
            set {
                this.reportAllUsersField = value;
            }
        }

        /// <remarks/>
        public bool automaticallyIncrementServiceQuantity {
            get {
                return this.automaticallyIncrementServiceQuantityField;
            }
            set {
                this.automaticallyIncrementServiceQuantityField = value;
            }
        }
    }
}
