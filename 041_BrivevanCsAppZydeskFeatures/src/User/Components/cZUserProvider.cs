/*
 * Creates the UserProvider on top of the SQL handler and the gate keeper. It then sets three
 * static UserAlt settings from the user directory configuration, which affect all code that reads
 * UserAlt.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components {
  public class cZUserProvider : BackendComponent<UserProvider> {
    public cZUserProvider() : base() {
      RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
      RequirePreComponent<Controller.Controller, Controller.Components.cController>();
      RequireBackendComponent<ConfReader, cConfReader>();
      RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
    }

    protected override void Init(out UserProvider data) {
      MsSqlHandler sql = GetArgument<MsSqlHandler>();
      ConfReader confReader = GetArgument<ConfReader>();
      GateKeeper gatekeeper = GetArgument<GateKeeper>();
      data = new UserProvider(sql, gatekeeper);

      // Each flag is true only when its setting is exactly "1"; any other value, including "true",
      // turns it off. The separator is copied as it stands.
      UserAlt.ADDescEnabled = confReader.GetUserDirecforyConfig()[UserDirectory.adKeywordFromDescription] == "1";
      UserAlt.ADinfoEnabled = confReader.GetUserDirecforyConfig()[UserDirectory.adKeywordFromInfo] == "1";
      UserAlt.ADDescSeperator = confReader.GetUserDirecforyConfig()[UserDirectory.adKeywordLineSeperator];
    }

  }
}
