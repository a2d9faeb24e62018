using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityGetResponse19sp1 : OCIDataResponse {
        
        private bool enableLocationServicesField;

        private bool enableMSRNLookupField;

        private bool enableMobileStateCheckingField;

        private bool denyCallOriginationsField;

        private bool denyCallTerminationsField;

        private int imrnTimeoutMillisecndsField;

        private string scfSignalingNetAddressField;

        private int scfSignalingPortField;

        private bool scfSignalingPortFieldSpecified;

        private int refreshPeriodSecondsField;

        private int maxConsecutiveFailuresField;

        private int maxResponseWaitTimeMillisecondsField;

        private bool enableAnnouncementSuppressionField;

        public bool enableLocationServices {
            get {
                return this.enableLocationServicesField;
            }
            set {
                this.enableLocationServicesField = value;
            }
        }
        
        public bool enableMSRNLookup {
            get {
                return this.enableMSRNLookupField;
            }
            set {
                this.enableMSRNLookupField = value;
            }
        }
        
        public bool enableMobileStateChecking {
            get {
                return this.enableMobileStateCheckingField;
            }
            set {
                this.enableMobileStateCheckingField = value;
            }
        }
        
        public bool denyCallOriginations {
            get {
                return this.denyCallOriginationsField;
            }
            set {
                this.denyCallOriginationsField = value;
            }
        }
        
        public bool denyCallTerminations {
            get {
                return this.denyCallTerminationsField;
            }
            set {
                this.denyCallTerminationsField = value;
            }
        }
        
        public int imrnTimeoutMillisecnds {
            get {
                return this.imrnTimeoutMillisecndsField;
            }
            set {
                this.imrnTimeoutMillisecndsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string scfSignalingNetAddress {
            get {
                return this.scfSignalingNetAddressField;
            }
            set {
                this.scfSignalingNetAddressField = value;
            }
        }
        
        public int scfSignalingPort {
            get {
                return this.scfSignalingPortField;
            }
            set {
                this.scfSignalingPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scfSignalingPortSpecified {
            get {
                return this.scfSignalingPortFieldSpecified;
            }
            set {
                this.scfSignalingPortFieldSpecified = value;
            }
        }
        
        public int refreshPeriodSeconds {
            get {
                return this.refreshPeriodSecondsField;
            }
            set {
                this.refreshPeriodSecondsField = value;
            }
        }
        
        public int maxConsecutiveFailures {
            get {
                return this.maxConsecutiveFailuresField;
            }
            set {
                this.maxConsecutiveFailuresField = value;
            }
        }
        
        public int maxResponseWaitTimeMilliseconds {
            get {
                return this.maxResponseWaitTimeMillisecondsField;
            }
            set {
                this.maxResponseWaitTimeMillisecondsField = value;
            }
        }
        
        public bool enableAnnouncementSuppression {
            get {
                return this.enableAnnouncementSuppressionField;
            }
            set {
                this.enableAnnouncementSuppressionField = value;
            }
        }
    }
}
