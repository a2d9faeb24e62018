using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GroupBroadWorksMobileManagerAddRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private byte[] informationFileField;
        private byte[] certificateFileField;
        private bool isActiveField;
        private bool localToCarrierField;
        private bool maxTxPerSecondEnabledField;
        private int maxTxPerSecondField;
        private bool maxTxPerSecondFieldSpecified;
        private bool tldnEnabledField;
        private bool genericNumberEnabledField;
        private bool mobileStateCheckEnabledField;
        private bool locationBasedServicesEnabledField;

        [XmlElement(DataType = "token")]
        public string serviceProviderId
        {
            get { return serviceProviderIdField; }
            set { serviceProviderIdField = value; }
        }

        [XmlElement(DataType = "token")]
        public string groupId
        {
            get { return groupIdField; }
            set { groupIdField = value; }
        }

        [XmlElement(DataType = "base64Binary")]
        public byte[] informationFile
        {
            get { return informationFileField; }
            set { informationFileField = value; }
        }

        [XmlElement(DataType = "base64Binary")]
        public byte[] certificateFile
        {
            get { return certificateFileField; }
            set { certificateFileField = value; }
        }

        public bool isActive
        {
            get { return isActiveField; }
            set { isActiveField = value; }
        }

        public bool localToCarrier
        {
            get { return localToCarrierField; }
            set { localToCarrierField = value; }
        }

        public bool maxTxPerSecondEnabled
        {
            get { return maxTxPerSecondEnabledField; }
            set { maxTxPerSecondEnabledField = value; }
        }

        public int maxTxPerSecond
        {
            get { return maxTxPerSecondField; }
            set { maxTxPerSecondField = value; }
        }

        [XmlIgnore]
        public bool maxTxPerSecondSpecified
        {
            get { return maxTxPerSecondFieldSpecified; }
            set { maxTxPerSecondFieldSpecified = value; }
        }

        public bool tldnEnabled
        {
            get { return tldnEnabledField; }
            set { tldnEnabledField = value; }
        }

        public bool genericNumberEnabled
        {
            get { return genericNumberEnabledField; }
            set { genericNumberEnabledField = value; }
        }

        public bool mobileStateCheckEnabled
        {
            get { return mobileStateCheckEnabledField; }
            set { mobileStateCheckEnabledField = value; }
        }

        public bool locationBasedServicesEnabled
        {
            get { return locationBasedServicesEnabledField; }
            set { locationBasedServicesEnabledField = value; }
        }
    }
}
