using System;
using System.Collections.Generic;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The gantt column with each colleague's phone line (idle, ringing, talking, forwarded ...).
    /// A row's line is subscribed at the operator generator when the row is first painted, and the
    /// row is repainted when the line changes. Its selection is the selected lines' office phones.
    /// </summary>
    public class OperatorLineStateColumn : GridColumn<User, OperatorUser>
    {
        public OperatorLineStateColumn(OperatorGenerator generator, OperatorLineStatePainter painter, LanguageConfig langconf)
            : base(new LineProvider(generator), painter)
        {
            Text = langconf.EntryString(LanguageIdentifiers.operator_gantt_column_line_state, "Line");
            ((LineProvider)DataProvider).Changed += (s, e) => Invalidate();
        }

        /// <summary>The office phone of the line selected last; null when none is.</summary>
        public new OfficePhone LastSelected
        {
            get { return base.LastSelected?.OfficePhone; }
        }

        public new IEnumerable<OfficePhone> Selected
        {
            get
            {
                foreach (OperatorUser ou in base.Selected)
                    if (ou?.OfficePhone != null)
                        yield return ou.OfficePhone;
            }
        }

        private class LineProvider : IGridColumnDataProvider<User, OperatorUser>
        {
            private readonly OperatorGenerator generator;
            private readonly HashSet<string> subscribed = new HashSet<string>();

            public event EventHandler Changed;

            public LineProvider(OperatorGenerator generator)
            {
                this.generator = generator;
            }

            public IGridColumnDataProvider<User, OperatorUser> Clone()
            {
                return new LineProvider(generator);
            }

            public OperatorUser Request(User t)
            {
                if (t == null)
                    return null;
                lock (subscribed)
                {
                    if (subscribed.Add(t.Dn))
                        generator.Subscribe(t.Dn, ou => Changed?.Invoke(this, EventArgs.Empty));
                }
                OperatorUser line;
                return generator.GetOperatorUser(t.Dn, out line) ? line : null;
            }

            public OperatorUser RequestPeriodsShown(User t)
            {
                return Request(t);
            }

            public OperatorUser RequestForUpdate(User t, GridDataRequestArgs<User> e)
            {
                return Request(t);
            }

            public int ExpandedLength(User t)
            {
                return 0;
            }
        }
    }
}
