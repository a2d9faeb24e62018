using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    /// <summary>
    /// Free seating: when the own line turns out to be a free-seating guest, the phone the user
    /// sits at is chosen. A phone already associated is taken as it is; otherwise the free phones
    /// are offered and the chosen one is associated. Its name is shown by the shutdown window
    /// while the association is removed.
    /// </summary>
    public class cBroadWorksFreeSeating : FeatureComponent<cBroadWorksFreeSeating>
    {
        private const string logId = "cBroadWorksFreeSeating";
        private OperatorGenerator generator;
        private LanguageConfig lang;
        private Form mainform;
        private string ownDn;

        public event EventHandler OpeningFreeSeatSelector;
        public event EventHandler ClosingFreeSeatSelector;
        public event EventHandler FreeSeatSelectedAutomatically;

        public cBroadWorksFreeSeating()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        /// <summary>The name of the phone the user sits at; empty without free seating.</summary>
        public string SelectedHostName { get; private set; } = "";

        public bool OwnUserHasFreeSeatingGuestService
        {
            get { return generator != null && generator.CanFreeSeating; }
        }

        protected override void Init(out cBroadWorksFreeSeating data)
        {
            generator = GetArgument<OperatorGenerator>();
            lang = GetArgument<LanguageConfig>();
            mainform = GetArgument<IZydeskForm>() as Form;
            ownDn = GetArgument<UserBaseProvider>().OwnUser.Dn;
            generator.FreeSeatingInitialized += (s, e) => generator.CallController.FreeSeatingGetHosts(ownDn, HostsReceived);
            data = this;
        }

        private void HostsReceived(Brivevan.Cs.Lib.Net.GateKeeper.GateKeeperResult result, List<FreeSeatingData> seats)
        {
            FreeSeatingData current = seats.Find(s => s.CurrentHost);
            if (current != null)
            {
                SelectedHostName = current.Name;
                FreeSeatSelectedAutomatically?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (seats.Count > 0 && mainform != null)
                mainform.BeginInvoke((MethodInvoker)(() => Select(seats)));
        }

        private void Select(List<FreeSeatingData> seats)
        {
            OpeningFreeSeatSelector?.Invoke(this, EventArgs.Empty);
            using (Form dialog = new Form { Text = lang.EntryString(LanguageIdentifiers.operator_free_seating_please_select_phone, "Please select a phone"), Width = 320, Height = 300, StartPosition = FormStartPosition.CenterParent })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (FreeSeatingData seat in seats)
                    list.Items.Add(seat.Name + (seat.IsOccupied ? " (" + seat.GuestNumber + ")" : ""));
                Button ok = new Button { Text = lang.EntryString(LanguageIdentifiers.ok, "OK"), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(mainform) == DialogResult.OK && list.SelectedIndex >= 0)
                {
                    FreeSeatingData seat = seats[list.SelectedIndex];
                    generator.CallController.FreeSeatingSetGuest(ownDn, true, seat.Id, seat.IsOccupied, null, r => Log.LogOkLowLevel(logId, "Free seat " + seat.Name + ": " + r));
                    SelectedHostName = seat.Name;
                }
            }
            ClosingFreeSeatSelector?.Invoke(this, EventArgs.Empty);
        }
    }
}
