/*
 * Links the refresh control to the managed-by provider. Init keeps the provider and subscribes to
 * the Refresh component's RefreshPressed event, and every press clears the provider. Both
 * components are declared in the constructor so that GetArgument can return them during Init.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using cRefresh = Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh;
    using UserManagedByProvider = Brivevan.Cs.Mod.User.UserManagedByProvider;
    public class cUserManagedByProviderRefreshLink : FeatureComponent<cUserManagedByProviderRefreshLink>
    {
        UserManagedByProvider provider;

        public cUserManagedByProviderRefreshLink()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<UserManagedByProvider, cUserManagedByProvider>();
            RequireFeatureComponent<Refresh, cRefresh>();
        }

        protected override void Init(out cUserManagedByProviderRefreshLink data)
        {
            data = this;
            provider = GetArgument<UserManagedByProvider>();
            GetArgument<Refresh>().RefreshPressed += new EventHandler(cUserManagedByProvider_RefreshPressed);
        }

        void cUserManagedByProvider_RefreshPressed(object sender, EventArgs e)
        {
            // Nothing is reloaded here; the provider is only emptied.
            provider.Clear();
        }
    }
}
