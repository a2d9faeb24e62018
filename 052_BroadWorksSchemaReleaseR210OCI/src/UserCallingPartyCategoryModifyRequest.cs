using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Empty SuccessResponse(4) or ErrorResponse(4)
    ///Modify the Calling Party Category setting for the user. 
    ///The response is either a SuccessResponse or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallingPartyCategoryModifyRequest : OCIRequest {
        private string userIdField;
        /// <summary>
        ///The user you are administering.
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return userIdField;
            }
            set {
                userIdField = value;
            }
        }
        private CallingPartyCategorySelection categoryField;
        /// <summary>
        ///When set to "Unknown", indicates that the Calling Party Category is unknown.
        /// </summary>
        public CallingPartyCategorySelection category {
            get {
                return categoryField;
            }
            set {
                categoryField = value;
            }
        }
        private bool categoryFieldSpecified;
        /// <summary>
        ///To set the category to be model specific undefined(blank)
        /// </summary>
        [XmlIgnore()]
        public bool categorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }
    }
}
