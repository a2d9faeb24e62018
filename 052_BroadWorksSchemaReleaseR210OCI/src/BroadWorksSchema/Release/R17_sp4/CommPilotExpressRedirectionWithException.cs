using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CommPilotExpressRedirectionWithException {
		
		private bool sendCallsToVoiceMailExceptExcludedAddressesField;
		
		private bool sendCallsToVoiceMailExceptExcludedAddressesFieldSpecified;
		
		private Address excludedAddress1Field;
		
		private Address excludedAddress2Field;
		
		private Address excludedAddress3Field;
		
		private Address forwardToAddressField;
		
		/// <remarks/>
		public bool sendCallsToVoiceMailExceptExcludedAddresses {
			get {
				return this.sendCallsToVoiceMailExceptExcludedAddressesField;
			}
			set {
				this.sendCallsToVoiceMailExceptExcludedAddressesField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sendCallsToVoiceMailExceptExcludedAddressesSpecified {
			get {
				return this.sendCallsToVoiceMailExceptExcludedAddressesFieldSpecified;
			}
			set {
				this.sendCallsToVoiceMailExceptExcludedAddressesFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public Address excludedAddress1 {
			get {
				return this.excludedAddress1Field;
			}
			set {
				this.excludedAddress1Field = value;
			}
		}
		
		/// <remarks/>
		public Address excludedAddress2 {
			get {
				return this.excludedAddress2Field;
			}
			set {
				this.excludedAddress2Field = value;
			}
		}
		
		/// <remarks/>
		public Address excludedAddress3 {
			get {
				return this.excludedAddress3Field;
			}
			set {
				this.excludedAddress3Field = value;
			}
		}
		
		/// <remarks/>
		public Address forwardToAddress {
			get {
				return this.forwardToAddressField;
			}
			set {
				this.forwardToAddressField = value;
			}
		}
	}
}
