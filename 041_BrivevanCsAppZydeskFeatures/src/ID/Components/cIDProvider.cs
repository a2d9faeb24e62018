/*
 * Creates the call ID provider and filters which caller details may be shown. Init passes the ID
 * settings and the CheckVisibility callback to CallIDProvider, and adds an external provider only
 * when a host is configured. CheckVisibility relies on the UserProvider stored by Init.
 */
using System;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Lib.Data;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.ID.Config;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Net.GateKeeper;

namespace Brivevan.Cs.App.Zydesk.Features.ID.Components
{
    public class cIDProvider : FeatureComponent<CallIDProvider>
    {
        #region Events
        #endregion

        #region Fields
        private UserProvider userprovider;
        #endregion

        #region Contructors
        public cIDProvider() : base(FeatureLicense.Operator)
        {
            this.RequireFeatureComponent<IDConfig, cIDConfig>();
            this.RequireBackendComponent<UserProvider, cZUserProvider>();
            this.RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
        }
        #endregion

        #region Public properties
        #endregion

        #region Create and release
        protected override void Init(out CallIDProvider data)
        {
            // IDConfig implements IConfig's members explicitly, so they are only reachable through
            // this interface-typed variable.
            IConfig conf = GetArgument<IDConfig>();
            userprovider = GetArgument<UserProvider>();
            data = new CallIDProvider(CheckVisibility, conf);

            // ExternalIDHost is read from the interfaces configuration. An empty value adds no
            // external provider and leaves the GateKeeper unfetched.
            if (!conf.ExternalIDHost.Equals(""))
            {
                data.AddProvider(ProviderID.External, new ExternalProvider(conf, GetArgument<GateKeeper>()));
            }
        }
        #endregion

        #region Public methods
        #endregion

        #region Event handlers
        #endregion

        #region Private methods
        private void CheckVisibility(CallInformation callinformation)
        {
            if (callinformation.Dn != null)
            {
                string dn = callinformation.Dn.ToLower();
                // Lowercasing first makes the match case-insensitive, so a Dn containing
                // "CN=Custom" also matches. The two provider lookups still receive the original
                // Dn.
                if (dn.Contains("cn=custom"))
                {
                    bool isOwnCustomUser = userprovider.IsOwnCustomUser(callinformation.Dn);
                    bool isCustomUserAvaliable = userprovider.IsCustomUserAvailable(callinformation.Dn);
                    if ((!isOwnCustomUser) && (!isCustomUserAvaliable))
                    {
                        // When the custom user is neither own nor available, every detail is
                        // cleared except the number, which is passed back as the fourth argument.
                        callinformation.Update(null, null, null, callinformation.Number, null, null, null, null, null, null, null, null, null, null, null, null);
                    }
                    if (Log.EnableExtendedLog)
                    {
                        Log.LogOkLowLevel("cIDProvider", String.Format("ShowInfo. isOwnCustomUser = {0}, isCustomUserAvaliable = {1}", isOwnCustomUser, isCustomUserAvaliable));
                    }
                }
            }
        }
        #endregion
    }
}
