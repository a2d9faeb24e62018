using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Models;
using Brivevan.Cs.Mod.Switch.ActiveChannelView;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Views;
using Brivevan.Cs.Mod.Form;
using System;
using System.Drawing;
using System.Windows.Forms;
using StateMachine;
using Win32 = Brivevan.Cs.Lib.Win32;

namespace Brivevan.Cs.Mod.Switch
{
    public partial class SwitchMinimized : MdiChildForm
    {
        /// <summary>
        /// Statemachine to use for this class
        /// </summary>
        private StateMachine.StateMachine statemachine;

        /// <summary>
        /// Current channel that is being displayed
        /// </summary>
        private ChannelModel currentChannel;

        /// <summary>
        /// The button that gets pressed
        /// </summary>
        public Button PickButton { get { return activateButton; } }

        /// <summary>
        /// A reference event to the swit channel button clicked
        /// </summary>
        public event EventHandler OpenClicked;

        /// <summary>
        /// Get or set the helplabels text
        /// </summary>
        public string HelpLabel
        {
            get
            {
                return helpLabel.Text;
            }
            set
            {
                helpLabel.Text = value;
            }
        }

        /// <summary>
        /// Get the restore button
        /// </summary>
        public Button RestoreButton
        {
            get
            {
                return restoreButton;
            }
        }

        /// <summary>
        /// The event that occurs when the restore button is clicked
        /// </summary>
        public event EventHandler RestoreClicked;

        /// <summary>
        /// Construct a new SwitchMinimized
        /// </summary>
        /// <param name="statemachine">The statemachine to attach to the control</param>
        /// <param name="langconf">The language control to use in this control</param>
        /// <param name="header">The header to display in the minimized control</param>
        public SwitchMinimized(StateMachine.StateMachine statemachine, IActiveChannelLanguage langconf, string header) : base(nameof(SwitchMinimized))
        {
            // The flag is true only while the designer code runs, so the base form can tell
            // designer-time property sets apart from later ones.
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            this.statemachine = statemachine;

            // The one-second timer goes to the channel model, which is given it here; it is
            // started before the model is created.
            System.Timers.Timer informationTimer = new System.Timers.Timer();
            informationTimer.Interval = 1000.0;
            informationTimer.Start();

            currentChannel = new ChannelModel(statemachine, null, langconf, null, "", informationTimer);
            // The card only shows the call here; actions go through the Open and Restore buttons.
            currentChannel.ShowButtons = false;
            channelCard.DataContext = currentChannel;

            channelCard.ExpandInfo.Click += OnExpandedChanged;

            // Widening by one pixel forces a resize, so the size and position logic runs once at
            // construction.
            this.Width++;
            this.TopMost = true;
            // The header is disabled and has no context menu, so the window can't be moved or
            // changed from its title bar.
            this.FormHeader.ContextMenuStrip = null;
            this.FormHeader.Enabled = false;
            VisibleChanged += SwitchMinimized_VisibleChanged;
            Resize += SwitchMinimized_Resize;
            this.Text = header;
        }

        /// <summary>
        /// Event handler for the expand info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExpandedChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // resize box
            SetPanels();
        }

        /// <summary>
        /// Sets the flavortext of the (empty) channel 
        /// </summary>
        /// <param name="flavor"></param>
        public void SetFlavorText(string flavor)
        {
            // BeginInvoke needs a window handle, so this must not be called before the form's
            // handle exists.
            BeginInvoke(new Action(() => {
                flavorText.Text = flavor;
            }));
        }

        /// <summary>
        /// Set the channel that is being displayed in the minimized control
        /// </summary>
        /// <param name="channel">the Channel</param>
        public void SetChannel(ChannelData channel)
        {
            if (channel != null)
            {
                // Visibility is switched on the UI thread later, but the model is updated right
                // away on the calling thread.
                BeginInvoke(new Action(() => {
                    //CHANNELCARD goes visible
                    wpfHost.Visible = true;
                    flavorText.Visible = false;
                }));
                currentChannel.SetChannel(channel);
            }
            else
            {
                BeginInvoke(new Action(() => {
                    //FLAVORTEXT goes visible
                    wpfHost.Visible = false;
                    flavorText.Visible = true;
                }));
                currentChannel.Remove();
            }
        }

