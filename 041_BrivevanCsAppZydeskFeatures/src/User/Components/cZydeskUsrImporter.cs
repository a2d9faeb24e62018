/*
 * Creates the ZydeskUsrImporter and reacts to its UsersChanged event by asking the user base
 * provider to reload its users, with a wait cursor shown on the process main window meanwhile.
 * SetCursor finds that window through the process's main window handle, and it logs and swallows
 * any exception so that a cursor failure does not stop the reload.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    internal class cZydeskUsrImporter : LoginComponent<ZydeskUsrImporter>
    {
        private const string logId = "ZydeskUsrImporter";
        private UserBaseProvider userbaseprovider;

        public cZydeskUsrImporter()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out ZydeskUsrImporter data)
        {
            MsSqlHandler mssql = GetArgument<MsSqlHandler>();
            ZydeskUserIdentifier userid = GetArgument<ZydeskUserIdentifier>();
            userbaseprovider = GetArgument<UserBaseProvider>();
            data = new ZydeskUsrImporter(mssql, userid);
            data.UsersChanged += new EventHandler(data_UsersChanged);
        }

        private void data_UsersChanged(object sender, EventArgs e)
        {
            SetCursor(Cursors.WaitCursor);
            // The Default cursor is restored right after RequestUserReload returns; if the call
            // throws, the wait cursor stays.
            userbaseprovider.RequestUserReload();
            SetCursor(Cursors.Default);
        }


        private void SetCursor(Cursor cursor)
        {
            try
            {
                IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
                if (mainWindowHandle != IntPtr.Zero)
                {
                    // FromHandle returns null for a handle that no .NET control owns, hence the
                    // check; the cast throws if the control is not a Form, and the catch logs
                    // that.
                    Form form = (Form)Control.FromHandle(mainWindowHandle);
                    if (form != null)
                    {
                        form.Cursor = cursor;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SetCursor error: ", ex);
            }
        }
    }
}
