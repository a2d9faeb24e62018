/*
 * Adds a Lync/OCS presence column to the user grid and drives the DataProvider that fills it. Init
 * collects the dependencies, registers the column with the grid, the layout handler and the user
 * column, hooks configuration changes and tries to start OCS. Starting loads the SIP URIs and IP
 * phone numbers of known users from ocs_usr, initializes the provider, registers it with the
 * connection status and logs in with Windows or manual credentials. While OCS runs, each
 * timer-driven grid invalidation restarts a one-shot timer, and when that timer elapses the
 * provider gets the grid's current view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using OCS;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Ocs;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using System.Timers;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using ConnectionStatus = Brivevan.Cs.App.Zydesk.Features.MainForm.ConnectionStatus;

namespace Brivevan.Cs.Plugins.Zydesk.OCS.Components {
    class cOcsItemColumn : FeatureComponent<OcsItemColumn> {

        private DataProvider dataProvider;
        private LanguageConfig langconf;
        private IGant<User> gant;
        private OcsConfig config;
        private System.Timers.Timer gcTimer;
        private ConnectionStatus connectionStatus;
        private MiscData misc;
        /// <summary>
        /// Set in startOcs before the provider is initialized and cleared in stopOcs. It keeps
        /// startOcs from running twice.
        /// </summary>
        private bool isEnabled;
        private ZUserSource usersource;
        private UserBaseProvider userbaseprovider;
        private MsSqlHandler mssqlhandler;
        private ConfSection<ConfOcs> confsection;
        /// <summary>
        /// Set after the ocs_usr rows have loaded, so that later starts skip the query.
        /// </summary>
        private bool usersloaded;

        public cOcsItemColumn()
            : base(new FeatureLicense[] { FeatureLicense.LIC_ZYDESK_OCS }) {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<ConnectionStatus, cConnectionStatus>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireFeatureComponent<OcsConfig, cOcsConfig>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequirePreComponent<MiscData, cMiscData>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();            
            RequirePreComponent<App.Zydesk.Controller.Controller, App.Zydesk.Controller.Components.cController>();
            RequireFeatureComponent<DataProvider, cOcsDataprovider>();
            RequireBackendComponent<ConfReader, App.Zydesk.Features.Configuration.Components.cConfReader>();
            RequireFeatureComponent<ZUserColumn, App.Zydesk.Features.User.Components.cZUserColumn>();
        }

        protected override void Init(out OcsItemColumn data) {
            gant = GetArgument<IGant<User>>();
            Mod.ZydeskUser.LayoutHandler layoutHandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            langconf = GetArgument<LanguageConfig>();
            connectionStatus = GetArgument<ConnectionStatus>();
            config = GetArgument<OcsConfig>();
            usersource = GetArgument<ZUserSource>();
            misc = GetArgument<MiscData>();
            dataProvider = GetArgument<DataProvider>();
            misc = GetArgument<MiscData>();
            mssqlhandler = GetArgument<MsSqlHandler>();

            confsection = GetArgument<ConfReader>().GetOcsConfig();

            ZUserColumn zusercolumn = GetArgument<ZUserColumn>();

            // The column's friendly name falls back to "Lync" when the language config has no
            // entry.
            data = new OcsItemColumn(dataProvider, new OcsGridColumnPainter(langconf), langconf.EntryString(LanguageIdentifiers.LI_Lync_FriendlyName, "Lync"));

            // With AutoReset false the timer fires once per Start. Restarting it on each
            // invalidation therefore delays the provider update until 5 seconds after the last
            // invalidation.
            gcTimer = new System.Timers.Timer(5000);
            gcTimer.AutoReset = false;
            gcTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(gcTimer_Elapsed).Invoke;
            userbaseprovider = GetArgument<UserBaseProvider>();

            // This TextId is also passed as the layout key when the column is registered with the
            // layout handler below.
            data.TextId = "gantcolumnOCSPresence";
            gant.RegisterColumn(data);

            layoutHandler.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.LYT_LYNC_GANTSET));
            // Registers this column with the user column under the key "lyncphone".
            zusercolumn.SetDestination("lyncphone", data);

            config.configChanged += config_configChanged;
            // Starts immediately if the configuration already has OCS enabled and it is not yet
            // running.
            TryStartOcs();

            GetArgument<App.Zydesk.Controller.Controller>().ApplicationClose += cOcsItemColumn_ApplicationClose;
        }

        /// <summary>
        /// Closes the provider on application close, whether or not OCS is currently enabled.
        /// </summary>
        void cOcsItemColumn_ApplicationClose(object sender, EventArgs e) {
            Log.LogOkTopLevel("CloseItem", "cOcsItemColumn_ApplicationClose: dataProvider.Close()");
            dataProvider.Close();
        }

        private void TryStartOcs() {
            if (config.Enabled && !isEnabled) {
                startOcs();
            }
        }

        /// <summary>
        /// Runs only while the SQL connection is open. If it is closed, a warning is logged and
        /// usersloaded stays false, so the next start tries again. On success the rows go to the
        /// provider and the column data is invalidated, so the grid can repaint with them.
        /// </summary>
        private void LoadFromOcsUsr(object state) {
            if (mssqlhandler.IsOpen) {
                OcsDbUser[] usrs = mssqlhandler.Request(ReadUsers(), Parse);
                Log.LogOkLowLevel("Ocs/ItemColumn", String.Format("Ocs.cOcsItemColumn.LoadFromOscUsr.Count = {0}",usrs.Length));
                foreach (OcsDbUser entry in usrs) {
                    Log.LogOkLowLevel("Ocs/ItemColumn", String.Format("  usrid {0}, sipurl {1}", entry.UsrDn,entry.SipUrl));
                }
                dataProvider.OcsDbUsrs = usrs;
                usersloaded = true;
                TData.Invalidate(true);
            }
            else {
                Log.LogWarningLowLevel("Ocs/ItemColumn","Ocs.cOcsItemColumn.LoadFromOscUsr: No Sql connection");
            }
        }

        /// <summary>
        /// The IN list starts with 0, so it stays valid SQL even when no user has a positive id.
        /// Users with ids 5 and 9 give "IN (0, 5, 9);". Ids of 0 or below are skipped.
        /// </summary>
        private Statement ReadUsers() {
            StringBuilder sqlstatement = new StringBuilder();
            sqlstatement.AppendLine("SELECT u.dn, o.sip_uri, o.ip_phonenumber FROM ocs_usr o INNER JOIN usr u ON o.usr_id = u.usr_id WHERE o.usr_id IN (0");
            foreach (UserBase user in userbaseprovider.Users) {
                if (user.Id > 0) {
                    sqlstatement.AppendFormat(", {0}", user.Id);
                }
            }
            sqlstatement.AppendLine(");");
            Log.LogOkLowLevel("Ocs/ItemColumn", "Ocs.cOcsItemColumn.ReadUsers: " + sqlstatement.ToString());
            return new Statement(sqlstatement);
        }

        /// <summary>
        /// dn is read without a null check, while a NULL sip_uri or ip_phonenumber becomes an empty
        /// string.
        /// </summary>
        private OcsDbUser Parse(System.Data.Common.DbDataReader reader) {
            string dn = reader.GetString(0);
            string sipurl = string.Empty;
            if (!(reader.GetValue(1) is DBNull)) {
                sipurl = reader.GetString(1);
            }
            string ipphone = string.Empty;
            if (!(reader.GetValue(2) is DBNull)) {
                ipphone = reader.GetString(2);
            }
            return new OcsDbUser(dn, sipurl, ipphone);
        }

        /// <summary>
        /// The order of steps is: load users if they are not loaded yet, set isEnabled, initialize
        /// the provider with this column, register the connection, log in, then hook grid
        /// invalidation. Any exception along the way is logged and not rethrown.
        /// </summary>
        private void startOcs() {
            if (!isEnabled) {
                try {
                    Log.LogOkLowLevel("Ocs/ItemColumn", "Ocs.cOcsItemColumn.startOcs");
                    if (!usersloaded) {
                        LoadFromOcsUsr(null);
                    }
                    isEnabled = true;
                    dataProvider.Init(TData);
                    connectionStatus.RegisterConnection(dataProvider);
                    
                    // Both logins use the configured address and TLS flag and the logged-in user.
                    // The manual login also passes the SIP URI location, the manual URI and the
                    // stored username and password.
                    if (config.UseWindowsAuthentication) {
                        dataProvider.LoginWindowsAuth(confsection[ConfOcs.address], usersource.LoggedIn, confsection.AsBool[ConfOcs.useTls]);
                    }
                    else {
                        dataProvider.LoginManual(confsection[ConfOcs.address], config.SipUriLocation, config.ManualSipUri, config.Username, config.Password, usersource.LoggedIn, confsection.AsBool[ConfOcs.useTls]);
                    }
                    // Hooked only after login has been attempted, so view updates reach the
                    // provider only once it is set up.
                    gant.Grid.InvalidatedFromTimer += gant_CurrentViewChanged;
                }
                catch (Exception ex) {
                    Log.LogExceptionMiddleLevel("Ocs/ItemColumn", "Could not start OCS/Lync", ex);
                }
            }
            else { Log.LogWarningLowLevel("Ocs/ItemColumn", "Ocs.cOcsItemColumn.startOcs Is allready running"); }
        }

        /// <summary>
        /// Unhooks the grid and deregisters the connection, but does not close the provider. Close
        /// is called only on application close.
        /// </summary>
        private void stopOcs() {
            Log.LogOkLowLevel("Ocs/ItemColumn", "Ocs.cOcsItemColumn.stopOcs");
            gant.Grid.InvalidatedFromTimer -= gant_CurrentViewChanged;            
            connectionStatus.DeregisterConnection(dataProvider);
            isEnabled = false;
        }

        /// <summary>
        /// Calling Stop and then Start restarts the countdown. Invalidations at 0 s and 3 s lead to
        /// a single elapse at 8 s.
        /// </summary>
        private void gant_CurrentViewChanged(object sender, EventArgs e) {            
            gcTimer.Stop();
            gcTimer.Start();
        }

        /// <summary>
        /// Passes a new list copied from the grid's current view, not the view itself.
        /// </summary>
        private void gcTimer_Elapsed(object sender, ElapsedEventArgs e) {
            Log.LogOkLowLevel("Ocs/ItemColumn", "Ocs.cOcsItemColumn garbage collecting");
            dataProvider.SetCollection(new List<User>(gant.CurrentView));
        }

        /// <summary>
        /// Pushes the address and credentials to the provider on every change, even while OCS stays
        /// disabled. It then starts or stops only when the Enabled setting differs from the current
        /// running state.
        /// </summary>
        private void config_configChanged(object sender, EventArgs e) {
           dataProvider.updateConfiguration(confsection[ConfOcs.address], config.Username, config.Password, config.UseWindowsAuthentication);
           if (config.Enabled) {
               if (!isEnabled) {
                   startOcs();
               }
           }
           else {
               if (isEnabled) {
                   stopOcs();
               }
           }
        }
    }
}