        /// <summary>
        /// Overrides the base OnFormClosing method to create custom behavior
        /// </summary>
        /// <param name="e">Eventargs</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close is turned into hiding, so the window can be brought back. Closes
            // for shutdown or by the owner go through normally.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                base.OnFormClosing(e);
            }
            else
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private int padding = 5;
        private void SetPanels()
        {
            // If the card or its toggle is missing, or IsChecked is null, the window is laid out
            // as collapsed.
            bool isExpanded = channelCard?.ExpandInfo?.IsChecked ?? false;

            int totalAdditonalInfoLines = 0;
            if (isExpanded)
            {
                int metaDataCount = currentChannel.MetaDataCount();
                // Each metadata entry adds 13 pixels, so 4 entries give a height of 260 + 52 =
                // 312.
                totalAdditonalInfoLines = metaDataCount * 13;
            }

            this.Size = new System.Drawing.Size(350, isExpanded ? 260 + totalAdditonalInfoLines : 260);
            topPanel.Left = 0;
            bottomPanel.Left = 0;
            topPanel.Width = panel1.Width;
            bottomPanel.Width = panel1.Width;
            topPanel.Top = 0;
            // The bottom panel sits at the bottom of panel1 with a 5 pixel gap, and the top panel
            // takes up all the space above it.
            bottomPanel.Top = panel1.Height - bottomPanel.Height - padding;
            topPanel.Height = bottomPanel.Top - topPanel.Top;

            System.Drawing.Rectangle workArea = GetWorkArea();

            // This places the window in the lower-right corner of the work area, 2 pixels in from
            // each edge.
            Location = new Point(workArea.Right - Width - 2, workArea.Bottom - Height - 2);
        }

        /// <summary>
        /// Get the from which should be use to determine the minimized GUI's position.
        /// </summary>
        /// <returns>Workarea rectangle</returns>
        private System.Drawing.Rectangle GetWorkArea()
        {
            // This starts from the full screen bounds of the monitor the form is on, not the
            // system work area, and takes the taskbar off by hand.
            System.Drawing.Rectangle workArea = Screen.FromControl(this).Bounds;

            // Should the GUI be positionned at the taskbar's height?
            Win32.Taskbar.TaskBarEdge taskbarEdge;
            int taskbarHeight;
            bool taskbarAutohiding;
            Win32.Taskbar.GetTaskBarInfo(out taskbarEdge, out taskbarHeight, out taskbarAutohiding);

            switch (taskbarEdge)
            {
                case Win32.Taskbar.TaskBarEdge.Top:
                    workArea.Height -= taskbarHeight;
                    break;
                case Win32.Taskbar.TaskBarEdge.Right:
                    workArea.X += taskbarHeight;
                    workArea.Width -= taskbarHeight;
                    break;
                // On a bottom taskbar the height is reduced, so the window is placed just above
                // the taskbar.
                case Win32.Taskbar.TaskBarEdge.Bottom:
                    workArea.Height -= taskbarHeight;
                    break;
                case Win32.Taskbar.TaskBarEdge.Left:
                    workArea.Y += taskbarHeight;
                    workArea.Height -= taskbarHeight;
                    break;
            }

            return workArea;
        }

        private void SwitchMinimized_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                SetPanels();
            }
        }

        private void SwitchMinimized_Resize(object sender, EventArgs e)
        {
            // SetPanels sets this.Size itself, which raises Resize again. Once the size no longer
            // changes, no further event fires.
            SetPanels();
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            // Activate Switch form
            OnOpenClicked(EventArgs.Empty);
        }

        private void OnOpenClicked(EventArgs e)
        {
            OpenClicked?.Invoke(this, e);
        }

        /// <summary>
        /// Restore the switch. Used to redraw the whole switch when the display has changed for example.
        /// </summary>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            RestoreClicked?.Invoke(sender, e);
        }
    }
}
