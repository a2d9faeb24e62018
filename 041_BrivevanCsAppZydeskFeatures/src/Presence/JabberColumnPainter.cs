/*
 * Paints a Jabber status as plain text: the translated status, followed by ": " and the status
 * text when that text is not empty. Only the first expanded sub-row (index 0) is painted, so any
 * other sub-rows stay blank.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using System;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    class JabberColumnPainter : GridColumnStringPainter, IGridColumnPainter<Jabber>
    {
        private LanguageConfig langconf;
        private JabberStatusMisc jabberStatusMisc;

        public JabberColumnPainter(LanguageConfig langconf)
        {
            this.langconf = langconf;
            this.jabberStatusMisc = new JabberStatusMisc(langconf);
        }

        public void Paint(Jabber u, IGridPaintEventArgs e)
        {
            String s = jabberStatusMisc.TranslateStatus(u.Status);

            if (!String.IsNullOrEmpty(u.Text))
            {
                s = s + ": " + u.Text;
            }

            if (e.ExpandedIndex == 0)
            {
                base.Paint(s, e);
            }
        }
    }
}
