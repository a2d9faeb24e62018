using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupTrunkGroupGetAvailableHostedUserListRequest : OCIRequest {		private TrunkGroupKey trunkGroupKeyField;		private int responseSizeLimitField;		private bool responseSizeLimitFieldSpecified;		private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;		private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;		private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;		private SearchCriteriaUserId[] searchCriteriaUserIdField;		private SearchCriteriaDn[] searchCriteriaDnField;		private SearchCriteriaExtension[] searchCriteriaExtensionField;		
		/// <remarks/>
		public TrunkGroupKey trunkGroupKey {
			get {
				return this.trunkGroupKeyField;
			}
			set {
				this.trunkGroupKeyField = value;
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
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
		public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
			get {
				return this.searchCriteriaUserLastNameField;
			}
			set {
				this.searchCriteriaUserLastNameField = value;
			}
		}		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
		public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
			get {
				return this.searchCriteriaUserFirstNameField;
			}
			set {
				this.searchCriteriaUserFirstNameField = value;
			}
		}		
		/// <remarks/>
		public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
			get {
				return this.searchCriteriaExactUserDepartmentField;
			}
			set {
				this.searchCriteriaExactUserDepartmentField = value;
			}
		}		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
		public SearchCriteriaUserId[] searchCriteriaUserId {
			get {
				return this.searchCriteriaUserIdField;
			}
			set {
				this.searchCriteriaUserIdField = value;
			}
		}		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
		public SearchCriteriaDn[] searchCriteriaDn {
			get {
				return this.searchCriteriaDnField;
			}
			set {
				this.searchCriteriaDnField = value;
			}
		}		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
		public SearchCriteriaExtension[] searchCriteriaExtension {
			get {
				return this.searchCriteriaExtensionField;
			}
			set {
				this.searchCriteriaExtensionField = value;
			}
		}
	}

}
