using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CommPilotExpressEmailNotify {
		
		private bool sendEmailField;
		
		private bool sendEmailFieldSpecified;
		
		private string emailAddressField;
		
		/// <remarks/>
		public bool sendEmail {
			get {
				return this.sendEmailField;
			}
			set {
				this.sendEmailField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sendEmailSpecified {
			get {
				return this.sendEmailFieldSpecified;
			}
			set {
				this.sendEmailFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
		public string emailAddress {
			get {
				return this.emailAddressField;
			}
			set {
				this.emailAddressField = value;
			}
		}
	}
}
