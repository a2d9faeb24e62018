using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// The dialog that picks the target of the operator's own forward: a colleague the operator
    /// observes or a number typed in, whether the forward is permanent (when allowed) and whether
    /// the phone still rings briefly (ring splash, when the PBX offers it). SelectTarget shows it
    /// and returns the chosen number, or null when it is cancelled or left empty.
    /// </summary>
    public class ForwardTargetBrowser : Form
    {
        private readonly ListBox colleagues = new ListBox();
        private readonly TextBox number = new TextBox();
        private readonly CheckBox permanent = new CheckBox();
        private readonly CheckBox ringsplash = new CheckBox();

        public ForwardTargetBrowser(CallCenter callCenter, CallCenterUser own, CallCenterUser target, bool canForwardPermanent,
            bool canRingsplash, LanguageConfig langconf, string toolTip, UserProvider userProvider)
        {
            Text = langconf.EntryString(LanguageIdentifiers.absence_operator_forward_create_forward, "Create forward");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 360);

            Label caption = new Label
            {
                Text = string.IsNullOrEmpty(toolTip)
                    ? langconf.EntryString(LanguageIdentifiers.absence_operator_forward_to_user_or_number, "Forward to user or number")
                    : toolTip,
                Location = new Point(10, 10),
                Size = new Size(300, 18)
            };

            colleagues.Location = new Point(10, 32);
            colleagues.Size = new Size(300, 200);
            // The colleagues the operator observes, without the operator, in display order.
            foreach (CallCenterUser user in callCenter.ListeningCollection
                         .Where(u => !u.IsEmpty && !u.Equals(own) && !string.IsNullOrEmpty(u.PhoneNumber))
                         .OrderBy(u => u, Comparer<CallCenterUser>.Create(CallCenterUser.DisplayComparer)))
            {
                colleagues.Items.Add(user);
            }
            colleagues.SelectedIndexChanged += (s, e) =>
            {
                CallCenterUser selected = colleagues.SelectedItem as CallCenterUser;
                if (selected != null)
                    number.Text = selected.PhoneNumber;
            };
            colleagues.DoubleClick += (s, e) => { if (colleagues.SelectedItem != null) DialogResult = DialogResult.OK; };

            number.Location = new Point(10, 240);
            number.Size = new Size(300, 20);
            if (target != null && !target.IsEmpty)
            {
                number.Text = target.PhoneNumber;
                int index = colleagues.Items.IndexOf(target);
                if (index >= 0)
                    colleagues.SelectedIndex = index;
            }

            permanent.Text = langconf.EntryString(LanguageIdentifiers.absence_operator_forward_permanent, "Permanent");
            permanent.Location = new Point(10, 268);
            permanent.Size = new Size(300, 20);
            permanent.Enabled = canForwardPermanent;

            ringsplash.Text = langconf.EntryString(LanguageIdentifiers.operator_do_not_disturb_do_you_wish_to_enable_ring_splash, "Ring splash");
            ringsplash.Location = new Point(10, 292);
            ringsplash.Size = new Size(300, 20);
            ringsplash.Enabled = canRingsplash;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 322), Size = new Size(75, 26) };
            Button cancel = new Button
            {
                Text = langconf.EntryString(LanguageIdentifiers.absence_cancel, "Cancel"),
                DialogResult = DialogResult.Cancel,
                Location = new Point(235, 322),
                Size = new Size(75, 26)
            };
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.AddRange(new Control[] { caption, colleagues, number, permanent, ringsplash, ok, cancel });
        }

        /// <summary>Whether the chosen forward is permanent.</summary>
        public bool Permanent
        {
            get { return permanent.Enabled && permanent.Checked; }
        }

        /// <summary>Whether the forwarded phone still rings briefly.</summary>
        public bool Ringsplash
        {
            get { return ringsplash.Enabled && ringsplash.Checked; }
        }

        /// <summary>Shows the dialog over its owner; the chosen number, or null.</summary>
        public string SelectTarget()
        {
            if (ShowDialog(Owner) != DialogResult.OK)
                return null;
            string chosen = number.Text.Trim();
            return chosen.Length > 0 ? chosen : null;
        }
    }
}
