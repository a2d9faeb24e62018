using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CriteriaActivation {
		
		private string criteriaNameField;
		
		private bool activeField;
		
		private bool activeFieldSpecified;
		
		private string uriField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string criteriaName {
			get {
				return this.criteriaNameField;
			}
			set {
				this.criteriaNameField = value;
			}
		}
		
		/// <remarks/>
		public bool active {
			get {
				return this.activeField;
			}
			set {
				this.activeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool activeSpecified {
			get {
				return this.activeFieldSpecified;
			}
			set {
				this.activeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string uri {
			get {
				return this.uriField;
			}
			set {
				this.uriField = value;
			}
		}
	}
}
