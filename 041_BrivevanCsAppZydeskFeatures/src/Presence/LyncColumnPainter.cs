/*
 * Draws one text field of a Lync record in a grid cell, using the inherited string painter. The
 * paintItem fixed at construction chooses the field. It is either the location or an activity line
 * built from LyncStatusMisc's status text, an optional duration and the Lync activity.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
    public class LyncColumnPainter : GridColumnStringPainter, IGridColumnPainter<Lync>
    {
        private LyncStatusMisc.LyncPaintItem paintItem;
        private LyncStatusMisc lyncStatusMisc;
     
        public LyncColumnPainter(LanguageConfig langconf,LyncStatusMisc.LyncPaintItem paintItem)
        {
            lyncStatusMisc = new LyncStatusMisc(langconf);
            this.paintItem = paintItem;
        }

        public void Paint(Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync u, IGridPaintEventArgs e)
        {
            
            // Text is drawn only when ExpandedIndex is 0, and a paintItem other than Location or
            // Activity draws nothing.
            if (e.ExpandedIndex == 0)
            {
                switch (paintItem)
                {
                    case LyncStatusMisc.LyncPaintItem.Location:
                        {
                                base.Paint(u.Location, e);                            
                            break;
                        }
                    case LyncStatusMisc.LyncPaintItem.Activity:
                        {
                            String statusText = lyncStatusMisc.TranslateStatus(u);

                            // A duration is added only for states where ShowStatusDuration is true
                            // and only when AgeInSeconds is present.
                            bool showStatusDuration = lyncStatusMisc.ShowStatusDuration(u.LyncState);
                            if (showStatusDuration)
                            {
                                string ageInSeconds = u.AgeInSeconds;
                                if (!string.IsNullOrEmpty(ageInSeconds))
                                {
                                    // With status "S", duration "D" and activity "A" the result is
                                    // "S D  (A)", with two spaces before the parenthesis because
                                    // the duration keeps a trailing space.
                                    statusText += " " + lyncStatusMisc.TranslateStatusDuration(ageInSeconds) + " ";
                                }
                            }

                            if (!string.IsNullOrEmpty(u.LyncActivity))
                            {
                                statusText += " (" + u.LyncActivity + ")";
                            }
                                                        
                            base.Paint(statusText, e);
                            break;
                        }                       
                    default:
                        break;
                }
            }
        }
    }
}
