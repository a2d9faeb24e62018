namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSequentialRingGetResponse14sp4 : OCIDataResponse {
        
        private bool ringBaseLocationFirstField;
        
        private int baseLocationNumberOfRingsField;
        
        private bool continueIfBaseLocationIsBusyField;
        
        private bool callerMayStopSearchField;
        
        private SequentialRingLocation14sp4 location01Field;
        
        private SequentialRingLocation14sp4 location02Field;
        
        private SequentialRingLocation14sp4 location03Field;
        
        private SequentialRingLocation14sp4 location04Field;
        
        private SequentialRingLocation14sp4 location05Field;
        
        private OCITable criteriaTableField;
        
        public bool ringBaseLocationFirst {
            get {
                return this.ringBaseLocationFirstField;
            }
            set {
                this.ringBaseLocationFirstField = value;
            }
        }
        
        public int baseLocationNumberOfRings {
            get {
                return this.baseLocationNumberOfRingsField;
            }
            set {
                this.baseLocationNumberOfRingsField = value;
            }
        }
        
        public bool continueIfBaseLocationIsBusy {
            get {
                return this.continueIfBaseLocationIsBusyField;
            }
            set {
                this.continueIfBaseLocationIsBusyField = value;
            }
        }
        
        public bool callerMayStopSearch {
            get {
                return this.callerMayStopSearchField;
            }
            set {
                this.callerMayStopSearchField = value;
            }
        }
        
        public SequentialRingLocation14sp4 Location01 {
            get {
                return this.location01Field;
            }
            set {
                this.location01Field = value;
            }
        }
        
        public SequentialRingLocation14sp4 Location02 {
            get {
                return this.location02Field;
            }
            set {
                this.location02Field = value;
            }
        }
        
        public SequentialRingLocation14sp4 Location03 {
            get {
                return this.location03Field;
            }
            set {
                this.location03Field = value;
            }
        }
        
        public SequentialRingLocation14sp4 Location04 {
            get {
                return this.location04Field;
            }
            set {
                this.location04Field = value;
            }
        }
        
        public SequentialRingLocation14sp4 Location05 {
            get {
                return this.location05Field;
            }
            set {
                this.location05Field = value;
            }
        }
        
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
}
