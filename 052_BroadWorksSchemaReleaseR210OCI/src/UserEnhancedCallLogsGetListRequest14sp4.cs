using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///This command returns all CallLog records that match the criteria specified. 
    ///The response is either a SuccessResponse containing the CallLogRecords or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserEnhancedCallLogsGetListRequest14sp4 : OCIRequest {
        private string userIdField;
        [XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return userIdField;
            }
            set {
                userIdField = value;
            }
        }
        private CallLogsType callLogTypeField;
        public CallLogsType callLogType {
            get {
                return callLogTypeField;
            }
            set {
                callLogTypeField = value;
            }
        }
        private bool callLogTypeFieldSpecified;
        /// <summary>
        ///To set the callLogType to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
        private int startingOffsetField;
        /// <summary>
        ///The call log number to start at
        /// </summary>
        public int startingOffset {
            get {
                return startingOffsetField;
            }
            set {
                startingOffsetField = value;
            }
        }
        private int numCallsField;
        public int numCalls {
            get {
                return numCallsField;
            }
            set {
                numCallsField = value;
            }
        }
    }
}
