using System;
using Brivevan.Common.Utilities.Security;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Identifies the user who logs in: the sign-in server checks address and password, then the
    /// ZyDesk account of the directory user with that address is read, or created when automatic
    /// creation is on. ZydeskUser stays null when the user is not identified.
    /// </summary>
    public class ZydeskUserIdentifier
    {
        private const string logId = "ZydeskUserIdentifier";
        private const string ClientId = "zydesk";

        private ZydeskUserHandler handler;
        private bool autogenerate;

        public ZydeskUser ZydeskUser { get; set; }

        public ZydeskUserIdentifier(MsSqlHandler sqlhandler, bool autogenerate)
        {
            this.handler = new ZydeskUserHandler(sqlhandler);
            this.autogenerate = autogenerate;
        }

        /// <summary>
        /// Asks the token server at serverAddress (the identity server or the authentication
        /// server) for a token with the password grant. A connection failure is thrown.
        /// </summary>
        public void AuthenticateLogin(InnerTypes.SmtpAddress smtpAddress, InnerTypes.Password password, string serverAddress, bool identityServer)
        {
            this.ZydeskUser = null;
            Authenticator authenticator = new Authenticator(serverAddress);
            AuthenticationResult result = System.Threading.Tasks.Task.Run(() => authenticator.Authenticate(ClientId, string.Empty, AuthenticationScope.Client, smtpAddress.Value, password.Value)).GetAwaiter().GetResult();
            if (result == null || result.HasError)
            {
                Log.LogWarningMiddleLevel(logId, string.Format("Login of {0} refused by {1} server {2}: {3}", smtpAddress, identityServer ? "identity" : "authentication", serverAddress, result));
                return;
            }
            this.CreateZydeskUser(smtpAddress);
        }

        /// <summary>
        /// Sets ZydeskUser to the account of the directory user with this address.
        /// </summary>
        public void CreateZydeskUser(InnerTypes.SmtpAddress smtpAddress)
        {
            this.ZydeskUser = this.handler.Find(smtpAddress);
            if (this.ZydeskUser == null && this.autogenerate)
            {
                string dn = this.handler.FindDirectoryUser(smtpAddress);
                if (dn != null)
                {
                    this.ZydeskUser = this.handler.Create(dn);
                }
            }
            if (this.ZydeskUser == null)
            {
                Log.LogWarningMiddleLevel(logId, "No ZyDesk user for " + smtpAddress);
            }
        }
    }
}
