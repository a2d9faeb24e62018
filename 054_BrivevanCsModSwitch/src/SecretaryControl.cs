using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Dial-out scheduling: one tab schedules a dial-out (who to call, when, a note, and on whose
    /// behalf), the other lists the upcoming dial-outs and deletes the selected ones.
    /// </summary>
    public class SecretaryControl : UserControl
    {
        /// <summary>
        /// The control's texts, and the agent it schedules for.
        /// </summary>
        public interface ILanguage
        {
            string ScheduleADialoutTab { get; }
            string UpcomingDialoutsTab { get; }
            string DialoutWhoShouldBeCalled { get; }
            string Number { get; }
            string Name { get; }
            string ScheduleTo { get; }
            string Now { get; }
            string Note { get; }
            string OutgoingcallWhoRequestedTheDialout { get; }
            string NoDialoutNumberEntered { get; }
            string NotConnected { get; }
            string ScheduleDialout { get; }
            string UpcomingDialouts { get; }
            string ScheduledTo { get; }
            string Dialout { get; }
            string OutgoingCal { get; }
            string DeleteSelected { get; }
            string NoUpcomingDialouts { get; }
            string NoDialoutsSelected { get; }
            string DialoutsSelected { get; }
            int AgentID { get; set; }
            string OnBehalfOf { get; }
            string Close { get; }
            string HelpDialout { get; }
            string HelpOutgoing { get; }
        }

        public event EventHandler CloseEvent;

        private readonly StateMachine.StateMachine statemachine;
        private readonly ILanguage language;
        private readonly TabItem upcomingTab;
        private readonly CheckBox nowCheckBox;
        private readonly TextBox scheduleTimeBox = new TextBox();
        private readonly TextBox noteBox = new TextBox { AcceptsReturn = true, Height = 60 };
        private readonly TextBox outgoingNumberBox = new TextBox();
        private readonly TextBox outgoingNameBox = new TextBox();
        private readonly TextBlock messageText = new TextBlock { Foreground = Brushes.DarkRed };
        private readonly ListBox upcomingList = new ListBox { SelectionMode = SelectionMode.Extended, Height = 300 };
        private readonly TextBlock selectionText = new TextBlock();

        public TextBox TxtDialoutNumber { get; } = new TextBox();
        public TextBox TxtDialoutName { get; } = new TextBox();

        public SecretaryControl(StateMachine.StateMachine statemachine, MsSqlHandler sqlHandler, ILanguage language)
        {
            this.statemachine = statemachine;
            this.language = language;

            nowCheckBox = new CheckBox { Content = language.Now, IsChecked = true };
            nowCheckBox.Checked += (s, e) => scheduleTimeBox.IsEnabled = false;
            nowCheckBox.Unchecked += (s, e) => scheduleTimeBox.IsEnabled = true;
            // Set by hand because IsChecked is given in the initializer before the handlers are
            // attached, so Checked never fires for it. The time box is therefore enabled only
            // while "now" is cleared.
            scheduleTimeBox.IsEnabled = false;

            var schedule = new StackPanel { Margin = new Thickness(5) };
            Add(schedule, new TextBlock { Text = language.DialoutWhoShouldBeCalled, FontWeight = FontWeights.Bold, ToolTip = language.HelpDialout });
            Add(schedule, new TextBlock { Text = language.Number }, TxtDialoutNumber, new TextBlock { Text = language.Name }, TxtDialoutName);
            Add(schedule, new TextBlock { Text = language.ScheduleTo }, nowCheckBox, scheduleTimeBox, new TextBlock { Text = language.Note }, noteBox);
            Add(schedule, new TextBlock { Text = language.OutgoingcallWhoRequestedTheDialout, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 10, 0, 0), ToolTip = language.HelpOutgoing });
            Add(schedule, new TextBlock { Text = language.Number }, outgoingNumberBox, new TextBlock { Text = language.Name }, outgoingNameBox, messageText);
            var scheduleButton = new Button { Content = language.ScheduleDialout, Margin = new Thickness(0, 5, 0, 0) };
            scheduleButton.Click += (s, e) => Schedule();
            Add(schedule, scheduleButton);

            var upcoming = new StackPanel { Margin = new Thickness(5) };
            var deleteButton = new Button { Content = language.DeleteSelected, Margin = new Thickness(0, 5, 0, 0) };
            deleteButton.Click += (s, e) => DeleteSelected();
            // The count under the list follows every selection change. Zero shows the
            // none-selected text.
            upcomingList.SelectionChanged += (s, e) => selectionText.Text = upcomingList.SelectedItems.Count == 0 ? language.NoDialoutsSelected : upcomingList.SelectedItems.Count + " " + language.DialoutsSelected;
            Add(upcoming, new TextBlock { Text = language.UpcomingDialouts, FontWeight = FontWeights.Bold }, upcomingList, selectionText, deleteButton);

            // Kept in a field so SetUpcomingDialoutTabColorOnShow can recolour its header.
            upcomingTab = new TabItem { Header = language.UpcomingDialoutsTab, Content = upcoming };
            var tabs = new TabControl();
            tabs.Items.Add(new TabItem { Header = language.ScheduleADialoutTab, Content = schedule });
            tabs.Items.Add(upcomingTab);

            var close = new Button { Content = language.Close, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5), MinWidth = 75 };
            close.Click += (s, e) => CloseEvent?.Invoke(this, EventArgs.Empty);
            var root = new DockPanel();
            // The close button is docked and added before the tabs, so it keeps the bottom strip
            // and the tab control, added last, fills the rest.
            DockPanel.SetDock(close, Dock.Bottom);
            root.Children.Add(close);
            root.Children.Add(tabs);
            Content = root;
            // Shows the not-connected message at once if the state machine is already logged out.
            ConnectionChanged(statemachine.IsLoggedIn);
        }

        private static void Add(Panel panel, params UIElement[] elements)
        {
            foreach (UIElement element in elements)
                panel.Children.Add(element);
        }

        /// <summary>
        /// Only the message line changes. The schedule button stays enabled, and Schedule checks
        /// IsLoggedIn again itself.
        /// </summary>
        public void ConnectionChanged(bool loggedIn)
        {
            messageText.Text = loggedIn ? "" : language.NotConnected;
        }

        public void ClearControls()
        {
            TxtDialoutNumber.Text = "";
            TxtDialoutName.Text = "";
            noteBox.Text = "";
            outgoingNumberBox.Text = "";
            outgoingNameBox.Text = "";
            scheduleTimeBox.Text = "";
            nowCheckBox.IsChecked = true;
            // After clearing, the not-connected message stays in place instead of being blanked.
            messageText.Text = statemachine.IsLoggedIn ? "" : language.NotConnected;
        }

        /// <summary>
        /// The dial-outs the server holds for this agent, soonest first.
        /// </summary>
        public void RefreashDialOutList()
        {
            // The list is rebuilt from scratch each time, which drops the current selection.
            upcomingList.Items.Clear();
            // Only secretary channels are dial-outs. DialoutTime orders them, so a custom time
            // takes precedence over the call time.
            foreach (ChannelData c in statemachine.GetActiveChannels().Where(c => c.IsSecretary).OrderBy(DialoutTime))
            {
                string name = string.IsNullOrEmpty(c.Name) ? c.Extension : c.Name + " (" + c.Extension + ")";
                // The ZyTag is kept in Tag. DeleteSelected and the tab colour both treat a
                // non-null Tag as a real dial-out.
                upcomingList.Items.Add(new ListBoxItem { Content = DialoutTime(c).ToString("g") + "  " + language.Dialout + ": " + name, Tag = c.ZyTag });
            }
            // The placeholder row has no Tag and is disabled, so it is neither counted as waiting
            // nor sent for deletion.
            if (upcomingList.Items.Count == 0)
                upcomingList.Items.Add(new ListBoxItem { Content = language.NoUpcomingDialouts, IsEnabled = false });
        }

        private static DateTime DialoutTime(ChannelData c)
        {
            // MinValue marks "no custom time". For example, a channel with CustomTime unset and
            // CallTime 14:30 sorts and shows as 14:30.
            return c.CustomTime != DateTime.MinValue ? c.CustomTime : c.CallTime;
        }

        /// <summary>
        /// Marks the upcoming tab while dial-outs are waiting.
        /// </summary>
        public void SetUpcomingDialoutTabColorOnShow()
        {
            // Reads the list as last refreshed, so RefreashDialOutList must run first for the
            // colour to be current.
            bool any = upcomingList.Items.OfType<ListBoxItem>().Any(i => i.Tag != null);
            upcomingTab.Foreground = any ? Brushes.DarkOrange : Brushes.Black;
        }

        private void Schedule()
        {
            // The checks run in this order: number, then login, then time. The first check that
            // fails shows its message, and nothing is sent.
            string number = TxtDialoutNumber.Text.Trim();
            if (string.IsNullOrEmpty(number))
            {
                messageText.Text = language.NoDialoutNumberEntered;
                return;
            }
            if (!statemachine.IsLoggedIn)
            {
                messageText.Text = language.NotConnected;
                return;
            }
            // With "now" checked the box is ignored and the current local time is used. Otherwise
            // TryParse reads the box in the current culture as local time.
            DateTime when = DateTime.Now;
            if (nowCheckBox.IsChecked != true && !DateTime.TryParse(scheduleTimeBox.Text, out when))
            {
                // An unparsable time shows the schedule-to label with a question mark, and every
                // field keeps its text.
                messageText.Text = language.ScheduleTo + "?";
                return;
            }
            string name = TxtDialoutName.Text.Trim();
            var note = new ChannelNote
            {
                Message = noteBox.Text.Trim(),
                DialToNumber = number,
                DialToName = name,
                OnBehalfNumber = outgoingNumberBox.Text.Trim(),
                OnBehalfName = outgoingNameBox.Text.Trim(),
                OwnerDn = statemachine.OwnAgentDn,
                Timestamp = DateTime.UtcNow.ToString("o")
            };
            // Sent as UTC to the second with a Z suffix. For example, 14:30 local at UTC+2 becomes
            // "T12:30:00Z". The note's own Timestamp uses the separate round-trip "o" format.
            statemachine.SecretaryDialout(number, "", when.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"), name, statemachine.OwnAgentDn, EncodeNote(note));
            // Reached only after SecretaryDialout returns, so if the call throws, the input stays
            // in the fields.
            ClearControls();
        }

        /// <summary>
        /// A dial-out's note travels like a channel's notes: base64 of the UTF-8 JSON
        /// {"notes":[...]}.
        /// </summary>
        public static string EncodeNote(ChannelNote note)
        {
            // "notes" holds a one-element array. Formatting.None keeps the JSON on one line before
            // encoding.
            var json = new JObject { { "notes", new JArray(note.ToJObject()) } };
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json.ToString(Newtonsoft.Json.Formatting.None)));
        }

        private void DeleteSelected()
        {
            // Rows without a string Tag are dropped, so selecting only the placeholder sends
            // nothing.
            List<string> zytags = upcomingList.SelectedItems.OfType<ListBoxItem>().Select(i => i.Tag as string).Where(t => t != null).ToList();
            if (zytags.Count == 0)
            {
                selectionText.Text = language.NoDialoutsSelected;
                return;
            }
            statemachine.DialoutRemove(zytags);
            // Copied to a list because removing items changes SelectedItems while it is
            // enumerated. Rows are removed locally without a fresh read from the server.
            foreach (ListBoxItem item in upcomingList.SelectedItems.OfType<ListBoxItem>().ToList())
                upcomingList.Items.Remove(item);
        }
    }
}
