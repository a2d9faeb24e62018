using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify DistinctiveRinging in the Group Call Center &gt; Call Center &gt; DistinctiveRinging page.
    /// Only accessible to the Enterprise Administrator.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointDistinctiveRingingModifyRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceUserIdField;

        private bool enableDistinctiveRingingField;

        private bool enableDistinctiveRingingFieldSpecified;

        private RingPattern distinctiveRingingRingPatternField;

        private bool distinctiveRingingRingPatternFieldSpecified;

        private RingPattern distinctiveRingingForceDeliveryRingPatternField;

        private bool distinctiveRingingForceDeliveryRingPatternFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
        
        public bool enableDistinctiveRinging
        {
            get
            {
                return this.enableDistinctiveRingingField;
            }
            set
            {
                this.enableDistinctiveRingingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDistinctiveRingingSpecified
        {
            get
            {
                return this.enableDistinctiveRingingFieldSpecified;
            }
            set
            {
                this.enableDistinctiveRingingFieldSpecified = value;
            }
        }
        
        public RingPattern distinctiveRingingRingPattern
        {
            get
            {
                return this.distinctiveRingingRingPatternField;
            }
            set
            {
                this.distinctiveRingingRingPatternField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distinctiveRingingRingPatternSpecified
        {
            get
            {
                return this.distinctiveRingingRingPatternFieldSpecified;
            }
            set
            {
                this.distinctiveRingingRingPatternFieldSpecified = value;
            }
        }

        public RingPattern distinctiveRingingForceDeliveryRingPattern
        {
            get
            {
                return this.distinctiveRingingForceDeliveryRingPatternField;
            }
            set
            {
                this.distinctiveRingingForceDeliveryRingPatternField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distinctiveRingingForceDeliveryRingPatternSpecified
        {
            get
            {
                return this.distinctiveRingingForceDeliveryRingPatternFieldSpecified;
            }
            set
            {
                this.distinctiveRingingForceDeliveryRingPatternFieldSpecified = value;
            }
        }
    }
}
