using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class SequentialRingLocation {
		
		private Address addressField;
		
		private int numberOfRingsField;
		
		private bool numberOfRingsFieldSpecified;
		
		private bool answerConfirmationRequiredField;
		
		private bool answerConfirmationRequiredFieldSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public Address address {
			get {
				return this.addressField;
			}
			set {
				this.addressField = value;
			}
		}
		
		/// <remarks/>
		public int numberOfRings {
			get {
				return this.numberOfRingsField;
			}
			set {
				this.numberOfRingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfRingsSpecified {
			get {
				return this.numberOfRingsFieldSpecified;
			}
			set {
				this.numberOfRingsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool answerConfirmationRequired {
			get {
				return this.answerConfirmationRequiredField;
			}
			set {
				this.answerConfirmationRequiredField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool answerConfirmationRequiredSpecified {
			get {
				return this.answerConfirmationRequiredFieldSpecified;
			}
			set {
				this.answerConfirmationRequiredFieldSpecified = value;
			}
		}
	}
}
