/*
 * Defines the mobile and web client settings as a tree of data contracts. A root object holds
 * optional sections for operator, agent, apps, agent federation, call action, service provider and
 * client manager SSL, plus a list of gatekeeper tokens. The operator, agent and user details
 * visibility sections are defined here as well. Every member uses EmitDefaultValue false and is
 * nullable, so a serialized instance carries only the settings that were set.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
  /// <summary>
  /// Each section is independent, and a null section is omitted entirely rather than written with
  /// empty members.
  /// </summary>
  [DataContract]
  public class ClientMobileWeb
  {
    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebOperator Operator { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebAgent Agent { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebApps Apps { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebAgentFederation AgentFederation { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebCallAction CallAction { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebServiceProvider ServiceProvider { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebClientManagerSSL ClientManagerSLL { get; set; }

    /// <summary>
    /// A null token list is omitted, but an empty list is still written, so the two cases remain
    /// distinguishable after a round trip.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public List<ClientMobileWebGateKeeperToken> GateKeeperTokens { get; set; }
  }

  /// <summary>
  /// Holds operator permissions and visibility options. The booleans are tri-state, so an explicit
  /// false is written and differs from an unset flag.
  /// </summary>
  [DataContract]
  public class ClientMobileWebOperator
  {
    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? ShowGroupsMenu { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? AllowUsersToSubscribeToOthersChanges { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public ClientMobileWebOperatorHuntGroupType? HuntGroupsVisibiltyType { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? AllowUsersToSetAbsenceForUsersInSecurityGroup { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? AllowDoNotDisturb { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? PublishLineState { get; set; }

    /// <summary>
    /// The download path and app version are free-form strings with no format check here.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public string AndroidAppDownloadPath { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public string AndroidAppVersion { get; set; }
  }

  /// <summary>
  /// Holds the single switch for mobile agent features.
  /// </summary>
  [DataContract]
  public class ClientMobileWebAgent
  {
    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? AllowAccessToMobileAgentFeatures { get; set; }
  }

  /// <summary>
  /// Holds five tri-state flags for the personal, work, contact, notes and keyword cards. Only the
  /// flags that are set are serialized.
  /// </summary>
  [DataContract]
  public class ClientMobileWebAppsUserDetailsVisibility
  {
    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? ShowPersonalCard { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? ShowWorkCard { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? ShowContactCard { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? ShowNotesCard { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DefaultValue(null)]
    public bool? ShowKeywordCard { get; set; }
  }
}
