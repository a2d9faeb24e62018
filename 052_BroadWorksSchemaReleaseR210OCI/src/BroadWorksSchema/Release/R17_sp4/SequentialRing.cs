using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	[XmlRoot(Namespace="http://schema.broadsoft.com/xsi", IsNullable=false)]
	public class SequentialRing {
		
		private bool ringBaseLocationFirstField;
		
		private bool ringBaseLocationFirstFieldSpecified;
		
		private int baseLocationNumberOfRingsField;
		
		private bool baseLocationNumberOfRingsFieldSpecified;
		
		private bool continueIfBaseLocationIsBusyField;
		
		private bool continueIfBaseLocationIsBusyFieldSpecified;
		
		private bool callerMayStopSearchField;
		
		private bool callerMayStopSearchFieldSpecified;
		
		private SequentialRingLocation location1Field;
		
		private SequentialRingLocation location2Field;
		
		private SequentialRingLocation location3Field;
		
		private SequentialRingLocation location4Field;
		
		private SequentialRingLocation location5Field;
		
		private CriteriaActivation[] criteriaActivationListField;
		
		/// <remarks/>
		public bool ringBaseLocationFirst {
			get {
				return this.ringBaseLocationFirstField;
			}
			set {
				this.ringBaseLocationFirstField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ringBaseLocationFirstSpecified {
			get {
				return this.ringBaseLocationFirstFieldSpecified;
			}
			set {
				this.ringBaseLocationFirstFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int baseLocationNumberOfRings {
			get {
				return this.baseLocationNumberOfRingsField;
			}
			set {
				this.baseLocationNumberOfRingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool baseLocationNumberOfRingsSpecified {
			get {
				return this.baseLocationNumberOfRingsFieldSpecified;
			}
			set {
				this.baseLocationNumberOfRingsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool continueIfBaseLocationIsBusy {
			get {
				return this.continueIfBaseLocationIsBusyField;
			}
			set {
				this.continueIfBaseLocationIsBusyField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool continueIfBaseLocationIsBusySpecified {
			get {
				return this.continueIfBaseLocationIsBusyFieldSpecified;
			}
			set {
				this.continueIfBaseLocationIsBusyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool callerMayStopSearch {
			get {
				return this.callerMayStopSearchField;
			}
			set {
				this.callerMayStopSearchField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool callerMayStopSearchSpecified {
			get {
				return this.callerMayStopSearchFieldSpecified;
			}
			set {
				this.callerMayStopSearchFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public SequentialRingLocation location1 {
			get {
				return this.location1Field;
			}
			set {
				this.location1Field = value;
			}
		}
		
		/// <remarks/>
		public SequentialRingLocation location2 {
			get {
				return this.location2Field;
			}
			set {
				this.location2Field = value;
			}
		}
		
		/// <remarks/>
		public SequentialRingLocation location3 {
			get {
				return this.location3Field;
			}
			set {
				this.location3Field = value;
			}
		}
		
		/// <remarks/>
		public SequentialRingLocation location4 {
			get {
				return this.location4Field;
			}
			set {
				this.location4Field = value;
			}
		}
		
		/// <remarks/>
		public SequentialRingLocation location5 {
			get {
				return this.location5Field;
			}
			set {
				this.location5Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("criteriaActivation", IsNullable=false)]
		public CriteriaActivation[] criteriaActivationList {
			get {
				return this.criteriaActivationListField;
			}
			set {
				this.criteriaActivationListField = value;
			}
		}
	}
}
