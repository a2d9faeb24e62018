/*
 * Edits and stores a user's alternative contact data. Edit opens UserAltEditorForm over the main
 * form, and on OK, Set writes the value with a delete-then-insert query built by UserParser. The
 * database version is handed to the parser once, at construction.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Form;


using Brivevan.Cs.Mod.User;


using System.Windows.Forms;
using System;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;
    public class UserAlternativeHandler
    {
        const string logId = "UserAlternativeHandler";

        private UserParser parser;
        private UserProvider localprovider;
        MsSqlHandler sqlhandler;
        private LanguageConfig langconf;
        private ZydeskForm mainform;

        internal UserAlternativeHandler(UserParser parser, MsSqlHandler sqlhandler, UserProvider localprovider, LanguageConfig langconf, ZydeskForm mainform)
        {
            this.parser = parser;
            this.sqlhandler = sqlhandler;
            this.localprovider = localprovider;
            this.langconf = langconf;
            this.mainform = mainform;

            SetIsDB17OrGreater();
        }

        private void SetIsDB17OrGreater()
        {
            try
            {
                // A failed version read is only logged, and the parser is left as it was.
                int dbvw = (int)sqlhandler.DBVersion;
                parser.SetIsDB17OrGreater(dbvw);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SetIsDB17OrGreater: Failed", ex);
            }
        }

        public void Edit(User user)
        {
            var uaf = new UserAltEditorForm(langconf);
            uaf.Owner = mainform;

            // Every user the local provider returns is offered as a candidate alternative.
            uaf.Editor.AltUsers = localprovider.GetUsers();
            uaf.Editor.UserAlt = user.UserAlt;
            // This replaces the localized title set by the form's constructor.
            uaf.Text = user.DisplayName;
            var res = uaf.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The database write comes first, but the user object is updated even when the
                // connection is closed or the write returns 0.
                Set(uaf.Editor.UserAlt);
                user.UserAlt = uaf.Editor.UserAlt;
            }
        }

        public void Set(UserAlt useralt)
        {
            if (sqlhandler.IsOpen)
            {
                var setquery = parser.DeleteInsertUserAlternative(useralt);
                // A result of 0 is taken to mean nothing was saved. When the connection is closed,
                // nothing is written and no warning is shown.
                if (sqlhandler.Request(setquery) == 0)
                    MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.user_alt_user_data_not_saved_in_db), langconf.EntryString(LanguageIdentifiers.warning));
            }
        }
    }
}
