/*
 * Shows the state machine's unowned incoming channels in a read-only WPF DataGrid and reports the
 * selected row's channel as a target. The constructor puts the visible columns into shown, in
 * index order. It binds grid column i to the Row indexer with key i, and Row turns that key back
 * into a column through shown and Cell. The grid is rebuilt from statemachine.Channels once at
 * construction and again on each ChannelsChanged, posted to the dispatcher.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.ViewModels;
using Brivevan.Cs.Mod.User;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.ViewModels
{
    /// <summary>
    /// One column of the incoming channels overview as the layout stores it (JSON): its header,
    /// whether it is shown, whether the user may change that, its place and its width.
    /// </summary>
    public class ColumnConfig
    {
        public string HeaderText { get; set; }
        /// <summary>
        /// A new config starts shown, changeable and 100 wide. Index starts at 0, so configs left
        /// at zero tie in the ordering.
        /// </summary>
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public int Index { get; set; }
        public double Width { get; set; } = 100;
    }
}

namespace Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.Views
{
    /// <summary>
    /// The list of cIncomingChannelsOverview: the channels of the state machine that no agent
    /// owns yet, one row each, in the visible columns of the column configs ordered by their
    /// index. Selecting a row makes its channel the target of the channel target manager.
    /// </summary>
    public class IncomingChannelsMainView : UserControl, ITargetSetter
    {
        private readonly StateMachine.StateMachine statemachine;
        private readonly StringFormatter formatter;
        private readonly IIncomingChannelsOverviewLang lang;
        private readonly IncomingChannelColumn[] shown;
        private readonly DataGrid grid = new DataGrid { AutoGenerateColumns = false, IsReadOnly = true, SelectionMode = DataGridSelectionMode.Single };

        public event TargetEvent TargetSet;

        public string TargetSetterId => "IncomingChannelsOverview";

        public IncomingChannelsMainView(StateMachine.StateMachine statemachine, ChannelTargetManager targetManager, UserProvider userProvider,
            StringFormatter formatter, IIncomingChannelsOverviewLang lang, Dictionary<IncomingChannelColumn, ColumnConfig> columnConfigs)
        {
            this.statemachine = statemachine;
            this.formatter = formatter;
            this.lang = lang;
            // Hidden columns are dropped and the rest sorted by Index. For example, A (Index 2), B
            // (Index 0, hidden) and C (Index 1) give shown = [C, A]. OrderBy is stable, so equal
            // indexes keep the dictionary's enumeration order.
            shown = columnConfigs.Where(c => c.Value.IsVisible).OrderBy(c => c.Value.Index).Select(c => c.Key).ToArray();
            for (int i = 0; i < shown.Length; i++)
                grid.Columns.Add(new DataGridTextColumn { Header = columnConfigs[shown[i]].HeaderText, Width = columnConfigs[shown[i]].Width, Binding = new Binding("[" + i + "]") });
            grid.SelectionChanged += (s, e) =>
            {
                // Only a Row selection raises TargetSet. An emptied selection, as after
                // UnselectAll in ClearTarget, raises nothing, so clearing does not echo a target
                // back.
                if (grid.SelectedItem is Row row)
                    TargetSet?.Invoke(this, new Target(row.Channel));
            };
            Content = grid;
            targetManager.RegisterTargetSetter(this);
            // The reload is posted to this control's dispatcher, so the grid is only touched on
            // its own thread. The constructor's own Reload below runs at once instead.
            statemachine.ChannelsChanged += (s, e) => Dispatcher.BeginInvoke(new System.Action(Reload));
            Reload();
        }

        public void ClearTarget()
        {
            // Posted through the dispatcher so callers on any thread can clear the selection.
            Dispatcher.BeginInvoke(new System.Action(() => grid.UnselectAll()));
        }

        private void Reload()
        {
            // Keeps channels whose Owner is -1 and that are not outgoing. Each reload builds new
            // Row instances, so a selected row is not kept across a reload.
            grid.ItemsSource = statemachine.Channels.Where(c => c.Owner == -1 && !c.IsOutgoing).Select(c => new Row(this, c)).ToList();
        }

        private string Cell(IncomingChannelColumn column, ChannelData c)
        {
            switch (column)
            {
                case IncomingChannelColumn.ChannelType: return c.Type.ToString();
                case IncomingChannelColumn.QueueName: return c.Queue;
                case IncomingChannelColumn.ChannelStatus: return c.HistoricalState.ToString();
                // The call time is shown in the long time format "T".
                case IncomingChannelColumn.ChannelInitiation: return c.CallTime.ToString("T");
                // WaitTime is taken as seconds, so 95 shows as 00:01:35.
                case IncomingChannelColumn.ChannelWaitTime: return System.TimeSpan.FromSeconds(c.WaitTime).ToString();
                case IncomingChannelColumn.ChannelHistory: return c.ForwardedByName;
                // Shows only the lang.Note label when the channel has any note, never the note
                // text itself.
                case IncomingChannelColumn.ChannelNote: return c.Note.Count > 0 ? lang.Note : "";
                case IncomingChannelColumn.IncomingEndpoint: return c.FirstQueueNumber;
                case IncomingChannelColumn.OriginatorName: return c.Name;
                // The number goes through formatter when one was given. With a null formatter,
                // Extension is shown unchanged.
                case IncomingChannelColumn.OriginatorNumber: return formatter != null ? formatter.FormatString(c.Extension) : c.Extension;
                case IncomingChannelColumn.Title: return c.Title;
                case IncomingChannelColumn.Company: return c.Company;
                case IncomingChannelColumn.City: return c.City;
                case IncomingChannelColumn.Address: return c.Address;
                case IncomingChannelColumn.CustomerId: return c.CustomerId;
                case IncomingChannelColumn.CustomerInfo: return c.CustomerSegment;
                case IncomingChannelColumn.Info: return c.Info;
                case IncomingChannelColumn.Priority: return c.Priority;
                case IncomingChannelColumn.QueueWeight: return c.QueueWeight.ToString();
                // Any column not listed here gives an empty cell.
                default: return "";
            }
        }

        private class Row
        {
            private readonly IncomingChannelsMainView view;
            public readonly ChannelData Channel;

            public Row(IncomingChannelsMainView view, ChannelData channel)
            {
                this.view = view;
                Channel = channel;
            }

            /// <summary>
            /// The indexer the column bindings read. i is the position in shown, fixed when the
            /// view was built.
            /// </summary>
            public string this[int i] => view.Cell(view.shown[i], Channel);
        }
    }
}
