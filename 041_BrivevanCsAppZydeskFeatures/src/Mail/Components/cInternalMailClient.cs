/*
 * Plugs the built-in mail client into the shared MailClient. Init registers GetMailClient as the
 * factory for MailsClients.builtin and stores the messaging URL from the interfaces configuration.
 * The factory creates a single InternalMailClient on first use. After that it only refreshes the
 * sender address and name, each taken from the mail client configuration or, when that is empty,
 * from the logged-in user.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Components
{
    public class cInternalMailClient : FeatureComponent<cInternalMailClient>
    {
        public cInternalMailClient() : base()
        {
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireFeatureComponent<Config.MailClientConfig, cMailClientConfig>();
            RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
            RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, User.Components.cUserBaseProvider>();
        }

        /// <summary>
        /// Kept between factory calls; the distinguished name and messaging URL are fixed when it
        /// is created and are not refreshed later.
        /// </summary>
        private InternalMailClient client;

        private string messagingUrl;

        protected override void Init(out cInternalMailClient data)
        {
            data = this;
            
            GetArgument<MailClient>().RegisterClient(MailsClients.builtin, GetMailClient);

            messagingUrl = GetArgument<ConfReader>().GetInterfacesConfig()[ConfInterfaces.messagingUrl];
        }

        private IMailClient GetMailClient()
        {
            string ownAddress = GetOwnEmail();
            string ownName = GetOwnName();
            string ownDn = GetOwnDn();

            if(client == null)
            {
                client = new InternalMailClient(messagingUrl, ownDn, ownAddress, ownName);
            }
            else
            {
                // Address and name are read again on every call, so a configuration change reaches
                // the cached client without building a new one.
                if (client.OwnAddress != ownAddress)
                    client.OwnAddress = ownAddress;

                if(client.OwnName != ownName)
                    client.OwnName = ownName;
            }

            return client;
        }

        private string GetOwnEmail()
        {
            Config.InternalClient internalConfig = GetArgument<Config.MailClientConfig>().InternalClient;
            string ownEmail  = internalConfig.OwnEmail;

            // A null or empty configured address falls back to the user's SMTP address; GetOwnName
            // follows the same rule with the display name.
            if (string.IsNullOrEmpty(ownEmail))
                ownEmail = GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Smtp;

            return ownEmail;
        }

        private string GetOwnName()
        {
            Config.InternalClient internalConfig = GetArgument<Config.MailClientConfig>().InternalClient;
            string ownName = internalConfig.OwnName;

            if (string.IsNullOrEmpty(ownName))
                ownName = GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.DisplayName;

            return ownName;
        }

        private string GetOwnDn()
        {
            return GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Dn;
        }
    }
}
