using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Comm Pilot Express Service Request element containing parameters used to
    ///redirect incoming calls to voice mail except for excluded numbers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommPilotExpressSRRedirectionWithException {
        private bool sendCallsToVoiceMailExceptExcludedNumbersField;
        
        private string excludedPhoneNumber01Field;
        
        private string excludedPhoneNumber02Field;
        
        private string excludedPhoneNumber03Field;
        
        private string forwardExcludedNumbersToField;
        
        /// <remarks/>
        public bool sendCallsToVoiceMailExceptExcludedNumbers {
            get {
                return this.sendCallsToVoiceMailExceptExcludedNumbersField;
            }
            set {
                this.sendCallsToVoiceMailExceptExcludedNumbersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string excludedPhoneNumber01 {
            get {
                return this.excludedPhoneNumber01Field;
            }
            set {
                this.excludedPhoneNumber01Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string excludedPhoneNumber02 {
            get {
                return this.excludedPhoneNumber02Field;
            }
            set {
                this.excludedPhoneNumber02Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string excludedPhoneNumber03 {
            get {
                return this.excludedPhoneNumber03Field;
            }
            set {
                this.excludedPhoneNumber03Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardExcludedNumbersTo {
            get {
                return this.forwardExcludedNumbersToField;
            }
            set {
                this.forwardExcludedNumbersToField = value;
            }
        }
    }
}
