/*
 * Hosts the agent, active channel and queue views as tabs and binds itself as DataContext so the
 * XAML can read TabWidth and ReasonCodesExpanded. A reason code panel from the state machine
 * slides in when the state machine requires reason codes, or when the user clicks to expand it,
 * and slides out otherwise. Each slide forces the host height through a delegate. Tabs can be
 * reordered by dragging one onto another. A tab dragged outside the control, or undocked from its
 * context menu, is moved into a StandaloneTabWindow. Tab width is recalculated whenever the item
 * count or the control size changes.
 */
using StateMachineHelpers = StateMachine.StateMachineHelpers;

using System;
using Brivevan.Cs.Mod.Switch.AgentOverview;
using Brivevan.Cs.Mod.Switch.AgentOverview.Views;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Views;
using Brivevan.Cs.Mod.Switch.QueueOverview.Views;
using Brivevan.Cs.Mod.Switch.ActiveChannelView;
using Brivevan.Cs.Mod.Switch.QueueOverview;

using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media.Animation;
using SWC = System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using StateMachine;
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.ViewModels;
using System.CodeDom;
using System.Windows.Forms.Integration;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.TabControl
{
    /// <summary>
    /// Interaction logic for TabControlMainView.xaml
    /// </summary>
    public partial class TabControlMainView : SWC.UserControl, INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Raised by OnPropertyChanged, which uses CallerMemberName, so each setter reports its own
        /// property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private memmbers

        private double tabWidth;
        private StateMachine.StateMachine statemachine;

        private bool reasonCodesExpanded = false;
        private bool inAnimation = false;

        /// <summary>
        /// Last attention state reported by the active channel view; it lets repeated reports with
        /// the same value be ignored.
        /// </summary>
        private bool RequiresAttention { get; set; } = false;

        #endregion

        #region Public members

        public double TabWidth { get { return tabWidth; } set { if (tabWidth != value) { tabWidth = value; OnPropertyChanged(); } } }

        /// <summary>
        /// Set only by the storyboard completion handlers, so it turns true only after the slide-in
        /// has finished and false only after the slide-out has finished.
        /// </summary>
        public bool ReasonCodesExpanded
        {
            get { return reasonCodesExpanded; }
            set
            {
                if (reasonCodesExpanded != value)
                {
                    reasonCodesExpanded = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool InAnimation
        {
            get { return inAnimation; }
            set
            {
                if (inAnimation != value)
                {
                    inAnimation = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Called with (true, 365) when the panel expands and with (false, 0) when it contracts. It
        /// may be null, so every call is null-conditional.
        /// </summary>
        private ForceHeightDelegate ForceHeight { get; }

        #endregion

        public TabControlMainView(StateMachine.StateMachine statemachine, AgentOverviewMainView agentOverview,
            ActiveChannelsMainView activeChannelView, QueueOverviewMainView queueOverview, 
            ForceHeightDelegate forceHeight, IAgentOverviewLanguage agentOverviewLanguage, IActiveChannelLanguage activeChannelLanguage, 
            IQueueOverviewLanguage queueOverviewLanguage)
        {
            InitializeComponent();

            // Binding to itself lets the XAML bind directly to TabWidth, ReasonCodesExpanded and
            // InAnimation.
            DataContext = this;

            ForceHeight = forceHeight;

            this.statemachine = statemachine;

            AgentsTab.Content = agentOverview;            
            ActiveChannelsTabs.Content = activeChannelView;
            QueuesTab.Content = queueOverview;

            // Lets the active channel view report attention changes through
            // ActiveChannelsAttention.
            activeChannelView.SetRequiresAttentionDelegate(ActiveChannelsAttention);

            // show reasoncodes
            ReasonCodes.Content = statemachine.ReasonCodeControl;
            // Only RequireReasonCodes changes are acted on by the handler.
            statemachine.PropertyChanged += OnStateMachinePropertyChanged;

            // manage tab items
            ManageTabItems();

            // set header texts
            SetHeaders(agentOverviewLanguage, activeChannelLanguage, queueOverviewLanguage);
        }

        private void SetHeaders(IAgentOverviewLanguage agentOverviewLanguage,
            IActiveChannelLanguage activeChannelLanguage, IQueueOverviewLanguage queueOverviewLanguage)
        {
            AgentsTab.Header = agentOverviewLanguage.Header;
            ActiveChannelsTabs.Header = activeChannelLanguage.Header;
            QueuesTab.Header = queueOverviewLanguage.Header;

            Resources["SelectReasonCodeText"] = activeChannelLanguage.SelectReasonCodes;
        }

        /// <summary>
        /// Called from the active channel view, possibly off the UI thread, so all UI work goes
        /// through Dispatcher.Invoke. It sets the tab Tag to "Attention" or to an empty string. It
        /// selects the tab only when attention turns on.
        /// </summary>
        private void ActiveChannelsAttention(bool attention)
        {
            if (RequiresAttention != attention)
            {
                RequiresAttention = attention;
                Dispatcher.Invoke(() =>
                {
                    ActiveChannelsTabs.Tag = attention ? "Attention" : "";
                    if (attention)
                    {
                        ActiveChannelsTabs.IsSelected = true;
                    }
                });
            }
        }

        private void OnStateMachinePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RequireReasonCodes"))
            {
                // ExpandReasonCode dispatches internally, while ContractReasonCodes is wrapped in
                // Dispatcher.Invoke here as well.
                if (statemachine.RequireReasonCodes)
                {
                    ExpandReasonCode();
                }
                else
                {
                    Dispatcher.Invoke(() => ContractReasonCodes());
                }
            }
        }

        /// <summary>
        /// Watches the default view of the tab items so that adding or removing a tab, including
        /// undocking, recalculates the tab width. Any failure to subscribe is ignored.
        /// </summary>
        private void ManageTabItems()
        {
            try
            {
                ICollectionView view = CollectionViewSource.GetDefaultView(TabsControl.Items);
                view.CollectionChanged += OnTabItemsChanged;
            }
            catch { }
        }

        private void TabItem_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                var tab = e.Source as SWC.TabItem;
                if (tab != null)
                {
                    // A drag starts only while the left button is pressed. DoDragDrop blocks until
                    // the drop ends, and a result of None means no target accepted the tab.
                    if (Mouse.PrimaryDevice.LeftButton == MouseButtonState.Pressed)
                    {
                        var res = DragDrop.DoDragDrop(tab, tab, DragDropEffects.Move);

                        if (res == DragDropEffects.None)
                        {
                            // dragged outside of this.TabsControl
                            UndockTab(tab, true);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Swaps the dropped tab with the tab it was dropped on. Example with [A, B, C] and A
        /// dropped on C: sourceIdx is 0 and tabIndex is 2. Removing A and inserting it at 2 gives
        /// [B, C, A]. Removing C and inserting it at 0 gives [C, B, A].
        /// </summary>
        private void TabItem_Drop(object sender, DragEventArgs e)
        {
            try
            {
                var source = e.Source as SWC.TabItem;
                var tab = (e.Data.GetData(typeof(SWC.TabItem))) as SWC.TabItem;

                if (source != null && tab != null)
                {
                    if (source != null && !source.Equals(tab))
                    {

                        var tabControl = source.Parent as SWC.TabControl;
                        if (tabControl != null)
                        {
                            var sourceIdx = tabControl.Items.IndexOf(tab);
                            var tabIndex = tabControl.Items.IndexOf(source);
                            tabControl.Items.Remove(tab);
                            tabControl.Items.Insert(tabIndex, tab);
                            tabControl.Items.Remove(source);
                            tabControl.Items.Insert(sourceIdx, source);
                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The tab is first removed from TabsControl, because an element can have only one parent,
        /// and is then handed with TabsControl to a new StandaloneTabWindow.
        /// EnableModelessKeyboardInterop lets this WPF window receive keyboard input when it runs
        /// alongside Windows Forms.
        /// </summary>
        private void UndockTab(SWC.TabItem tab, bool dragged = false)
        {
            try
            {
                if (tab != null)
                {
                    TabsControl.Items.Remove(tab);
                    var window = new StandaloneTabWindow(TabsControl, tab, dragged);
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(window);
                    window.Show();
                }
            }
            catch (Exception) { }
        }

        private void ContextMenuUndockClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = e.Source as MenuItem;
                if (source != null)
                {
                    // The menu item's CommandParameter must be the ContextMenu itself. Its
                    // PlacementTarget identifies the tab that was right-clicked.
                    var menu = source.CommandParameter as ContextMenu;
                    if (menu != null)
                    {
                        var tabItem = menu.PlacementTarget as SWC.TabItem;
                        if (tabItem != null)
                        {
                            UndockTab(tabItem);
                        }
                    }
                }
            }
            catch { }
        }

        private void OnTabItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetWidth();
        }

        private void OnSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            SetWidth();
        }

        /// <summary>
        /// Splits the current width evenly across the tabs and rounds down. For example, 500 pixels
        /// across 3 tabs gives 166.67, which becomes 166. TabWidth only raises a change when the
        /// result differs.
        /// </summary>
        private void SetWidth()
        {
            try
            {
                double availablespace = TabsControl.ActualWidth;
                double tabwidth = availablespace / TabsControl.Items.Count;
                TabWidth = Math.Floor(tabwidth);
            }
            catch { }
        }

        private void OnExpandReasonCodesClicked(object sender, RoutedEventArgs e)
        {
            ExpandReasonCode();
        }

        private void OnHideReasonCodesClicked(object sender, RoutedEventArgs e)
        {
            ContractReasonCodes();
        }

        /// <summary>
        /// Forces a height of 365 first, then starts the slide-in from the canvas height minus the
        /// button height. If ReasonCodeButton is null, that difference is null, so From is cleared
        /// and the animation starts from the current value. The storyboard's first child must be a
        /// DoubleAnimation.
        /// </summary>
        private void ExpandReasonCode()
        {
            try
            {
                Dispatcher.Invoke(() =>
                {
                    ForceHeight?.Invoke(true, 365);

                    Storyboard slideIn = (Storyboard)Resources["ReaonsCodesIn"];
                    if (slideIn != null)
                    {
                        DoubleAnimation slideInAnimation = (DoubleAnimation)slideIn.Children[0];
                        if (slideInAnimation != null)
                        {
                            slideInAnimation.From = ReasonCodeCanvas.ActualHeight - ReasonCodeButton?.Height;
                        }
                        slideIn.Begin(this, true);
                    }
                    // The expand button is hidden while the panel is open.
                    ExpandReasonCodeButton.Visibility = Visibility.Hidden;
                });
            }
            catch { }
        }

        private void ContractReasonCodes()
        {
            try
            {
                Dispatcher.Invoke(() =>
                {
                    Storyboard storyboard = (Storyboard)Resources["ReaonsCodesOut"];
                    if (storyboard != null)
                    {
                        DoubleAnimation animation = (DoubleAnimation)storyboard.Children[0];
                        if (animation != null)
                        {
                            // The slide-out ends at the canvas height minus the button height. A
                            // null button clears To in the same way as From on expand.
                            animation.To = ReasonCodeCanvas.ActualHeight - ReasonCodeButton?.Height;
                        }
                        storyboard.Begin(this, true);
                    }
                    // After the slide-out, the expand button stays visible only while the state
                    // machine still requires reason codes; otherwise it is collapsed.
                    ExpandReasonCodeButton.Visibility = statemachine.RequireReasonCodes ? Visibility.Visible : Visibility.Collapsed;

                    // Releases the forced height set on expand.
                    ForceHeight?.Invoke(false, 0);
                });
            }
            catch { }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Because the flag changes only on completion, a tab change during the slide-in does not
        /// contract the panel.
        /// </summary>
        private void OnReasonCodeInAnimationCompleted(object sender, EventArgs e)
        {
            try
            {
                ReasonCodesExpanded = true;
            }
            catch { }
        }

        private void OnReasonCodeOutAnimationCompleted(object sender, EventArgs e)
        {
            try
            {
                ReasonCodesExpanded = false;
            }
            catch { }
        }

        /// <summary>
        /// Switching tabs closes the reason code panel if it is fully expanded.
        /// </summary>
        private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReasonCodesExpanded)
            {
                ContractReasonCodes();
            }
        }
    }
}
