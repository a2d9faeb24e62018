/*
 * Paints a hunt group's subscribers across its main row and its expanded sub-rows. When collapsed,
 * the main row lists the display names of the active subscribers only, joined by commas. When
 * expanded, the main row is blank and each sub-row shows one subscriber in list order, black when
 * active and gray when not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Web;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.HuntgroupColumns
{
    class HuntgroupSubscribersPainter : GridColumnStringPainter, IGridColumnPainter<Huntgroup>
    {
        /// <summary>
        /// Text shown in a sub-row whose subscriber has no display name.
        /// </summary>
        private string unknownUserError;

        public HuntgroupSubscribersPainter(string unknownUserError) : base()
        {
            this.unknownUserError = unknownUserError;
        }

        void IGridColumnPainter<Huntgroup>.Paint(Huntgroup u, IGridPaintEventArgs e)
        {

            List<HuntgroupSubscriber> subscribers = u.Subscriptions;
            if (e.ExpandedIndex == 0)
            {
                if (!e.IsExpanded)
                {
                    // The flag puts ", " only before the second and later names, so active A,
                    // inactive B and active C give "A, C" with no leading separator.
                    bool first = true;
                    StringBuilder sb = new StringBuilder();

                    foreach (var si in subscribers)
                    {
                        if (si.Active)
                        {
                            if (!first)
                            {
                                sb.Append(", ");
                            }

                            first = false;

                            sb.Append(si.User.DisplayName);
                        }
                    }

                    Paint(sb.ToString(), e);
                }
            }
            else
            {
                // Sub-rows start at expanded index 1, so index 1 maps to the first subscriber and
                // index 2 to the second; indexes past the list paint nothing.
                int index = e.ExpandedIndex - 1;

                if (index < subscribers.Count)
                {
                    HuntgroupSubscriber s = subscribers[index];

                    Brush brush = s.Active ? Brushes.Black : Brushes.Gray;

                    // The placeholder is painted with the default brush, not gray, even when the
                    // subscriber is inactive.
                    if (string.IsNullOrEmpty(s.User.DisplayName))
                    {
                        Paint(unknownUserError, e);
                    }
                    else
                    {
                        Paint(s.User.DisplayName, brush, e);
                    }
                }

            }
        }
    }
}
