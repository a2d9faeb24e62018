namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserAlternateNumbersGetResponse : OCIDataResponse
    {
        private bool distinctiveRingField;
        private AlternateNumberEntry alternateEntry01Field;
        private AlternateNumberEntry alternateEntry02Field;
        private AlternateNumberEntry alternateEntry03Field;
        private AlternateNumberEntry alternateEntry04Field;
        private AlternateNumberEntry alternateEntry05Field;
        private AlternateNumberEntry alternateEntry06Field;
        private AlternateNumberEntry alternateEntry07Field;
        private AlternateNumberEntry alternateEntry08Field;
        private AlternateNumberEntry alternateEntry09Field;
        private AlternateNumberEntry alternateEntry10Field;

        public bool distinctiveRing
        {
            get
            {
                return this.distinctiveRingField;
            }
            set
            {
                this.distinctiveRingField = value;
            }
        }

        public AlternateNumberEntry alternateEntry01
        {
            get
            {
                return this.alternateEntry01Field;
            }
            set
            {
                this.alternateEntry01Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry02
        {
            get
            {
                return this.alternateEntry02Field;
            }
            set
            {
                this.alternateEntry02Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry03
        {
            get
            {
                return this.alternateEntry03Field;
            }
            set
            {
                this.alternateEntry03Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry04
        {
            get
            {
                return this.alternateEntry04Field;
            }
            set
            {
                this.alternateEntry04Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry05
        {
            get
            {
                return this.alternateEntry05Field;
            }
            set
            {
                this.alternateEntry05Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry06
        {
            get
            {
                return this.alternateEntry06Field;
            }
            set
            {
                this.alternateEntry06Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry07
        {
            get
            {
                return this.alternateEntry07Field;
            }
            set
            {
                this.alternateEntry07Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry08
        {
            get
            {
                return this.alternateEntry08Field;
            }
            set
            {
                this.alternateEntry08Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry09
        {
            get
            {
                return this.alternateEntry09Field;
            }
            set
            {
                this.alternateEntry09Field = value;
            }
        }

        public AlternateNumberEntry alternateEntry10
        {
            get
            {
                return this.alternateEntry10Field;
            }
            set
            {
                this.alternateEntry10Field = value;
            }
        }
    }
}
