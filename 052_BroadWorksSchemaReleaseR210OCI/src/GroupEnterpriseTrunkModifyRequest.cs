using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupEnterpriseTrunkModifyRequest : OCIRequest {
		private string serviceProviderIdField;
		private string groupIdField;
		private string enterpriseTrunkNameField;
		private string newEnterpriseTrunkNameField;
		private int maximumRerouteAttemptsField;
		private bool maximumRerouteAttemptsFieldSpecified;
		private EnterpriseTrunkRouteExhaustionAction routeExhaustionActionField;
		private bool routeExhaustionActionFieldSpecified;
		private string routeExhaustionForwardAddressField;
		private object itemField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string serviceProviderId {
			get {
				return this.serviceProviderIdField;
			}
			set {
				this.serviceProviderIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string groupId {
			get {
				return this.groupIdField;
			}
			set {
				this.groupIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string enterpriseTrunkName {
			get {
				return this.enterpriseTrunkNameField;
			}
			set {
				this.enterpriseTrunkNameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string newEnterpriseTrunkName {
			get {
				return this.newEnterpriseTrunkNameField;
			}
			set {
				this.newEnterpriseTrunkNameField = value;
			}
		}
		
		/// <remarks/>
		public int maximumRerouteAttempts {
			get {
				return this.maximumRerouteAttemptsField;
			}
			set {
				this.maximumRerouteAttemptsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maximumRerouteAttemptsSpecified {
			get {
				return this.maximumRerouteAttemptsFieldSpecified;
			}
			set {
				this.maximumRerouteAttemptsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public EnterpriseTrunkRouteExhaustionAction routeExhaustionAction {
			get {
				return this.routeExhaustionActionField;
			}
			set {
				this.routeExhaustionActionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool routeExhaustionActionSpecified {
			get {
				return this.routeExhaustionActionFieldSpecified;
			}
			set {
				this.routeExhaustionActionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
		public string routeExhaustionForwardAddress {
			get {
				return this.routeExhaustionForwardAddressField;
			}
			set {
				this.routeExhaustionForwardAddressField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("orderedRouting", typeof(GroupEnterpriseTrunkModifyRequestOrderedRouting))]
		[System.Xml.Serialization.XmlElementAttribute("priorityWeightedRouting", typeof(GroupEnterpriseTrunkModifyRequestPriorityWeightedRouting))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class GroupEnterpriseTrunkModifyRequestOrderedRouting {		
		private string[] trunkGroupListField;		
		private EnterpriseTrunkOrderingAlgorithm orderingAlgorithmField;		
		private bool orderingAlgorithmFieldSpecified;		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
		[System.Xml.Serialization.XmlArrayItemAttribute("trunkGroup", DataType="token", IsNullable=false)]
		public string[] trunkGroupList {
			get {
				return this.trunkGroupListField;
			}
			set {
				this.trunkGroupListField = value;
			}
		}
		
		/// <remarks/>
		public EnterpriseTrunkOrderingAlgorithm orderingAlgorithm {
			get {
				return this.orderingAlgorithmField;
			}
			set {
				this.orderingAlgorithmField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool orderingAlgorithmSpecified {
			get {
				return this.orderingAlgorithmFieldSpecified;
			}
			set {
				this.orderingAlgorithmFieldSpecified = value;
			}
		}
	}
}
