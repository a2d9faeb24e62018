/*
 * Hooks into the opening of the user column's context menu and, when exactly one user is selected,
 * adds an item that hands that user to UserAlternativeHandler.Edit. The column, handler, rights
 * and language settings are fetched once in Init and read again each time the menu opens.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// Offers "edit alternative contact" for the one selected colleague in the user column's
    /// context menu. The item opens the alternative contact editor and is enabled only when the
    /// alternative rights allow writing (the Switch licence raises them).
    /// </summary>
    public class cAltUserEdit : FeatureComponent<cAltUserEdit>
    {
        private const string logId = "AltUserEdit";

        private ZUserColumn column;
        private UserAlternativeHandler handler;
        private UserAlternativeRights rights;
        private LanguageConfig langconf;

        public cAltUserEdit()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<ZUserColumn, cZUserColumn>();
            RequireFeatureComponent<UserAlternativeHandler, cUserAlternativeHandler>();
            RequireFeatureComponent<UserAlternativeRights, cUserAlternativeRights>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cAltUserEdit data)
        {
            // The component itself is its data, because the menu handler needs the fields set
            // below.
            data = this;
            column = GetArgument<ZUserColumn>();
            handler = GetArgument<UserAlternativeHandler>();
            rights = GetArgument<UserAlternativeRights>();
            langconf = GetArgument<LanguageConfig>();
            column.ColumnContextMenuOpening += Column_ColumnContextMenuOpening;
        }

        private void Column_ColumnContextMenuOpening(object sender, GridContextMenuStripOpeningEventArgs<User> e)
        {
            // With no user or several users selected, no item is added.
            if (e == null || column.SelectedCount != 1)
                return;
            User user = column.LastSelected;
            if (user == null)
                return;

            // A new item is built on every opening, so the caption and enabled state follow the
            // current user and rights. When the language entry is missing, the text falls back to
            // "Alternative contact".
            ToolStripMenuItem item = new ToolStripMenuItem(langconf.EntryString(LanguageIdentifiers.user_alt_extend, "Alternative contact") + " " + user.DisplayName);
            // Any rights level other than CanReadWrite leaves the item visible but disabled.
            item.Enabled = rights.UserRights == UserAlternativeRights.Rights.CanReadWrite;
            item.Click += delegate
            {
                // Exceptions from the editor are logged and swallowed, so they do not escape the
                // click handler.
                try
                {
                    handler.Edit(user);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Edit failed", ex);
                }
            };
            e.Items.Add(item);
        }
    }
}
