namespace BroadWorksSchema.Release.R21_0.OCI {
	using System.Xml.Serialization;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class UserPersonalPhoneListGetListRequest : OCIRequest {

		private string userIdField;

		private int responseSizeLimitField;

		private bool responseSizeLimitFieldSpecified;

		private bool searchCriteriaModeOrField;

		private bool searchCriteriaModeOrFieldSpecified;

		private SearchCriteriaUserPersonalPhoneListName[] searchCriteriaUserPersonalPhoneListNameField;

		private SearchCriteriaUserPersonalPhoneListNumber[] searchCriteriaUserPersonalPhoneListNumberField;

		public UserPersonalPhoneListGetListRequest() {
			this.searchCriteriaModeOrField = true;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}

		/// <remarks/>
		public int responseSizeLimit {
			get {
				return this.responseSizeLimitField;
			}
			set {
				this.responseSizeLimitField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool responseSizeLimitSpecified {
			get {
				return this.responseSizeLimitFieldSpecified;
			}
			set {
				this.responseSizeLimitFieldSpecified = value;
			}
		}

		/// <remarks/>
		public bool searchCriteriaModeOr {
			get {
				return this.searchCriteriaModeOrField;
			}
			set {
				this.searchCriteriaModeOrField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool searchCriteriaModeOrSpecified {
			get {
				return this.searchCriteriaModeOrFieldSpecified;
			}
			set {
				this.searchCriteriaModeOrFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserPersonalPhoneListName")]
		public SearchCriteriaUserPersonalPhoneListName[] searchCriteriaUserPersonalPhoneListName {
			get {
				return this.searchCriteriaUserPersonalPhoneListNameField;
			}
			set {
				this.searchCriteriaUserPersonalPhoneListNameField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserPersonalPhoneListNumber")]
		public SearchCriteriaUserPersonalPhoneListNumber[] searchCriteriaUserPersonalPhoneListNumber {
			get {
				return this.searchCriteriaUserPersonalPhoneListNumberField;
			}
			set {
				this.searchCriteriaUserPersonalPhoneListNumberField = value;
			}
		}
	}
}
